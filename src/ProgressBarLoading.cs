using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loads the next scene in build order in the background, showing the loading screen and filling
/// the progress bar from the load's progress.
/// </summary>
public class ProgressBarLoading : MonoBehaviour
{
    [SerializeField]
    private GameObject _loadingScreen;
    [SerializeField]
    private Image _progressBar;
    private bool _loading;

    public void LoadScene()
    {
        // Callers call this every frame once triggered, so only the first call starts a load.
        if (!_loading)
        {
            _loading = true;
            StartCoroutine("loadAsync");
        }
    }
    IEnumerator loadAsync()
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex + 1);
        _loadingScreen.SetActive(true);
        while (!operation.isDone)
        {
            _progressBar.fillAmount = operation.progress;
            yield return null;
        }
    }
}

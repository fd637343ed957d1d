/*
 * Loads the next scene through the ProgressBarLoading on _SceneLoader once the player enters this
 * trigger.
 */
using UnityEngine;

public class nextMapScript : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    private GameObject _SceneLoader;
    private bool _loadNext;
    private ProgressBarLoading _loadScene;
    void Start()
    {
        _loadScene = _SceneLoader.transform.GetComponent<ProgressBarLoading>();
    }
    void Update()
    {
        // Stays true after the player enters, so LoadScene is called every frame from then on.
        if (_loadNext)
        {
            _loadScene.LoadScene();
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            _loadNext = true;
        }
    }
}

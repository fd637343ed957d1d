/*
 * Toggles pause on click. pauseGamee flips gameIsPaused and the paused text, and Update applies
 * the flag to Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class pauseScript : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    // Start is called before the first frame update
    private bool gameIsPaused;
    [SerializeField]
    private GameObject _pausedText;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reapplied every frame, so a timeScale set elsewhere is overwritten while this object is
        // active.
        ApplyTimeScale();
    }
    public void pauseGamee()
    {
        gameIsPaused = !gameIsPaused;
        // Flips the text separately from the flag, so the two match only if they start out
        // matching.
        _pausedText.SetActive(!_pausedText.activeSelf);

    }
    void ApplyTimeScale()
    {
        if (gameIsPaused)
        {
            Time.timeScale = 0f;
        }
        else
        {
            Time.timeScale = 1f;
        }   
    }

    public void OnPointerClick(PointerEventData eventData)
    {
       pauseGamee();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        
    }

    public void OnPointerExit(PointerEventData eventData)
    {
       
    }
}

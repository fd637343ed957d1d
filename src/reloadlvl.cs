/*
 * UI button that reloads the current scene on click and resizes itself on hover.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class reloadlvl : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    

    public void OnPointerClick(PointerEventData eventData)
    {
        // Reloads by the active build index, so the scene restarts from its initial state.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        GetComponent<RectTransform>().localScale = new Vector3(1f, .4f, 1f);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // Restores the resting scale. Entering sets 1 by 0.4, and this sets about 0.94 by 0.32.
        GetComponent<RectTransform>().localScale = new Vector3(0.9363424f, 0.3160156f, 0.9363424f);
    }
}

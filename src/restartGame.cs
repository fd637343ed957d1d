using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class restartGame : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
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
        // Index 0 is the first scene in build settings. Loading it replaces the current scene.
        SceneManager.LoadScene(0);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // The grow bool drives the hover animation, and exit clears it.
        GetComponent<Animator>().SetBool("grow", true);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        GetComponent<Animator>().SetBool("grow", false);
    }
}

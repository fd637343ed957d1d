/*
 * Start button: a click plays a timed glitch sequence, then the ProgressBarLoading on _loader
 * loads the scene. Hovering toggles the hover bool on this object's Animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class clickToStartGame : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    // Start is called before the first frame update
    [SerializeField]
    private GameObject _loader, _glitch, _glitch2; 
    private bool loadScene ;
    void Start()
    {
        _glitch2.SetActive(false);
        _glitch.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Once loadSeq sets the flag, LoadScene is called on every following frame, because the
        // flag is not reset here.
        if (loadScene)
        {
            _loader.transform.GetComponent<ProgressBarLoading>().LoadScene();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        
        // Started by name, so each click starts another copy of the sequence.
        StartCoroutine("loadSeq");
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        GetComponent<Animator>().SetBool("hover", true);
       
    }
    public void OnPointerExit(PointerEventData eventData)
    {
       GetComponent<Animator>().SetBool("hover", false);
    }
    IEnumerator loadSeq()
    {
       
        _glitch2.SetActive(true);
        _glitch2.transform.GetComponent<Animator>().SetTrigger("glitch2");
        // The delay before loading adds up to 1 + 0.5 + 0.5 + 1 = 3 seconds of scaled time.
        yield return new WaitForSeconds(1.0f);
        _glitch.SetActive(true);
        _glitch.transform.GetComponent<Animator>().SetTrigger("glitch");

        yield return new WaitForSeconds(0.5f);
        _glitch2.transform.GetComponent<Animator>().SetTrigger("glitch2");

        yield return new WaitForSeconds(0.5f);
        _glitch.transform.GetComponent<Animator>().SetTrigger("glitch");

        yield return new WaitForSeconds(1.0f);
        loadScene = true;
    }
    
}

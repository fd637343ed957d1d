/*
 * Plays the closing sequence after setEnd is called, then loads the next build index on a mouse
 * click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class endGameSeq : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    private GameObject _surivtna ,_textFade,_player, _virus;
    private bool _startSequence, _sequenceDone;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The flag is cleared right after the coroutine starts, so each setEnd call starts it
        // once.
        if (_startSequence)
        {
            StartCoroutine("seq");
            _startSequence = false;
        }
        if(_sequenceDone && Input.GetMouseButtonDown(0))
        {
            // Loads buildIndex + 1, which requires a following scene in the build settings.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

        }
    }
    public void setEnd()
    {
        _startSequence = true;
    }
    IEnumerator seq()
    {
        // Timeline from the start of the coroutine: transition at 4 s, text fade at 12 s, player
        // burst at 18 s, player hidden and virus shown at 18.4 s, and clicks accepted from 19.4 s.
        yield return new WaitForSeconds(4f);
        _surivtna.transform.GetComponent<Animator>().SetTrigger("transition");
        yield return new WaitForSeconds(8f);
        _textFade.transform.GetComponent<Animator>().SetTrigger("fadein");
        yield return new WaitForSeconds(6f);
        _player.transform.GetComponent<RectTransform>().localScale = new Vector3(5, 3, 3);
        _player.transform.GetComponent<Animator>().SetTrigger("burst");
        yield return new WaitForSeconds(0.4f);
        _player.SetActive(false);

        _virus.SetActive(true);
        yield return new WaitForSeconds(1f);
        _sequenceDone = true;

        

    }
}

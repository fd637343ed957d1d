/*
 * Types _description into this Text one character at a time after startTyping is called, then
 * appends a closing line once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class typeLetterByLetter : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    private string _description;
    private char[] _descriptionArray;
    private int _letterIndex;
    private bool _lastSentence, _writeLast, startNow;
    private Text _desc;
    void Start()
    {
        _descriptionArray = _description.ToCharArray();
        _desc = GetComponent<Text>();
        
    }

    void FixedUpdate()
    {
        if (startNow)
        {
            if (!_lastSentence)
            {
                // Starts a new coroutine each fixed step, and each one adds its letter at once.
                // The pace is one letter per fixed step, for example 50 per second at a 0.02 s
                // step.
                StartCoroutine("writeLetters");
            }
            if (_writeLast)
            {
                _desc.text += "\n\n\nSurivitna :  You have to find the program to make the cloud disappear..";
                _writeLast = false;
            }
            

        }
    }
    public void startTyping()
    {
        startNow = true;
    }
    IEnumerator writeLetters()
    {
        if (_letterIndex < _descriptionArray.Length)
        {
            _desc.text += _descriptionArray[_letterIndex].ToString();
            _letterIndex += 1;
            yield return new WaitForSeconds(0.9f);
            
        }
        else
        {
            // _lastSentence stops new coroutines, and _writeLast makes FixedUpdate append the
            // closing line once.
            _lastSentence = true;
            _writeLast = true;
        }
        
    }
}

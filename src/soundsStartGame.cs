/*
 * Plays a repeating run of four bird clips through the object's AudioSource until the first left
 * mouse click, which plays the glitch clip and stops new runs from starting. Update starts the
 * coroutine and _canPlayBirds keeps runs from overlapping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class soundsStartGame : MonoBehaviour
{
    [SerializeField] private AudioClip[] _birds;
    [SerializeField] private AudioClip _glitches;
    private bool _canPlayBirds = true;
    private bool _clicked;


    // Start is called before the first frame update
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        if (_canPlayBirds&&_clicked!=true)
        {
            StartCoroutine("playBirds");
            // Cleared at once so the next frame doesn't start a second, overlapping run.
            _canPlayBirds = false;
        }
        if (Input.GetMouseButtonDown(0))
        {
           GetComponent<AudioSource>().PlayOneShot(_glitches); 
            // A run already in progress still plays its remaining clips.
            _clicked=true;
        }
    }

    AudioClip MakeSubclip (AudioClip clip, float start , float stop) { 

          int frequency = clip.frequency;
          float timeLength = stop - start; 
          // For example, 44100 Hz from 0.5 s to 2.0 s gives 66150 samples.
          int samplesLength = (int)(frequency * timeLength);
          AudioClip newClip = AudioClip.Create( clip.name + "-sub", samplesLength, 1, frequency, false ) ; 
          float [] data = new float[samplesLength];
          clip.GetData(data, (int)(frequency * start));
          newClip.SetData(data, 0);
          return newClip; 
   }  

   IEnumerator playBirds()
    {
        // Needs at least four clips in _birds, and one run takes about 7.9 seconds.
        GetComponent<AudioSource>().PlayOneShot(_birds[0]);
        yield return new WaitForSeconds(.7f);
        GetComponent<AudioSource>().PlayOneShot(_birds[1]);
        yield return new WaitForSeconds(3f);
        GetComponent<AudioSource>().PlayOneShot(_birds[2]);
        yield return new WaitForSeconds(1.2f);
        GetComponent<AudioSource>().PlayOneShot(_birds[3]);
        yield return new WaitForSeconds(3);
        // Reopens the gate so Update starts another run if no click has happened.
        _canPlayBirds = true;
    }

}

using UnityEngine;

public class ambienceSound : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    private AudioClip _clipMetroid;
    private AudioSource _audioS;
    void Start()
    {
        _audioS = GetComponent<AudioSource>();
        // Copies the first 85.2 s into a new mono clip. Example: at 44100 Hz that is 3757320
        // samples.
        _audioS.clip = MakeSubclip(_clipMetroid, 0.0f, 85.2f);
        _audioS.Play();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private AudioClip MakeSubclip(AudioClip clip, float start, float stop)
    {
        /* Create a new audio clip */
        int frequency = clip.frequency;
        float timeLength = stop - start;
        // The cast truncates to whole samples, so the end may fall one sample short of stop.
        int samplesLength = (int)(frequency * timeLength);
        AudioClip newClip = AudioClip.Create(clip.name + "-sub", samplesLength, 1, frequency, false);
        /* Create a temporary buffer for the samples */
        float[] data = new float[samplesLength];
        /* Get the data from the original clip */
        clip.GetData(data, (int)(frequency * start));
        /* Transfer the data to the new clip */
        newClip.SetData(data, 0);
        /* Return the sub clip */
        return newClip;
    }
}

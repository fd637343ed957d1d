using UnityEngine;

public class customMouseScript : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    private GameObject _mouseAnim;
    [SerializeField]
    private AudioClip _clip;
    private AudioClip _clickClip;
    void Start()
    {
        // The system cursor is hidden, and this object follows the mouse in world space instead.
        Cursor.visible = false;
        _clickClip = MakeSubclip(_clip, 1.0f, 1.6f);
    }
   

    // Update is called once per frame
    void Update()
    {
        Vector2 cursorPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = cursorPos;
        if (Input.GetMouseButtonDown(0))
        {
            _mouseAnim.transform.GetComponent<Animator>().SetTrigger("click");
            // The clip built once in Start from seconds 1.0 to 1.6 of the source.
            GetComponent<AudioSource>().PlayOneShot(_clickClip);
        }
    }

    private AudioClip MakeSubclip(AudioClip clip, float start, float stop)
    {
        /* Create a new audio clip */
        int frequency = clip.frequency;
        float timeLength = stop - start;
        // Truncated to whole samples. Example: at 44100 Hz, 0.6 s gives 26460 samples.
        int samplesLength = (int)(frequency * timeLength);
        // Created as a single channel at the source's frequency.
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

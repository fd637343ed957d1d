using UnityEngine;

public class restorCandyMen : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    private bool _startRestoring  ;
    private Vector4 _augm;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (_startRestoring)
        {
            // Alpha rises 0.02 per frame, reaching 1 after 50 frames, and the value keeps growing
            // past 1 after that.
            _augm += new Vector4(0,0,0,0.02f);
            GetComponent<SpriteRenderer>().color = new Vector4(1, 1, 1, _augm.w);
        }
    }
    public void startRestoring()
    {
        _startRestoring = true;
    }
}

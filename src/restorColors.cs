using UnityEngine;
using UnityEngine.EventSystems;

public class restorColors : MonoBehaviour
{
    // Start is called before the first frame update
    private bool _startRestoring ;
    [SerializeField]
    private GameObject _postProcess;
    private UnityEngine.Rendering.Volume _volume;
    private UnityEngine.Rendering.Universal.FilmGrain _filmGrain;
    [SerializeField]
    private GameObject  _butterflies;
    private SpriteRenderer _sr;
    private Vector4 _augm;
    void Start()
    {
        _sr = GetComponent<SpriteRenderer>();
        // A Vector3 converts to a Vector4 with w = 0, so the fade starts fully transparent.
        _augm = new Vector3(0, 0, 0);
        _volume = _postProcess.GetComponent<UnityEngine.Rendering.Volume>();
        // _filmGrain stays null unless the profile has a FilmGrain override.
        _volume.profile.TryGet(out _filmGrain);
    }

    // Update is called once per frame
    void Update()
    {
        if (_startRestoring)
        {
            // Same rate of 0.02 per frame, full alpha after 50 frames.
            _augm += new Vector4(0, 0, 0, 0.02f);
            _sr.color = new Vector4(1,1,1, _augm.w);
            // The butterflies and film grain are set every frame while restoring, not once.
            _butterflies.SetActive(true);        
            _filmGrain.active = false;
        }
    }
    public void startRestoring()
    {
        _startRestoring = true ;
    }
}

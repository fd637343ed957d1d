/*
 * Drives an inventory slot Image that applies a collected item. The hasGrass, hasCloud, hasCandy
 * and hasDisk methods arm flags, and each later pointer click on this object runs the handler for
 * every armed flag. A handler acts only when the slot's Image shows that handler's own sprite.
 * When it acts, it resets _slot1 to _default, spawns a burst-cloud effect and moves the quest on.
 * Update rewrites the active-quest text every frame for build indices 2, 3 and 4 until
 * _natureQuest or _candyQuest is cleared, and hovering shows a hint once any flag is armed.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

public class applyTexture : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    /// <summary>
    /// Set by the has* methods and not cleared anywhere here. Several can be true at once, so one
    /// click can run more than one handler.
    /// </summary>
    private bool _clickedGrass, _clickedCloud, _clickedCandy, _clickDisk;
    [SerializeField]
    private ParticleSystem _poof;
    [SerializeField]
    private GameObject _sun, _sunlight, _numbers, _burstCloud, _choiceForQuest, _ActiveQuest, _bloodMoon, _congrats, _congratslvl2, _candyMen, _effectsCandy, _endGame;
    [SerializeField] private Color _pinkColor;
    private Animator _sunAnimator;
    [SerializeField] private Sprite _default;
    [SerializeField] private Image _slot1;
    /// <summary>
    /// While true, Update keeps overwriting the quest text for the matching build index: nature for
    /// index 2, candy for indices 3 and 4.
    /// </summary>
    private bool _natureQuest = true, _candyQuest = true;
    private string[] _hoverDescription = { "Help the sad kid and girl to get rid of the cloud by finding the program that disables it", "sad" };
    public Text description;
    private Volume _tone;
    [SerializeField] private Sprite _grassSprite, _cloudSprite, _candySprite, _diskSprite;
    private SplitToning _splitTone;
    [SerializeField] private Color _colorBurst;
    [SerializeField] private AudioClip _pickupableSound;
    void Start()
    {
        // _sunAnimator is only fetched in build index 2, and clickedGrass() uses it. _splitTone is
        // only fetched in index 1, and clickCloud() uses it.
        if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            _sunAnimator = _sun.transform.GetComponent<Animator>();
        }
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {                    
            _tone = _bloodMoon.transform.GetComponent<Volume>();
            _tone.profile.TryGet(out _splitTone);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so any other text written to _ActiveQuest in these scenes is replaced
        // on the next frame until the matching flag is cleared.
        if (SceneManager.GetActiveScene().buildIndex == 2 && _natureQuest)
        {
            _ActiveQuest.transform.GetComponent<Text>().text = "Active quest:\n\n1- Restore Nature!";
        }
        if (SceneManager.GetActiveScene().buildIndex == 3 && _candyQuest)
        {
            _ActiveQuest.transform.GetComponent<Text>().text = "Active quest:\n\n1- Bring  back  colors  to  candy  land!";
        }
        // Index 4 reuses _candyQuest, so hasCandy or clickedCandy also stop this message.
        if (SceneManager.GetActiveScene().buildIndex == 4 && _candyQuest)
        {
            _ActiveQuest.transform.GetComponent<Text>().text = "Active quest:\n\n1- Find  the  remote  control  to  disable  laser  and  take  the  game  disk  to  bring  everything  back  to  normal!";
        }
    }
    /// <summary>
    /// The flag is never cleared. Later clicks keep calling clickedGrass(), which only acts while
    /// the Image shows _grassSprite.
    /// </summary>
    public void hasGrass()
    {
        _clickedGrass = true;
    }

    public void hasCandy()
    {
        _clickedCandy = true;
        // Cleared before the text is written. Otherwise Update would overwrite this message on the
        // next frame in build indices 3 and 4.
        _candyQuest = false;
        _ActiveQuest.transform.GetComponent<Text>().text = "Active quest: \n\nGo  forwards  and meet Candyman and click  on  the  program  that  you  acquired";

    }
    /// <summary>
    /// Arms the disk handler. Unlike hasCandy and hasCloud, it leaves the quest text unchanged.
    /// </summary>
    public void hasDisk()
    {
        _clickDisk = true;
    }
    public void hasCloud()
    {
        _clickedCloud = true;
        _ActiveQuest.transform.GetComponent<Text>().text = "Active quest: \n\nGo back to see the children and click on the nature texture that you acquired";
    }
    
    /// <summary>
    /// Does nothing unless the slot shows _cloudSprite, so a click routed here while another item
    /// is in the slot has no effect.
    /// </summary>
    private void clickCloud()
    {
        if (GetComponent<Image>().sprite == _cloudSprite)
        {
            // Finds the object tagged Kids and starts its restorColors fade-in, which raises
            // sprite alpha by 0.02 per frame and turns off film grain.
            GameObject.FindGameObjectWithTag("Kids").transform.GetComponent<restorColors>().startRestoring();
            _slot1.sprite = _default;
            _slot1.rectTransform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            // Turns off the split-toning override on the blood-moon Volume.
            _splitTone.active = false;
            GameObject cloud = Instantiate(_burstCloud, transform.position, Quaternion.identity);
            // Resets the shared active-quest text to its header through choiceForQuest.
            _choiceForQuest.transform.GetComponent<choiceForQuest>().QuestComplete();
            // Puts the burst on the LOADING_SCREEN sorting layer and doubles its scale. The other
            // three handlers do the same before triggering burst.
            cloud.transform.GetComponent<SpriteRenderer>().sortingLayerName = "LOADING_SCREEN";
            cloud.transform.localScale = new Vector3(2f, 2f, 2f);
            cloud.transform.GetComponent<SpriteRenderer>().color = _pinkColor;
            cloud.transform.GetComponent<Animator>().SetTrigger("burst");
            _congrats.transform.GetComponent<Animator>().SetTrigger("fade");
            // Here _congratslvl2 is destroyed after 3 seconds, while clickedGrass shows it and
            // destroys it after 4.
            Destroy(_congratslvl2, 3f); 
        }
    }
    private void clickedGrass()
    {
        if (GetComponent<Image>().sprite == _grassSprite)
        {
            GameObject.FindGameObjectWithTag("ground").transform.GetComponent<restorColors>().startRestoring();
            _slot1.sprite = _default;

            _sunAnimator.SetTrigger("plop");

            // Turns on the sunlight object and hides _numbers as part of restoring nature.
            _sunlight.SetActive(true);
            _numbers.SetActive(false);
            GameObject cloud = Instantiate(_burstCloud, transform.position, Quaternion.identity);
            _congratslvl2.SetActive(true);
            _congratslvl2.transform.GetComponent<Animator>().SetTrigger("show");
            Destroy(_congratslvl2, 4f);
            _ActiveQuest.transform.GetComponent<Text>().text = "Active quest:\n";
            // Clearing _natureQuest stops Update from replacing the quest text set just above.
            _natureQuest = false;           
            cloud.transform.GetComponent<SpriteRenderer>().sortingLayerName = "LOADING_SCREEN";
            cloud.transform.localScale = new Vector3(2f, 2f, 2f);
            cloud.transform.GetComponent<Animator>().SetTrigger("burst");
        }
    }

    private void clickedCandy()
    {
        if (GetComponent<Image>().sprite == _candySprite)
        {
            // Fades the candy men in through restorCandyMen, which adds 0.02 alpha per frame. Full
            // alpha takes 1 / 0.02 = 50 frames.
            _candyMen.transform.GetComponent<restorCandyMen>().startRestoring();
            _effectsCandy.SetActive(true);
            _slot1.sprite = _default;
            GameObject cloud = Instantiate(_burstCloud, transform.position, Quaternion.identity);

            cloud.transform.GetComponent<SpriteRenderer>().color = _pinkColor;

            _candyQuest = false;
            _ActiveQuest.transform.GetComponent<Text>().text = "Active quest:\n";

            cloud.transform.GetComponent<SpriteRenderer>().sortingLayerName = "LOADING_SCREEN";
            cloud.transform.localScale = new Vector3(2f, 2f, 2f);
            cloud.transform.GetComponent<Animator>().SetTrigger("burst");
        }
    }
    private void clickedDisk()
    {
        if (GetComponent<Image>().sprite == _diskSprite)
        {
            _slot1.sprite = _default;
            GameObject cloud = Instantiate(_burstCloud, transform.position, Quaternion.identity);
           
            // Tints the burst blue, unlike the pink tint used by the cloud and candy handlers.
            cloud.transform.GetComponent<SpriteRenderer>().color = Color.blue;
            _ActiveQuest.transform.GetComponent<Text>().text = "Active quest:\n";
            cloud.transform.GetComponent<SpriteRenderer>().sortingLayerName = "LOADING_SCREEN";
            cloud.transform.localScale = new Vector3(2f, 2f, 2f);
            cloud.transform.GetComponent<Animator>().SetTrigger("burst");
            // Activates the end-game object first, so its Update runs and can start the sequence
            // that setEnd requests.
            _endGame.SetActive(true);
            _endGame.transform.GetComponent<endGameSeq>().setEnd();
        }
    }
    private void particlePoof()
    {
        _poof.Play();
    }
    /// <summary>
    /// Checks each flag in turn and plays _pickupableSound once per armed flag, even when the
    /// handler's sprite check skips it. With grass and candy both armed, one click plays the sound
    /// twice.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (_clickedCloud)
        {
            clickCloud();
            GetComponent<AudioSource>().PlayOneShot(_pickupableSound);
            
        }
        if (_clickedGrass)
        {
            clickedGrass();
            GetComponent<AudioSource>().PlayOneShot(_pickupableSound);
            
        }
        if (_clickedCandy)
        {
            clickedCandy();
            GetComponent<AudioSource>().PlayOneShot(_pickupableSound);

        }

        if (_clickDisk)
        {
            clickedDisk();
            GetComponent<AudioSource>().PlayOneShot(_pickupableSound);

        }
    }

    /// <summary>
    /// Shows the hint only once some item is armed. OnPointerExit clears it under the same
    /// condition.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (_clickedGrass || _clickedCloud || _clickedCandy || _clickDisk)
        {
           description.text = "Click on the icon\nto apply the texture !";
        }
       
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (_clickedGrass || _clickedCloud || _clickedCandy || _clickDisk)
        {
          description.text = "";
        }
        
    }
}

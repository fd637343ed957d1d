/*
 * Handles a clickable dialogue choice whose action depends on its own Text. "- yes -" accepts the
 * quest, and "- maybe, later -" only replays the speak trigger on the quest panel. Other scripts
 * call QuestComplete and QuestUpdate to reset or extend the shared active-quest text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class choiceForQuest : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    // Start is called before the first frame update
    Text _myText;
    [SerializeField]
    private GameObject _navQuest , _activeQuest, _speakIcon, _talkingCollision,_activeQuestAchievements;
    void Start()
    {
        _myText = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Compares the exact displayed string, so a changed label in the scene must be matched
        // here.
        if (_myText.text == "- yes -")
        {
           // Appends rather than replaces, so the existing header text is kept.
           _activeQuest.GetComponent<Text>().text += "1- The Sad Cloud";
            _activeQuestAchievements.transform.GetComponent<questAchieved>().quest0();
           _navQuest.transform.GetComponent<Animator>().SetTrigger("speak");
            // Clears clickToInteract's flag so the speak icon no longer reopens the dialogue, and
            // the talking trigger is switched off.
            _speakIcon.transform.GetComponent<clickToInteract>().acceptedQuest();
            _talkingCollision.SetActive(false);


        }
        else if(_myText.text == "- maybe, later -")
        {
            _navQuest.transform.GetComponent<Animator>().SetTrigger("speak");
        }
        
    }
    public void QuestComplete()
    {
        _activeQuest.GetComponent<Text>().text = "Active quest: \n";
    }
    public void QuestUpdate(string text)
    {
        _activeQuest.GetComponent<Text>().text += text;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        transform.localScale = new Vector3(1f, 1f, 1f);
    }
}

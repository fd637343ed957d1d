/*
 * Opens the quest dialogue when the player clicks a 2D collider named speak, until acceptedQuest
 * is called.
 */
using UnityEngine;

public class clickToInteract : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    private GameObject _questTab,_quesDescription;
    [SerializeField]
    private bool _ifNotAccepted = true;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 rayPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // A ray with zero direction returns the collider under the clicked point, if there is
            // one.
            RaycastHit2D hitInfo = Physics2D.Raycast(new Vector2(rayPos.x,rayPos.y), Vector2.zero);
            if(hitInfo.collider != null && hitInfo.collider.transform.name == "speak" && _ifNotAccepted)
            {
                _questTab.transform.GetComponent<Animator>().SetTrigger("speak");
                _quesDescription.transform.GetComponent<typeLetterByLetter>().startTyping();
                // Disables this object, which also stops its Update, so the dialogue opens only
                // once unless the object is reactivated.
                gameObject.SetActive(false);
            }
        }
    }
    public void acceptedQuest()
    {
        _ifNotAccepted = false;
    }
}

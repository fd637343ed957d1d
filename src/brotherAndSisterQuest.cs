using UnityEngine;
using UnityEngine.UI;

public class brotherAndSisterQuest : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    private GameObject _questTab;
    
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
           _questTab.SetActive(true);
        }
    }
    /// <summary>
    /// Hides the tab when the player leaves, as entering only reacts to the player.
    /// </summary>
    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
           _questTab.SetActive(false);
        }
    }
}

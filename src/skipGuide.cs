using UnityEngine;
using UnityEngine.EventSystems;

public class skipGuide : MonoBehaviour, IPointerClickHandler
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Any held left button anywhere hides the guide, not only a click on it.
        if (Input.GetMouseButton(0))
        {
            this.gameObject.SetActive(false);
        }
        
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        
    }
}

using UnityEngine;

/// <summary>
/// Plain flags set by quest0 to quest3. Nothing here clears them.
/// </summary>
public class questAchieved : MonoBehaviour
{
    // Start is called before the first frame update
   public bool _quest0, _quest1, _quest2, _quest3;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void quest0()
    {
        _quest0 = true;
    }
    public void quest1()
    {
        _quest1 = true;
    }
    public void quest2()
    {
        _quest2 = true;
    }
    public void quest3()
    {
        _quest3 = true;
    }
}

using UnityEngine;

/// <summary>
/// Scales this object so one local unit equals one screen pixel in each axis, set once at start.
/// </summary>
public class UI_Adapt : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        adaptUI();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void adaptUI()
    {
        this.transform.localScale = new Vector3(Screen.width, Screen.height, 1);
    }

}

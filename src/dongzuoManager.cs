using UnityEngine;

public class dongzuoManager : MonoBehaviour 
{
    public dongzuoManager DongzuoManager;
    public AudioClip chongci;
    // Use this for initialization
    void Start()
    {
        // Instance field pointing at itself, not static, so other scripts cannot reach it without
        // a reference.
        DongzuoManager = this;

    }

    // Update is called once per frame
    void Update()
    {

    }
}

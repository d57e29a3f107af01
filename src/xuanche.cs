using UnityEngine;

public class xuanche : MonoBehaviour {
    /// <summary>
    /// Public so the inspector and other components can set and read it; nothing in this class
    /// changes it.
    /// </summary>
    public int jiaosechehao;

    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}

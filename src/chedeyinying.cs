using UnityEngine;

public class chedeyinying : MonoBehaviour 
{
    public Transform yinying;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Keeps this object 10 units ahead on z of the yinying transform.
        this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, yinying.position.z + 10); 
	}
}

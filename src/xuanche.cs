using UnityEngine;

public class xuanche : MonoBehaviour {
    public int jiaosechehao;

    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}

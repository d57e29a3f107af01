using UnityEngine;

public class cunchujifen : MonoBehaviour 
{
    public static cunchujifen Cunchujifen;
    public string benshenjifen = "0";
    public string paihangjifen2 = "0";
    public string paihangjifen3 = "0";
    public string paihangjifen1 = "0";

	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}

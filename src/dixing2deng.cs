/*
 * Runs a timer with two half-second phases that wraps to 0 after one second.
 */
using UnityEngine;

public class dixing2deng : MonoBehaviour 
{
    public Texture andeng;
    public Texture mingdeng;
    public float dengshanshijian = 0;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        dengshanshijian += Time.deltaTime;

        if (dengshanshijian >= 0 && dengshanshijian < 0.5)
        {
        }
        else if (dengshanshijian >= 0.5 && dengshanshijian < 1)
        {
        }
        else if (dengshanshijian >= 1)
        {
            // Set to 0, not reduced by 1, so any time past one second is dropped.
            dengshanshijian = 0;
        }
    }
}

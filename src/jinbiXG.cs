using UnityEngine;

public class jinbiXG : MonoBehaviour {
    public GameObject gem;

	void Update () 
    {
        // A new copy of gem is created every frame and never tracked here.
        GameObject gem1 = Instantiate(gem,gem.transform.position,Quaternion.identity) as GameObject;
	}
}

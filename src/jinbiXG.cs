/*
 * Each frame instantiates another copy of gem at gem's own position, unrotated.
 */
using UnityEngine;

public class jinbiXG : MonoBehaviour {
    public GameObject gem;

	void Update () 
    {
        Instantiate(gem,gem.transform.position,Quaternion.identity);
	}
}

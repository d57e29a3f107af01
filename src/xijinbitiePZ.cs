/*
 * On a trigger entry by an object tagged Player, sets the static flag, then disables its own box
 * collider and mesh renderer.
 */
using UnityEngine;

public class xijinbitiePZ : MonoBehaviour {
	public static bool xijinbiBool = false;
	
	void OnTriggerEnter(Collider other){
		if(other.tag=="Player"){
			xijinbiBool = true;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<MeshRenderer>().enabled = false;
		}
	}
}

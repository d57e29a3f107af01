/*
 * Moves an object tagged "Player" sideways in x when it enters this trigger, and picks the
 * direction from this object's name. Start and Update are empty, so all the work happens in
 * OnTriggerEnter, once per entry.
 */
using UnityEngine;

public class qiang : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Each named wall pushes the player 1.7 units in x away from it; the sign per name must match
	/// the wall's side.
	/// </summary>
	void OnTriggerEnter(Collider other){
		// The tag is checked in every branch, so an untagged object, or a wall not named qiang1
		// through qiang8, is left where it is.
		if(other.tag == "Player" && gameObject.name == "qiang1")
		{
			// qiang1, qiang4, qiang6 and qiang7 subtract 1.7, e.g. x of 18 becomes 16.3, and y and
			// z are copied unchanged.
			other.transform.position = new Vector3(other.transform.position.x-1.7f,other.transform.position.y,other.transform.position.z);
		}else if(other.tag == "Player" && gameObject.name == "qiang2"){
			// qiang2, qiang3, qiang5 and qiang8 add 1.7, so x of -18 becomes -16.3.
			other.transform.position = new Vector3(other.transform.position.x+1.7f,other.transform.position.y,other.transform.position.z);
		}else if(other.tag == "Player" && gameObject.name == "qiang3"){
			other.transform.position = new Vector3(other.transform.position.x+1.7f,other.transform.position.y,other.transform.position.z);
		}else if(other.tag == "Player" && gameObject.name == "qiang4"){
			other.transform.position = new Vector3(other.transform.position.x-1.7f,other.transform.position.y,other.transform.position.z);
		}else if(other.tag == "Player" && gameObject.name == "qiang5"){
			other.transform.position = new Vector3(other.transform.position.x+1.7f,other.transform.position.y,other.transform.position.z);
		}else if(other.tag == "Player" && gameObject.name == "qiang6"){
			other.transform.position = new Vector3(other.transform.position.x-1.7f,other.transform.position.y,other.transform.position.z);
		}else if(other.tag == "Player" && gameObject.name == "qiang7"){
			other.transform.position = new Vector3(other.transform.position.x-1.7f,other.transform.position.y,other.transform.position.z);
		}else if(other.tag == "Player" && gameObject.name == "qiang8"){
			other.transform.position = new Vector3(other.transform.position.x+1.7f,other.transform.position.y,other.transform.position.z);
		}
	}
}

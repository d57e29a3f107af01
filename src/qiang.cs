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
	void OnTriggerEnter(Collider oher){
		if(oher.tag == "Player" && gameObject.name == "qiang1")
		{
			oher.transform.position = new Vector3(oher.transform.position.x-1.7f,oher.transform.position.y,oher.transform.position.z);
		}else if(oher.tag == "Player" && gameObject.name == "qiang2"){
			oher.transform.position = new Vector3(oher.transform.position.x+1.7f,oher.transform.position.y,oher.transform.position.z);
		}else if(oher.tag == "Player" && gameObject.name == "qiang3"){
			oher.transform.position = new Vector3(oher.transform.position.x+1.7f,oher.transform.position.y,oher.transform.position.z);
		}else if(oher.tag == "Player" && gameObject.name == "qiang4"){
			oher.transform.position = new Vector3(oher.transform.position.x-1.7f,oher.transform.position.y,oher.transform.position.z);
		}else if(oher.tag == "Player" && gameObject.name == "qiang5"){
			oher.transform.position = new Vector3(oher.transform.position.x+1.7f,oher.transform.position.y,oher.transform.position.z);
		}else if(oher.tag == "Player" && gameObject.name == "qiang6"){
			oher.transform.position = new Vector3(oher.transform.position.x-1.7f,oher.transform.position.y,oher.transform.position.z);
		}else if(oher.tag == "Player" && gameObject.name == "qiang7"){
			oher.transform.position = new Vector3(oher.transform.position.x-1.7f,oher.transform.position.y,oher.transform.position.z);
		}else if(oher.tag == "Player" && gameObject.name == "qiang8"){
			oher.transform.position = new Vector3(oher.transform.position.x+1.7f,oher.transform.position.y,oher.transform.position.z);
		}
	}
}

using UnityEngine;

public class BackgroundFlow : MonoBehaviour {
    public Transform player;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Keeps this backdrop a fixed 460 units ahead of the player on z, leaving its own x and y
        // unchanged, so it never comes closer.
        this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, player.position.z + 460);
	}


}

using UnityEngine;

public class wudiPZ : MonoBehaviour {
	public static bool direwudi;
	public static bool wudi = false;
	public static float zishenshijian;
	public static GameObject game1;								//UI-Game
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The timer is never reset here, so a second activation ends at once unless zishenshijian
		// is cleared elsewhere.
		if(direwudi==true){
			zishenshijian += Time.deltaTime;
			if(zishenshijian>20){
				direwudi = false;
			}
		}	
	}
}

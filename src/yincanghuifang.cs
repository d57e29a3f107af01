using UnityEngine;

public class yincanghuifang : MonoBehaviour {
	
	/// <summary>
	/// Set in Start; it holds the most recent instance.
	/// </summary>
	public static yincanghuifang Yincanghuifang;
	
	public GameObject zujian1,zujian2;

	// Use this for initialization
	void Start () {
		Yincanghuifang = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

/*
 * Holds an AudioSource reference in changjing2; Start and Update do nothing.
 */
using UnityEngine;

public class xuancheMa : MonoBehaviour {

	public AudioSource changjing2;
	void Start () {
	
	}
	
	void Update () {
	}
}

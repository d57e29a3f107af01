/*
 * Spins the object about world y at 100 degrees per second.
 */
using UnityEngine;

public class jinbizsxz : MonoBehaviour {       //这个是金币转圈圈的脚本

    void Update () 
    {
        transform.Rotate(new Vector3(0, 100 * Time.deltaTime, 0), Space.World);
	}
}

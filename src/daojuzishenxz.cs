using UnityEngine;

public class daojuzishenxz : MonoBehaviour 
{
    public static float zhuansu;
    public static bool tingzhi;
	// Use this for initialization
	void Start () 
    {
        zhuansu = 30;
		
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Spins about local z at zhuansu degrees per second; zhuansu is static, so every instance
        // shares it.
        transform.Rotate(0,0,-zhuansu*Time.deltaTime);
	}
}

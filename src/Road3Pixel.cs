using UnityEngine;

public class Road3Pixel : MonoBehaviour 
{
    public float Sptime;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        Sptime += Time.deltaTime;
        if (Sptime < 1)
        {
            // Scrolls the texture from 0 to -2 over each second, then starts over at 0.
            gameObject.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, -Sptime * 2));
        }
        else
        {
            Sptime = 0;
        }
	}
}

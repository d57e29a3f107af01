/*
 * Steps a texture's vertical offset one frame every 0.33 seconds, at an offset of nowFram /
 * totalFrams; frame 7 of 70 gives 0.1.
 */
using UnityEngine;

public class daobiao : MonoBehaviour 
{
    public float totalFrams = 70;
    public float fps = 30;
    public float nowFram = 0;
    public float time1 = 0;
    public Material mater;
	// Use this for initialization
    void Start()
    {

    }
	
	// Update is called once per frame
	void Update () 
    {
        time1 += Time.deltaTime;
        if (time1 >= 0.33f)
        {
            gameObject.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 1.0f / totalFrams * nowFram));
            nowFram++;
            // Resets to 0, not to time1 - 0.33, so time past the threshold is dropped and steps
            // come slightly slower.
            time1 = 0;
        }
	}
}

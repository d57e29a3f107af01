/*
 * Update averages per-frame rate samples over half-second windows and shows the result, to two
 * decimals, on the guiText of a GameObject named Debug.
 */
using System;

[Serializable]
public class Console : UnityEngine.MonoBehaviour
{
    float accum;
    double frames;
    float timeleft;

    public virtual double printFrame()
    {
        double fps = 0.0;
        timeleft -= UnityEngine.Time.deltaTime;
        // Scales by timeScale, so a paused frame (timeScale 0, so no deltaTime) counts as 0 fps.
        accum += UnityEngine.Time.deltaTime > 0 ? UnityEngine.Time.timeScale / UnityEngine.Time.deltaTime : 0;
        frames += 1;
        // Returns 0 except on the frame that closes a window; for example, samples of 60 and 30
        // average to 45.
        if (timeleft <= 0)
        {
            fps = accum / frames;
            if (UnityEngine.GameObject.Find("Debug"))
            {
                UnityEngine.GameObject.Find("Debug").guiText.text = fps.ToString("f2");
            }
            timeleft = 0.5f;
            accum = 0;
            frames = 0;
        }
        return fps;
    }

    public virtual void Update()
    {
        printFrame();
    }
}

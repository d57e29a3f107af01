// Stand-in for the NGUI toolkit: widgets that keep what the game sets on them (nothing is drawn),
// the position tween, and the toolkit's sound volume.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public float alpha = 1;
    public string spriteName = "";
}

public class UIFilledSprite : UISprite
{
    public float fillAmount = 1;

    public void setFillValue(float value) { fillAmount = value; }
}

public class UIButton : MonoBehaviour { }

public class UIPanel : MonoBehaviour { }

/// <summary>
/// Moves localPosition between from and to over duration while enabled, forward or back; at the
/// end it disables itself and sends callWhenFinished, if set, to eventReceiver.
/// </summary>
public class TweenPosition : MonoBehaviour
{
    public Vector3 from, to;
    public float duration = 1;
    public GameObject eventReceiver;
    public string callWhenFinished;
    float factor;
    int direction = 1;

    public void Play(bool forward)
    {
        direction = forward ? 1 : -1;
        enabled = true;
    }

    void Update()
    {
        factor = Mathf.Clamp01(factor + direction * Time.deltaTime / duration);
        transform.localPosition = Vector3.Lerp(from, to, factor);
        if (factor != (direction > 0 ? 1 : 0)) return;
        enabled = false;
        if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished, this);
    }
}

public static class NGUITools
{
    public static float soundVolume = 1;
}

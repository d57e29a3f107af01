/*
 * Coroutine Start pops the object up by resetting its scale to one and tweening it 10 local units
 * higher and to scale 60 over 0.3 seconds. It then waits one second, shrinks it to 0.1 and
 * destroys it.
 */
using System;

[Serializable]
public class ScoreTips : UnityEngine.MonoBehaviour
{
    public virtual System.Collections.IEnumerator Start()
    {
        this.gameObject.transform.localScale = UnityEngine.Vector3.one;
        iTweenJS.moveTo(this.gameObject, new Boo.Lang.Hash{{ "y", this.gameObject.transform.localPosition.y + 10 },{ "time", 0.3f },{ "isLocal", true }});
        iTweenJS.scaleTo(this.gameObject, new Boo.Lang.Hash{{ "x", 60 },{ "y", 60 },{ "time", 0.3f },{ "isLocal", true }});
        yield return new UnityEngine.WaitForSeconds(1.0f);
        iTweenJS.moveTo(this.gameObject, new Boo.Lang.Hash{{ "y", this.gameObject.transform.localPosition.y },{ "time", 0.3f },{ "isLocal", true }});
        iTweenJS.scaleTo(this.gameObject, new Boo.Lang.Hash{{ "x", 0.1f },{ "y", 0.1f },{ "time", 0.3f },{ "isLocal", true }});
        // The 0.6-second wait outlasts the 0.3-second shrink, so destruction comes after it ends.
        yield return new UnityEngine.WaitForSeconds(0.6f);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}

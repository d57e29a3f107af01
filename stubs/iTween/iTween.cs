// Stand-in for iTween and its iTweenJS front: moves or scales an object to a target, evenly over
// the time given, then stops.
using System;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    string kind;
    Vector3 from, to;
    float time, elapsed;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Run(target, "move", target.transform.position, position, time);
    }

    /// <summary>One tween of each kind an object: a new one takes over from the last.</summary>
    internal static void Run(GameObject target, string kind, Vector3 from, Vector3 to, float time)
    {
        iTween tween = target.GetComponents<iTween>().FirstOrDefault(t => t.kind == kind) ?? target.AddComponent<iTween>();
        tween.kind = kind;
        tween.from = from;
        tween.to = to;
        tween.time = time;
        tween.elapsed = 0;
        tween.enabled = true;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        Vector3 v = Vector3.Lerp(from, to, time > 0 ? elapsed / time : 1);
        if (kind == "move") transform.position = v;
        else if (kind == "moveLocal") transform.localPosition = v;
        else transform.localScale = v;
        if (elapsed >= time) enabled = false;
    }
}

/// <summary>The hash front: keys x, y, time and isLocal; an axis not given keeps its value.</summary>
public static class iTweenJS
{
    public static void moveTo(GameObject target, Boo.Lang.Hash args)
    {
        bool local = args.ContainsKey("isLocal") && (bool)args["isLocal"];
        Vector3 from = local ? target.transform.localPosition : target.transform.position;
        iTween.Run(target, local ? "moveLocal" : "move", from, Target(from, args), Convert.ToSingle(args["time"]));
    }

    public static void scaleTo(GameObject target, Boo.Lang.Hash args)
    {
        Vector3 from = target.transform.localScale;
        iTween.Run(target, "scale", from, Target(from, args), Convert.ToSingle(args["time"]));
    }

    static Vector3 Target(Vector3 from, Boo.Lang.Hash args)
    {
        return new Vector3(args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : from.x,
            args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : from.y, from.z);
    }
}

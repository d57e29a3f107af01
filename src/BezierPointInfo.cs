/*
 * Serializable holder for three Vector3 points: starting, intermediate, end.
 */
using System;

[Serializable]
public class BezierPointInfo
{
    public UnityEngine.Vector3 starting;
    public UnityEngine.Vector3 intermediate;
    public UnityEngine.Vector3 end;
}

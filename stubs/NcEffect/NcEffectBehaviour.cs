// Stand-in for the effect toolkit's base behaviour NcEffectBehaviour: effects take speed changes
// through OnUpdateEffectSpeed, and AdjustSpeedRuntime hands one to a whole object.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
    public virtual void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime) { }

    /// <summary>Hands the rate, at runtime, to every NcEffectBehaviour on target and below it.</summary>
    public static void AdjustSpeedRuntime(GameObject target, float fSpeedRate)
    {
        foreach (NcEffectBehaviour effect in target.GetComponentsInChildren<NcEffectBehaviour>())
            effect.OnUpdateEffectSpeed(fSpeedRate, true);
    }
}

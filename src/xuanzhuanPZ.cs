using UnityEngine;

/// <summary>
/// Empty component.
/// </summary>
public class xuanzhuanPZ : MonoBehaviour {
}

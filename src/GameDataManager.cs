/*
 * Holds one static car selection index, starting at 2, that keeps its value across scene loads.
 */
using UnityEngine;

public class GameDataManager : MonoBehaviour {
    public static int selectCarIndex = 2;
}

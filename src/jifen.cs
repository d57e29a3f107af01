/*
 * Each frame sets fenzhi to the player object's z plus 3, so z 97 gives 100.
 */
using UnityEngine;
//这个脚本是记分用的
public class jifen : MonoBehaviour {
    public float fenzhi;
    public GameObject player12;
    void Start()
    {
        player12 = GameObject.Find("player");
    }
    void Update()
    {
        fenzhi = player12.transform.position.z + 3;
    }
}

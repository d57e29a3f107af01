/*
 * Finds four pickup objects by name into the static daoju array. chazhao places a pickup 6 units
 * up over one road segment, tagged dxTerrain and picked by type _LxID and index _DxID, in a random
 * lane of x 8, 0 or -8. daojurect and jiansuPZ use chazhao to respawn pickups.
 */
using UnityEngine;

public class daojuManager : MonoBehaviour
{
    public static float chushishijian;
    public float zhengshuCSSJ;
    public static bool daojushengcheng;
    public static GameObject playerq;
    public static GameObject playerq1;
    public GameObject jiewu;
    public static GameObject chazhaodao;
    public static GameObject[] daoju = new GameObject[4];

    void Start()
    {
        zhengshuCSSJ = 0;
        playerq = GameObject.Find("player");
        daoju[0] = GameObject.Find("jiasu");
        daoju[1] = GameObject.Find("xitie");
        daoju[2] = GameObject.Find("yinshen");
        daoju[3] = GameObject.Find("jiasudu");


        chushi(daoju[1]);
        chushi(daoju[2]);

    }

    // Update is called once per frame
    void Update() {
        // The player is looked up by name again every frame.
        playerq1 = GameObject.Find("player");
    }

    public static void chushi(GameObject gam)
    {

    }

    /// <summary>
    /// game is returned unchanged in position when no segment matches lei and shu.
    /// </summary>
    public static GameObject chazhao(GameObject game, int lei, int shu)
    {
        // Drawn once before the loop, so every match in this call uses the same lane.
        int ran = Random.Range(0, 3);
        GameObject[] roadArr1 = GameObject.FindGameObjectsWithTag("dxTerrain");
        // Reads 32 entries, the count dxManager builds (4 types times 8 segments).
        for (int j = 0; j < 32; j++)
        {
            if (roadArr1[j].GetComponent<dxMove>()._LxID == lei && roadArr1[j].GetComponent<dxMove>()._DxID == shu)
            {
                chazhaodao = roadArr1[j];
                if (ran == 0)
                {
                    game.transform.position = new Vector3(8, 6, chazhaodao.transform.position.z);
                }
                else if (ran == 1)
                {
                    game.transform.position = new Vector3(0, 6, chazhaodao.transform.position.z);
                }
                else if (ran == 2)
                {
                    game.transform.position = new Vector3(-8, 6, chazhaodao.transform.position.z);
                }
            }

        }
        return game;
    }
}

/*
 * Places six enemy objects found by name along the road and respawns them ahead of the player when
 * they leave range. Start fills the shared static array, then EnemyRect gives each enemy its index
 * as Enemyid, one of three lanes (x 0, 12 or -12), a y value picked by index, a z spaced 550 apart
 * from 200, and a random speed. ResetEnemy, called from EnemyMove and EnemyPZ, uses the same lane
 * choice but gets the y value through panduan from the stored Enemyid and places the enemy 1400 to
 * 1899 units beyond the player.
 */
using UnityEngine;

public class EnemyManager : MonoBehaviour 
{


    /// <summary>
    /// Static, so every component and the static methods share one array; EnemyRect and ResetEnemy
    /// index it directly, so Start must have filled it first.
    /// </summary>
    public static GameObject[] EnemyArr = new GameObject[6];
    /// <summary>
    /// Output of panduan, read by ResetEnemy right after the call; fanhui below is the same kind of
    /// output for fanhui1.
    /// </summary>
    public static float enydebianzhi;
    public static float fanhui;
    //根据小隔壁分派给所有的enemy
    public void Start()
    {
        for (int i = 0; i < 6; i++)
        {
            // Objects named che15 through che20; i = 0 maps to che15.
            EnemyArr[i] = GameObject.Find("che" + (i + 15));
        }
        EnemyRect();
        
    }

	public static void EnemyRect () 
	{
        for (int i = 0; i < 6; i++)
        {
            // The index stored here is what panduan later reads to choose the y value when this
            // enemy respawns.
            EnemyArr[i].GetComponent<EnemyAi>().Enemyid = i;
            fanhui1(i);
            // The integer overload excludes the upper bound, so ran is 0, 1 or 2, one per lane.
            int ran = Random.Range(0, 3);
            if (ran == 0)
            {
                // z grows by 550 per enemy, for example i = 2 gives 200 + 1100 = 1300.
                EnemyArr[i].transform.position = new Vector3(0,fanhui, 200 + i * 550);
            }
            else if (ran == 1)
            {
                EnemyArr[i].transform.position = new Vector3(12,fanhui, 200 + i * 550);
            }
            else if (ran == 2)
            {
                EnemyArr[i].transform.position = new Vector3(-12,fanhui, 200 + i * 550);
            }
            // Integer range, so the speed is 90 to 119.
            EnemyArr[i].GetComponent<EnemyMove>().zishenSd = Random.Range(90, 120);

        }
	}

    public static void ResetEnemy(GameObject Eny)
    {
        // The player is looked up by name on every respawn.
        Transform Player = GameObject.Find("player").transform;
        int ran = Random.Range(0, 3);
        // Must run before the branches, since they all read enydebianzhi.
        panduan(Eny);
        if (ran == 0)
        {
            // Random.Range(1000, 1500) gives 1000 to 1499, so with the fixed 400 the enemy lands
            // 1400 to 1899 ahead of the player.
            Eny.transform.position = new Vector3(0, enydebianzhi, 400 + Player.position.z + Random.Range(1000, 1500));


        }
        else if (ran == 1)
        {
            Eny.transform.position = new Vector3(12, enydebianzhi, 400 + Player.position.z + Random.Range(1000, 1500));

        }
        else if (ran == 2)
        {
            Eny.transform.position = new Vector3(-12, enydebianzhi, 400 + Player.position.z + Random.Range(1000, 1500));
        }
        Eny.GetComponent<EnemyMove>().zishenSd = Random.Range(90, 120);
        // Clears any rotation left from earlier movement or collisions.
        Eny.transform.rotation = Quaternion.identity;
        for (int j = 0; j < 6; j++)
        {
            if (Eny.transform.position.x - EnemyArr[j].transform.position.x < -10)
            {
                if (Eny.transform.position.x - EnemyArr[j].transform.position.x > 10)
                {
                    ResetEnemy(Eny);
                }
            }
        }
    }

    /// <summary>
    /// Maps Enemyid 0 to 5 onto the same y table as fanhui1; any other id leaves enydebianzhi at
    /// its previous value.
    /// </summary>
    public static void panduan(GameObject eny)
    {
        if (eny.GetComponent<EnemyAi>().Enemyid == 0)
        {
            enydebianzhi = 2.8f;
        }
        else if (eny.GetComponent<EnemyAi>().Enemyid == 1)
        {
            enydebianzhi = 1.0f;
        }
        else if (eny.GetComponent<EnemyAi>().Enemyid == 2)
        {
            enydebianzhi = 2.3f;
        }
        else if (eny.GetComponent<EnemyAi>().Enemyid == 3)
        {
            enydebianzhi = 1.68f;
        }
        else if (eny.GetComponent<EnemyAi>().Enemyid == 4)
        {
            enydebianzhi = 1.57f;
        }
        else if (eny.GetComponent<EnemyAi>().Enemyid == 5)
        {
            enydebianzhi = 2.28f;
        }
    }

    public static void fanhui1(int c)
    {
        if (c == 0)
        {
            fanhui = 2.8f;
        }
        else if (c == 1)
        {
            fanhui = 1.0f;
        }
        else if (c == 2)
        {
            fanhui = 2.3f;
        }
        else if (c == 3)
        {
            fanhui = 1.68f;
        }
        else if (c == 4)
        {
            fanhui = 1.57f;
        }
        else if (c == 5)
        {
            fanhui = 2.28f;
        }
    }
}

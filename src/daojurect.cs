/*
 * Respawns the object named jiasudu once it is more than 600 behind the player. chazhao moves it
 * to a random type 2 segment, then x is set to 1, which replaces the lane chazhao chose.
 */
using UnityEngine;

public class daojurect : MonoBehaviour 
{
    public GameObject _playe;
    public static GameObject zhangai;
    private static float yinshenweizhi;
    public static float zhanaizhi;
	void Start () 
    {
	
	}
	
	//不断寻找道具
	void Update () 
    {
        // The player is looked up by name every frame before the distance check.
        _playe = GameObject.Find("player");
        daojuchongshe();
    }

    void daojuchongshe()
    {
        if (this.transform.position.z - _playe.transform.position.z < -600 && transform.name == "jiasudu")
        {
            // Integer range, so only segments 0 to 3 of that type are chosen.
            int roadIndex = Random.Range(0, 4);
            daojuManager.chazhao(this.gameObject, 2, roadIndex);
            gameObject.transform.position = new Vector3(1, 6, gameObject.transform.position.z);
        }
    }
}

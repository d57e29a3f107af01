/*
 * Recycles an energy pickup along z relative to the player: touching Player hides the first
 * child's mesh and the collider, and each frame the item jumps to 800 ahead in lane x 0, 12 or -12
 * if it falls more than 400 behind, showing it again, or sits more than 1000 ahead, without
 * showing it.
 */
using UnityEngine;

public class nengliangdaoju : MonoBehaviour {
    public GameObject plerty;                        //获取玩家物体的位置参数用来定位计算用
    public GameObject[] nenglibenshe = new GameObject[2];     //获取子物体的物体用来控制开启和关闭网格渲染器

	 void Start () 
     {
         plerty = GameObject.Find("player");
         // 800 is inside the 1000 limit, so this starting spot in lane 0 is kept.
         transform.position = new Vector3(0, 0, plerty.transform.position.z + 800);
	}
	
	 void Update () 
     {
        juliweizhiduoshao();
	}
     void OnTriggerEnter(Collider other)
     {
         if (other.tag == "Player")
         {
             // Only nenglibenshe[0] is hidden; nenglibenshe[1] keeps its renderer state.
             nenglibenshe[0].GetComponent<MeshRenderer>().enabled = false;//关闭网格渲染器
             gameObject.GetComponent<BoxCollider>().enabled = false;//关闭碰撞盒
         }
     }
     void juliweizhiduoshao()                            //判断玩家位置与道具的位置关系重新生成随机道具
     {
         // Example: item z 200 and player z 601 give -401, so it moves to z 1401.
         if (transform.position.z - plerty.transform.position.z < -400)
         {
             // Random.Range(0, 3) returns 0, 1 or 2, one value per lane.
             int a = Random.Range(0, 3);
             if (a == 0)
             {
                 gameObject.transform.position = new Vector3(0, 0, plerty.transform.position.z + 800);
             }
             else if (a == 1)
             {
                 gameObject.transform.position = new Vector3(12, 0, plerty.transform.position.z + 800);
             }
             else if (a == 2)
             {
                 gameObject.transform.position = new Vector3(-12, 0, plerty.transform.position.z + 800);
             }
             nenglibenshe[0].GetComponent<MeshRenderer>().enabled = true;//网格渲染器打开
             gameObject.GetComponent<BoxCollider>().enabled = true;
         }
         if (transform.position.z - plerty.transform.position.z > 1000)
         {
             int a = Random.Range(0, 3);
             if (a == 0)
             {
                 gameObject.transform.position = new Vector3(0, 0, plerty.transform.position.z + 800);
             }
             else if (a == 1)
             {
                 gameObject.transform.position = new Vector3(12, 0, plerty.transform.position.z + 800);
             }
             else if (a == 2)
             {
                 gameObject.transform.position = new Vector3(-12, 0, plerty.transform.position.z + 800);
             }

         }
     }
}

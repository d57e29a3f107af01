/*
 * Creates and moves a column of five coin objects held in static fields so other scripts can reach
 * them. Start publishes this instance as jinbisc, finds the player, and chushijinbi fills yuzhiwu
 * in a random lane of x 0, 12 or -12. jinbirect returns the column to its first z, stored in
 * dairuzhi, in lane 0 and reactivates it; daojuRectjinbi places it 700 ahead of the player in a
 * random lane. jinbirect returns early while yuzhiwu[0] is null; daojuRectjinbi and dakai have no
 * such check.
 */
using UnityEngine;
//这个脚本是用来生成金币的 这个脚本还是对照地形上的缸管生成
public class jinbishengcheng : MonoBehaviour {
    public GameObject jinbiSC;                            //用來放金币預設制体管理器的生成预制体
    public static Transform Playarpanduan;                //现实玩家的物体
    public GameObject dengwuzhiwu;
    public static int b;
    public static jinbishengcheng jinbisc;
    public static GameObject[] yuzhiwu = new GameObject[5];   //用来生成金币和控制金币状态和数量
    public static Transform weizhi;
    public static GameObject _plyeri;
    public static float dairuzhi;
    public MeshRenderer[] mesh = new MeshRenderer[5];         //获取子物体的MeshRenderer备用
    public MeshRenderer[] mesh1 = new MeshRenderer[5];        //同上

    public static int q = 1;
    void Start()
    {
        jinbisc = this;
        Playarpanduan = GameObject.Find("player").transform;     //查找玩家
        _plyeri = GameObject.Find("player");
        
        chushijinbi();                                          //初始化生成金币
    
    }
	
	 void Update () 
     {
         weizhi = GameObject.Find("jinbiweizhi").transform;      //查找金币生成的标志
         
	 }
     public void chushijinbi()                                  //初始化生成最开始有爆率的缸管
     {
         int a = Random.Range(0, 3);

         if (a == 0)
         {
             chushixuhuan(0);
         }
         else if (a == 1)
         {
             chushixuhuan(12);
         }
         else if (a == 2)
         {
             chushixuhuan(-12);
         }
     }

     public static void jinbirect()                             //看成重新生成的那块 这个方法也是
     {
         if (yuzhiwu[0] == null)
         {
             return;
         }
         // Example: dairuzhi 1000 puts the coins at z 1000, 1040, 1080, 1120 and 1160, always at x
         // 0.
         yuzhiwu[0].transform.position = new Vector3(0, -3, dairuzhi);

         for (int i = 1; i < 5; i++)
         {
             yuzhiwu[i].transform.position = new Vector3(0, -3, yuzhiwu[0].transform.position.z + i * 40);
             yuzhiwu[i].active = true;
         }
         yuzhiwu[0].active = true;
     }
     public static void daojuRectjinbi()                      //看成重新生成的那块的方法也和上面一样 但是吊用不一样
     {
         int a = Random.Range(0, 3);

         if (a == 0)
         {
             daojuRectjibiXH(0);
         }
         else if (a == 1)
         {
             daojuRectjibiXH(12);
         }
         else if (a == 2)
         {
             daojuRectjibiXH(-12);
         }
     }
     public static void dakai()
     {
         for (int i = 0; i < 5; i++)
         {
             yuzhiwu[i].active = true;
             // Each coin must have a Light on itself or on a child, or this line throws.
             yuzhiwu[i].GetComponentInChildren<Light>().enabled = true;
         }
     }
     public void chushixuhuan(int a)                                  //最开始有爆率的 生成位置参数为横坐标为 0 12 -12
     {
         for (int i = 0; i < 5; i++)
         {
             // Spaced 40 apart starting 1000 ahead of this object, turned 180 degrees about y and
             // parented here.
             yuzhiwu[i] = Instantiate(jinbiSC, new Vector3(a, -3, transform.position.z + 1000 + i * 40), Quaternion.Euler(0, 180, 0)) as GameObject;
             yuzhiwu[i].transform.parent = this.transform;
             // Each coin must have children named Plane059 and Sphere001 for these caches;
             // jinbiguanli switches them back on.
             mesh[i] = yuzhiwu[i].transform.FindChild("Plane059").GetComponent<MeshRenderer>();
             mesh1[i] = yuzhiwu[i].transform.FindChild("Sphere001").GetComponent<MeshRenderer>();
         }
         dairuzhi = yuzhiwu[0].transform.position.z;
         
     }
     public static void daojuRectjibiXH(int weizhi)               //道具重新生成的 生成位置参数为横坐标为 0 12 -12
     {
         // Example: player z 500 and lane 12 give coins at x 12, z 1200 up to 1360.
         yuzhiwu[0].transform.position = new Vector3(weizhi, -3, _plyeri.transform.position.z + 700);
         for (int i = 1; i < 5; i++)
         {
             yuzhiwu[i].transform.position = new Vector3(weizhi, -3, yuzhiwu[0].transform.position.z + i * 40);
         }
     }
}

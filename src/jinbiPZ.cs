/*
 * A coin that deactivates itself and hides its own and its first child's mesh when Player touches
 * it. While the static xijinbitiePZ.xijinbiBool is set, each instance adds frame time to the
 * static c, so all coins feed one counter, and a coin less than 30 units ahead of player is pulled
 * toward che; at c 200 the xitie object is shown again and the flag and c are cleared.
 */
using UnityEngine;
//这个是管单大个金币的脚本
public class jinbiPZ : MonoBehaviour {
    public GameObject _playerrr;                      //玩家的位置参数
    public GameObject _playerrr1;                     //玩家的位置参数
    public GameObject _jinbi1;
    public static float c=0;                               //引力开启的计数器
    public bool jinbiyidongbool;
    public GameObject gem;                          //玩家移动方向的参数 用来让金币往前移动使用
    public GameObject xitiewu;
    void Start()
    {
        xitiewu = GameObject.Find("xitie");
    }
    void OnTriggerEnter(Collider other)               //金币一吃到触发器就会播放一些效果 
    {
        if (other.tag == "Player")
        {

            gameObject.active = false;                                   ////关闭这个对象
            Transform[] a = gameObject.GetComponentsInChildren<Transform>(true);
            // The object is inactive by now, so the inactive ones are asked for too; index 0 is this
            // object itself, index 1 its first child.
            for (int i = 0; i < 2;i++ )
            {
              // Needs a MeshRenderer on this object and on its first child, or GetComponent
              // returns null and this throws.
              a[i].gameObject.GetComponent<MeshRenderer>().enabled = false;
            }
        }
    }
    void Update()
    {
        _playerrr = GameObject.Find("player");           //用来让金币往前移动使用
        _playerrr1 = GameObject.Find("che");
        _jinbi1 = GameObject.Find("jinbiweizhi");
        jinbiyidong();
    }
    void jinbiyidong()                                  //让金币可以往玩家吸的金币引力
    {
        if (xijinbitiePZ.xijinbiBool)
        {
            c += Time.deltaTime;
            if(c >= 200f)
            {
                xitiewu.GetComponent<BoxCollider>().enabled = true;
                xitiewu.GetComponent<MeshRenderer>().enabled = true;
                xijinbitiePZ.xijinbiBool = false;
                c = 0f;
            }
            if(transform.position.z - _playerrr.transform.position.z < 30)
            {
                // At 40 fps t is 0.75, covering three quarters of the gap each frame; Lerp clamps
                // t above 1, which snaps the coin onto che.
                transform.position = Vector3.Lerp(transform.position, _playerrr1.transform.position, 30 * Time.deltaTime);
            }
        }
    }

}

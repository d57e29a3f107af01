/*
 * Each frame finds the player and, once the first coin in jinbishengcheng.yuzhiwu is more than 600
 * units behind it, moves the five coins ahead with daojuRectjinbi and turns each coin and both of
 * its cached renderers back on.
 */
using UnityEngine;

public class jinbiguanli : MonoBehaviour {
    public GameObject jinbinwz;                      //得到金币生成器的位置
    public GameObject _playerl;                      //得到玩家的位置
    public jinbishengcheng jbsc;                     //调用生成金币的脚本
    public jinbiPZ jinbipz;
    private Transform[] transs = new Transform[10];  //赋值用的容器
        
    void Start()
    {
        
    }

	void Update () 
    {
        jinbinwz = GameObject.Find("jinbiweizhi");
        _playerl = GameObject.Find("player");
        rectjinbi();
	}
    void rectjinbi()
    {
        // Example: coin z 100 and player z 701 give -601, so the column restarts at z 1401.
        if (jinbishengcheng.yuzhiwu[0].transform.position.z - _playerl.transform.position.z < -600)
        {
            jinbishengcheng.daojuRectjinbi();
            
            
            for (int i = 0; i < 5;i++ )
            {
                jinbishengcheng.yuzhiwu[i].active =true;
                jinbishengcheng.jinbisc.mesh[i].enabled = true;
                jinbishengcheng.jinbisc.mesh1[i].enabled = true;
            }
        }
    }
}

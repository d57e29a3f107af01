/*
 * Handles the player's collisions, lives, sounds and saved results. Awake publishes this instance
 * and reads the first play flag, and Update counts shield time and sets the music volume.
 * OnTriggerEnter sorts hits by tag: an enemy hit without playerkongzhiqi's invincible flag stuns
 * through PZHTZshijian with 3 or 2 lives, or with 1 life saves coins, score and time, ranks the
 * score with save() and ends the run through lingxue; an invincible hit scores 100 and spins the
 * car away; energy and coin tags can raise xulizhi and jiajinbi. chongzhir resets shared state for
 * a new run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class playerPZ : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts can reach this instance statically.
    /// </summary>
    public static playerPZ PlayerPZ;                  //用来集火的监听不用管
    /// <summary>
    /// Energy count: raised per energy pickup up to 5, cleared by PZHTZshijian and chongzhir.
    /// </summary>
    public int xulizhi;                               //喷射道具的计数器

    public static bool isFirstPlay = true;            //第一次进入游戏
    public GameObject jinbiweizhi2;
    public GameObject _playerl2;                      //这个物体就是玩家这个物体
    public GameObject _playerl3;                      //这个就是玩家子物体的皮肤 
    public float wudishijian;                         //无敌时间的计数器
    public bool wudibool;                             //开启无敌
    public static bool dxrectboo;
    public daojuManager daojuM;                       //获取道具管理器的脚本引用 用于增强护盾道具和炸弹道具重新生成的代替
    public bool PZHshijianz;                          //强化护盾时间用来暂停游戏的标志
    public float PHZTZsj;                             //强化护盾时间用来暂停游戏的计数工具
    /// <summary>
    /// Lives, loaded from the xueliang pref in Start and chongzhir and lowered by lingxue,
    /// PZHTZshijian and PZHTZshijian1; an enemy hit acts only on 3, 2 or 1.
    /// </summary>
    public static int shengmingzhi;                   //用来显示玩家的剩余护盾和防呆装置的东西
    public GameObject UIcongzhi;                      //冲之后的UI界面
    public bool UIcongzhibool;                        //开启冲之后UI界面
    public bool Rectdonghua;                          //强化护盾和防呆装置的开关动画标志
    public bool timetingfu1;                          //盾牌碰撞敌车停顿的开启状态标志
    public bool paihangbangbool;                      //查看是否进入了排行榜 这个不用管
    #region 音效 //游戏中的音效用的变量
    /// <summary>
    /// 获取能量音效
    /// </summary>
    public AudioSource getEnergySnd;
    /// <summary>
    /// 获取金币音效
    /// </summary>
    public AudioSource getCoinSnd;
    /// <summary>
    /// 背景音乐
    /// </summary>
    public AudioSource BGM;
    /// <summary>
    /// 准备音效
    /// </summary>
    public AudioSource readySnd;
    /// <summary>
    /// 爆炸音效
    /// </summary>
    public AudioSource destroySnd;
    #endregion

    /// <summary>
    /// 爆炸特效
    /// </summary>
    public GameObject BoomEffect;

    /// <summary>
    /// 游戏中UI
    /// </summary>
    public GameObject mainGameUI;


    /// <summary>
    /// 游戏时间
    /// </summary>
    public int playTime;
    /// <summary>
    /// 游戏积分
    /// </summary>
    public int playScore;
    /// <summary>
    /// 碰撞的分数
    /// </summary>
    public int colliderScore;
    /// <summary>
    /// 是否静音
    /// </summary>
    public static bool isMute = false;

    public bool zantingban = true;                      //能不能暂停的标志检查是否第二个碰撞体碰到玩家 一次碰撞检布测只能碰撞一次  
    public bool zisheshuzhibool;                        //检查是否死亡的标志

    /// <summary>
    /// Coins this run: each coin pickup adds 2 to 9, and the total is added to PlayerCoin at game
    /// over.
    /// </summary>
    public int jiajinbi;                                //检查玩家碰撞的金币数量的标志
    public List<int> listint = new List<int>();         //创建一个List用来对玩家的积分保存

    public bool overUIzhuangtai = false;                //UI状态标志 用来对道具重置等临时禁用键盘控制用的标志
    public GameObject[] overUI = new GameObject[3];     //UI身体和UI皮肤 以及UI翅膀 的数组列表

	void Awake () 
    {
        PlayerPZ = this;                                //用来集火的监听不用管
        Move.kaidaiding = false;                        //让主角可以运动的状态 关闭UI走这一句 同时开启的条件在playerkongzhiqi.Playerkongzhiqi.chongzhiban添加的部分
        // The default of 1 makes a missing key count as a first play.
        isFirstPlay = PlayerPrefs.GetInt("isFirstPlay", 1) == 1;
	}
	
    void Start()
    {
        // Asks Unity for 40 fps, where deltaTime is about 0.025 seconds.
        Application.targetFrameRate = 40;
        jinbiweizhi2 = GameObject.Find("jinbiweizhi");   //找到玩家加速的道具位置的物体
        _playerl2 = GameObject.Find("player");           //找到玩家的物体
        // Looks up the car skin child by index, so selectCarIndex 2 finds che2; a missing child
        // throws here.
        _playerl3 = gameObject.transform.FindChild("che" + GameDataManager.selectCarIndex).gameObject;      //找到玩家的子物体
        shengmingzhi = PlayerPrefs.GetInt("xueliang");   //初始化显示玩家的剩余生命值
        overUIzhuangtai = false;                         //结束UI关闭
        if (PlayerPrefs.GetString("xunhaoche") == "1")   //循环所在存档位赋值
        {
            _playerl3.transform.position = new Vector3(0, -0.57f, -1.44f);
        }
    }
    void Update()
    {
        // While wudibool holds, seconds pile up in wudishijian; the first frame past 15 clears
        // wudiPZ.wudi and wudibool and zeroes the timer.
        if(wudibool)                                    //用来限制护盾无敌时间的
        {
            wudishijian += Time.deltaTime;
            if(wudishijian>15)
            {
                wudishijian = 0;
                wudiPZ.wudi = false;
                wudibool = false;
            }
        }
        // Applied every frame, so a change to the static isMute takes effect on the next frame,
        // including after gameResume restarts the music.
        if (!isMute)
        {
            BGM.volume = 1f;
        }
        else
        {
            BGM.volume = 0f;
        }
	}
    void OnTriggerEnter(Collider other)
    {
        // playerkongzhiqi's invincible flag chooses between losing a life and scoring on an enemy
        // hit.
        if (!playerkongzhiqi.Playerkongzhiqi.invincible)                         // 碰撞到不是按住后的状态会调用以下的脚本
        {
            #region 碰撞到路面上的敌车 
            if (other.tag == "Enemy")                                                   //在这里再说明一下所有在路面上走的车的tag都不一样 以敌人track0开始运算
            {                                                                          //这个是玩家没无敌碰到敌车调用的脚本
                GameObject boomEffect = Instantiate(BoomEffect) as GameObject;
                boomEffect.transform.parent = this.gameObject.transform;
                // The explosion is parented to the player, so it follows it, at 3 up and 7.5 back
                // in local space.
                boomEffect.transform.localPosition = new Vector3(0,3,-7.5f);
                
                if (!isMute)                                                           //是否开启声音
                {
                    destroySnd.volume = 3f;
                    destroySnd.Play();
                }
                EnemyManager.ResetEnemy(other.gameObject);                              //调用编程生成车的那个脚本
                _playerl3.animation["bianxing1"].time = 0;                              //变形动作
                _playerl3.animation["bianxing1"].speed = -1;
                _playerl3.animation.Play("bianxing1");

                playerkongzhiqi.Playerkongzhiqi.putongsuxiang = true;                   //控制玩家

                timetingfu1 = true;                                                   // 判断盾牌是否和敌车碰撞的标志
                playerkongzhiqi.Playerkongzhiqi.curTouchState = 0;                    //玩家状态的显示
                // With 3 or 2 lives the hit stuns through PZHTZshijian; with 1 it ends the run;
                // any other count does neither here.
                if (shengmingzhi == 3 || shengmingzhi == 2)                           //玩家有剩余生命碰撞到敌车停顿会调用的脚本
                {
                    StartCoroutine("PZHTZshijian");
                    Rectdonghua = true;  
                }
                else if (shengmingzhi == 1)                                            //玩家无生命单碰到敌车调用的脚本
                {
                    // Coins are added to the saved total, and the score is written before save()
                    // ranks it.
                    PlayerPrefs.SetInt("PlayerCoin", PlayerPrefs.GetInt("PlayerCoin") + jiajinbi);
                    PlayerPrefs.SetString("zishen", ""+playScore);
                    save();
                    // Floored distance, so z 1234.8 is stored as 1234.
                    PlayerPrefs.SetInt("julishuzi", Mathf.FloorToInt(_playerl2.transform.position.z)); //用来显示玩家和上一次积分的比较
                    // The old time is read before it is overwritten, so shijian1 keeps the
                    // previous run's time and timeshijian this one's.
                    int shangcishijian = PlayerPrefs.GetInt("timeshijian");                           //用来显示时间和上一次的时间比较
                    PlayerPrefs.SetInt("timeshijian",playTime);
                    PlayerPrefs.SetInt("shijian1", shangcishijian);
                    PlayerPrefs.SetInt("jianbishu1", jiajinbi);
                    // lingxue runs up to its first yield right away, and the next line then copies
                    // this run's score into zihouchengjie.
                    StartCoroutine("lingxue");
                    PlayerPrefs.SetString("zihouchengjie", PlayerPrefs.GetString("zishen"));
                }
            }
            #endregion
           
        }
        #region  状态为无敌时碰撞到敌车的脚本
        else if(other.tag == "Enemy")
        {
            // Each invincible hit adds 100 and asks mainGameUI to show a tip with 1.
            colliderScore += 100;
            mainGameUI.SendMessage("showCoinTips", 1);                              //这块是显示碰撞敌车的时候的飘字动画 

            // Started by name with the enemy as its single argument.
            StartCoroutine("dichexuanzhuan", other.gameObject);                       //无敌时碰到敌车的车旋转的烂脚本
        }
        #endregion
        #region 能量
        if (other.tag == "nengliang")                                                 // 碰到能量石调用的脚本
        {
            if (!isMute)
            {
                getEnergySnd.Play();
            }
            // Energy counts in touch states 0 and 2, and in state 3 only while chongjibool is
            // false; at 5 a pickup leaves it at 5.
            if (playerkongzhiqi.Playerkongzhiqi.curTouchState == 2 || playerkongzhiqi.Playerkongzhiqi.curTouchState == 0)    //检测玩家的状态防止能量石的计数到超过5 严格按照策划的需求写哇靠
            {
                xulizhi++;
                if (xulizhi > 5)
                {
                    xulizhi = 5;
                }
            }
            else if (playerkongzhiqi.Playerkongzhiqi.curTouchState == 3 && !playerkongzhiqi.Playerkongzhiqi.chongjibool)
            {
                xulizhi++;
                if (xulizhi > 5)
                {
                    xulizhi = 5;
                }

            }

        }
        #endregion
        #region 获取金币
        if(other.tag == "qian")                                                         //检测玩家身上的碰撞金币数量
        {
            if (!isMute)
            {
                getCoinSnd.Play();
            }
            // The int Random.Range excludes 10, so a coin is worth 2 to 9 and the same amount is
            // shown as the tip.
            int q = Random.Range(2, 10);
            jiajinbi += q;
            mainGameUI.SendMessage("showCoinTips", q);                                 //调用上一次的飘字动画
        }
        #endregion
    }

    public void gamePause() //游戏暂停
    {
        if (BGM.isPlaying)
        {
            BGM.Stop();
        }

        playerkongzhiqi.Playerkongzhiqi.gamePause();




    }

    public void gameResume() //游戏恢复
    {
        // Plays even when muted; Update keeps the volume at 0 in that case.
        BGM.Play();

        playerkongzhiqi.Playerkongzhiqi.gameResume();



    }

    public void resetPlayer()
    {
        StartCoroutine("playBGM");
    }

    public IEnumerator playBGM()
    {
        if (BGM.isPlaying)
        {
            BGM.Stop();
        }

        if (!isMute)
        {
            readySnd.Play();
        }
        // After the ready sound, the music starts 4 seconds later.
        yield return new WaitForSeconds(4.0f);
        BGM.Play();
    }

    public IEnumerator dichexuanzhuan(GameObject other)                                              //这个无敌状态碰到敌车调用的脚本
    {
        if (!isMute)
        {
            destroySnd.volume = 2f;
            destroySnd.Play();
        }

        GameObject boomEffect = Instantiate(BoomEffect) as GameObject;
        boomEffect.transform.parent = other.transform;
        boomEffect.transform.localPosition = new Vector3(0, 0, -7.5f);


        int zuoyouPD = 1;                                                                   //判断车旋转的方向
        // An enemy to the right of the player is thrown toward +x, otherwise toward -x.
        if (other.transform.position.x > transform.position.x)
        {
            zuoyouPD = 1;
        }
        else
        {
            zuoyouPD = -1;
        }
        // A WaitForSeconds shorter than a frame resumes on the next frame, so this takes about 20
        // frames: 8 degrees each, 160 in all, with x moving up to 19 units from the player while z
        // is held 20 ahead.
        for (int i = 0; i < 20; i++)
        {
            yield return new WaitForSeconds(0.001f);
            other.transform.Rotate(new Vector3(0, 0, 8));                                    //让车进行旋转
            float other_x = transform.position.x + i * zuoyouPD;
            float other_y = other.transform.position.y;
            float other_z = transform.position.z + 20;
            other.transform.position = new Vector3(other_x, other_y, other_z);       
        }
        yield return new WaitForSeconds(0.001f);

        // The enemy is reset only after the spin ends.
        EnemyManager.ResetEnemy(other);                                                      //最后调用重置车的脚本重置完了无敌状态还是要调用停顿脚本的
    }
    public IEnumerator lingxue()                                                                  //用于玩家没生命重置游戏用的
    {
        // The enemy list is taken once, so the same cars are frozen now and reset after the 1
        // second wait.
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (GameObject other in enemies)
        {
            // Every Enemy-tagged object needs an EnemyMove, or this throws.
            other.GetComponent<EnemyMove>().zishenSd = 0;
        }
        zisheshuzhibool = true;
        playerkongzhiqi.Playerkongzhiqi.ban = true;                            //点击屏幕位置检测
        if (!isMute)
        {
            if (BGM.isPlaying)
            {
                BGM.Stop();
            }
        }
        Move.self.PlayerDead(); //这句话是一句被监听的脚本
        playerkongzhiqi.Playerkongzhiqi.PlayerDead();
        yield return new WaitForSeconds(1f);                                      //一秒的停顿
        // The life is removed after the wait, so 1 becomes 0.
        shengmingzhi--;
        playerkongzhiqi.Playerkongzhiqi.kongzhiban = false;
        foreach (GameObject other in enemies)
        {
            EnemyManager.ResetEnemy(other);
        }
        // Shows the first game over panel and hides the other two; overUIzhuangtai then marks the
        // end state.
        overUI[0].SetActiveRecursively(true);                                 //开启下面三个UI界面
        overUI[1].SetActiveRecursively(false);
        overUI[2].SetActiveRecursively(false);
        overUIzhuangtai = true;                                               //这个是键盘禁用标志 关闭UI之后才是true
        _playerl2.transform.rotation = Quaternion.identity;               //这个是平板玩家的方向非正可角度出现的问题

    }
    public IEnumerator PZHTZshijian()                                                  //强化护盾碰撞到敌车停顿会调用的脚本
    {
        // Freezes and resets every enemy and clears playerkongzhiqi.kongzhiban for 2 seconds, then
        // sets it again, clears energy, takes one life, for example 3 to 2, and realigns the
        // player, camera and coin column.
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");       //获取所有敌人的tag快速移除敌车用的
        foreach (GameObject other in enemies)
        {
            other.GetComponent<EnemyMove>().zishenSd = 0;
        }
        foreach (GameObject other in enemies)                                     //移除所有触碰到的敌车
        {
            EnemyManager.ResetEnemy(other);
        }
        playerkongzhiqi.Playerkongzhiqi.kongzhiban = false;
        playerkongzhiqi.Playerkongzhiqi.PlayerDeadOnce();
        Move.self.PlayerDeadOnce();
        yield return new WaitForSeconds(2f);//暂停时间为多少可以改这个数字 要和播放变形动画的时间相等
        xulizhi = 0;
        timetingfu1 = false;
        playerkongzhiqi.Playerkongzhiqi.putongsuxiang = true;
        playerkongzhiqi.Playerkongzhiqi.kongzhiban = true;
        shengmingzhi--;
        _playerl2.transform.rotation = Quaternion.identity;
        Camera.mainCamera.transform.rotation = _playerl2.transform.rotation;
        // Puts the coin column back to its first z in lane 0, then centers the player at x 0
        // without changing y or z.
        jinbishengcheng.jinbirect();
        _playerl2.transform.position = new Vector3(0, _playerl2.transform.position.y, _playerl2.transform.position.z);
    }
    public IEnumerator PZHTZshijian1()                                                 //这个脚本是强化护盾调用的
    {
        // Unlike the other two paths, the life is removed before the 1 second wait.
        shengmingzhi--;
        yield return new WaitForSeconds(1f);
        UIcongzhi.SetActiveRecursively(true);
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (GameObject other in enemies)
        {
            EnemyManager.ResetEnemy(other);
        }
        Move.kaidaiding = false;
        _playerl2.transform.rotation = Quaternion.identity;
    }
    /// <summary>
    /// Resets the player, map, enemies, pickups and many shared flags of other scripts for a new
    /// run; lives are reloaded from the xueliang pref, not set to a constant.
    /// </summary>
    public  void chongzhir()                                                    //游戏总重置脚本 玩家计分器重置的地方
    {
        playerkongzhiqi.Playerkongzhiqi.ban = false;
        _playerl3.animation.Stop("bianxing1");
        // jinbirect runs first, so the coin column is back at its first z before the player moves
        // to the origin.
        jinbishengcheng.jinbirect();
        _playerl2.transform.position = Vector3.zero;
        dxManager.shengchenglu1();
        EnemyManager.EnemyRect();
        daojuManager.chushi(daojuManager.daoju[1]);
        daojuManager.chushi(daojuManager.daoju[2]);
        dxrectboo = false;
        wudiPZ.wudi = false;
        xijinbitiePZ.xijinbiBool = false;
        wudishijian = 0;
        playerkongzhiqi.huanchongshijian = 0;
        Move.kaidaiding = false;
        playerkongzhiqi.fudongzhi = 0;
        wudiPZ.direwudi = false;
        shengmingzhi = PlayerPrefs.GetInt("xueliang");
        playerkongzhiqi.Playerkongzhiqi.chongjibool = false;
        overUIzhuangtai = false;
        playerkongzhiqi.Playerkongzhiqi.putongsuxiang = true;
        playerkongzhiqi.Playerkongzhiqi.kongzhiban = true;
        xulizhi = 0;
        playerkongzhiqi.Playerkongzhiqi.texiaoxiqi.SetActiveRecursively(false);
    }
    public void save()                                          //检查玩家的分数显示用
    {
        // The top three scores are stored as strings and default to 0; int.Parse throws if a
        // stored value is not a whole number.
        int a = int.Parse(PlayerPrefs.GetString("paihangdiyi", "0"));
        int b = int.Parse(PlayerPrefs.GetString("paihangdier", "0"));
        int c = int.Parse(PlayerPrefs.GetString("paihangdisan", "0"));
        int zishen = int.Parse(PlayerPrefs.GetString("zishen", "0"));
        listint.Clear();
        listint.Add(a);
        listint.Add(b);
        listint.Add(c);
        // zishen goes into the first slot it strictly beats and pushes the rest down, and only the
        // first three are saved. Example: 500, 300, 100 with 400 gives 500, 400, 300; a score
        // equal to a listed one is not inserted.
        if(listint[0]<zishen)
        {
            listint.Insert(0,zishen);
        }
        else if(listint[1]<zishen)
        {
            listint.Insert(1, zishen);
        }
        else if (listint[2]<zishen)
        {
            listint.Insert(2, zishen);
        }
        PlayerPrefs.SetString("paihangdiyi", ""+listint[0]);
        PlayerPrefs.SetString("paihangdier", ""+listint[1]);
        PlayerPrefs.SetString("paihangdisan", ""+listint[2]);


    }
}

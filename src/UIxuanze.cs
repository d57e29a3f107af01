/*
 * Runs the car-select screen. initCar gathers every object tagged Player, parks them to one side
 * and slides the first into view; buttons and horizontal swipes step curIndex, and changeCar
 * slides the old car out and the new one in with iTween while refilling the stat bars. Each frame
 * showsuo sets the lock and buy widgets from the unlock flags in PlayerPrefs, the coin label is
 * refreshed and touch input is read. guomaijiesuo spends coins to unlock a car, and xuchekaishiGo
 * saves the choice and its stats before loading the race scene.
 */
using UnityEngine;

public partial class UIxuanze : MonoBehaviour {
    public int xuanchezhi;   //选车的值为
    public GameObject pinyiche;
	public UIFilledSprite acc;
	public UIFilledSprite ctrl;
	public UIFilledSprite spd;
    public  UIFilledSprite xueliang;

    public UIButton[] uianxia = new UIButton[2];

    public UILabel[] laqian = new UILabel[2];

    public UIxuanze uixuanze;

    public AudioSource gamchanjin;

    public UILabel jinbishu;

    public UIButton[] fufoumaile = new UIButton[2];
    public UILabel priceLabel;

    /// <summary>
    /// Start point on the right (x 30) for a car entering from that side; initCar also parks every
    /// car here.
    /// </summary>
    private Vector3 normalPosition = new Vector3(30, -7.681274f, 38.69955f);

	/// <summary>
	/// Centre spot where the selected car rests; the off-screen spots are 30 units either side on
	/// x, for example -39.28 on the left.
	/// </summary>
	private Vector3 showPosition = new Vector3(-9.277785f,-7.681274f,38.69955f);
	private int curIndex;
	private Transform curSelect;
	private Transform[] cars;
	private Vector3 hidePosition;

    /// <summary>
    /// Stat tables indexed by curIndex, so they hold values for three cars; speed, acceleration and
    /// handling are shown out of 9 and life out of 3.
    /// </summary>
    private float[] spds = new float[]{ 2, 3, 4};
    private float[] accs = new float[]{ 2, 2, 5};
    private float[] ctrls = new float[]{ 2, 4, 5};
    private float[] lifes = new float[] { 1,2,3};

    public int xuancheshuxing;
   
   
    public UISprite suotu1;


    public int[] suohao = new int[3];

    public GameObject suotu;

    /// <summary>
    /// Set when touch 0 begins and cleared when it ends, is cancelled, or has produced one swipe,
    /// so a single drag changes at most one car.
    /// </summary>
    public bool teached = false;   //拖动与否
    public Vector2 oldLocal;

    void Start()
    {
        initCar();
        uixuanze = this;
    }
	void Update () {
        showsuo();
        shishijinbi();
        hudong();
    }


    #region 选车界面
    public void xuchekaishiGo()
    {
        
        gamchanjin.Stop();
      
        // The index is stored as text here, while xuanchezhi goes under a separate int key below.
        PlayerPrefs.SetString("xunhaoche",""+curIndex);
        shuxingpeizhi();  
        // Static field, so its value is still set after the scene load below.
        playerkongzhiqi.kaishibool = true;
        
        PlayerPrefs.SetInt("xuanche",xuanchezhi);
       
        Application.LoadLevel("scene1");
     


    }

    //返回主界面
    public void xuancheback()
    {
        Application.LoadLevel("Start");
    }

    //左选
    public void zuoxuan()
    {
        prevCar();
    }

    //右选
    public void youxuan()
    {
        nextCar();
    }
    
   

	//初始化车
	public void initCar()
    {
		// Car order is whatever FindGameObjectsWithTag returns; index 0 is the first car shown and
		// the one tied to chejiesuo1.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("Player");
		cars = new Transform[objs.Length];
		for(int i=0;i < objs.Length; i++)
        {
			cars[i] = objs[i].transform;
			cars[i].position = normalPosition;
		}

		curIndex = 0;
		// Cleared so changeCar skips the slide-out and just brings cars[0] in from the right; this
		// needs at least one Player-tagged object, since changeCar reads cars[0].
		curSelect = null;
		changeCar(true);
	}

	private void changeCar(bool fromRight)
    {
		if(curSelect != null)
        {
			//将当前角色移出场景
			Vector3 playerPosition;
			// fromRight means the new car enters from the right, so the old one leaves to the
			// left: from x -9.28 it goes to -39.28, and otherwise to 20.72.
			if(fromRight)
            {
				playerPosition = new Vector3(showPosition.x - 30 , showPosition.y , showPosition.z);
			}
            else
            {
				playerPosition = new Vector3(showPosition.x + 30 , showPosition.y , showPosition.z);
			}
			iTween.MoveTo(curSelect.gameObject, playerPosition , 1);
		}

		//将选中的角色显示出来
		curSelect = cars[curIndex];
		// A car entering from the right starts at normalPosition (x 30) and one entering from the
		// left starts at x -39.28; both then move to showPosition over one second.
		if(fromRight)
        {
			curSelect.position = normalPosition;
		}
        else
        {
			curSelect.position = new Vector3(showPosition.x - 30 , showPosition.y , showPosition.z);
		}
		iTween.MoveTo(curSelect.gameObject, showPosition , 1);

		panduanshuxing(curIndex);
    }



    //车切换按钮前后的设定
    private void nextCar()
    {
        // At the last car the call returns without any slide, so swiping past the end does
        // nothing; the Min below only keeps the bound.
        if( curIndex == cars.Length - 1)
        {
            return;
        }
		curIndex = Mathf.Min(curIndex + 1 , cars.Length-1);
        changeCar(true);

    }

    private void prevCar()
    {
        // At the first car nothing happens, so curIndex never goes below 0.
        if(curIndex == 0)
        {
            return;
        }
        curIndex = Mathf.Max(curIndex - 1, 0);
        changeCar(false);
    }

    public void panduanshuxing(int cheshuxing)
    {
        // Each fill is the stat over its maximum: for index 2, acceleration fills 5/9 (about 0.56)
        // and life fills 3/3.
        acc.setFillValue(accs[curIndex] / 9f);
        ctrl.setFillValue(ctrls[curIndex] / 9f);
        spd.setFillValue(spds[curIndex] / 9f);
        xueliang.setFillValue(lifes[curIndex] / 3f);
       
    }

    public void showsuo()
    {
        // Car 0 is never shown as locked: both branches hide the lock and price labels and show
        // the first button.
        if (PlayerPrefs.GetInt("chejiesuo1") == 1 && curIndex == 0)
        {
            suotu1.gameObject.SetActiveRecursively(false);  //锁失活
            laqian[0].gameObject.SetActiveRecursively(false);  //拉千失活
            laqian[1].gameObject.SetActiveRecursively(false);  //像素失活

            fufoumaile[0].gameObject.SetActiveRecursively(true);
            fufoumaile[1].gameObject.SetActiveRecursively(false);

        }
        else if (PlayerPrefs.GetInt("chejiesuo1") == 0 && curIndex == 0)
        {
            suotu1.gameObject.SetActiveRecursively(false);  //锁失活
            laqian[0].gameObject.SetActiveRecursively(false);  //拉千失活
            laqian[1].gameObject.SetActiveRecursively(false);  //像素失活

            fufoumaile[0].gameObject.SetActiveRecursively(true);
            fufoumaile[1].gameObject.SetActiveRecursively(false);
        }




        // For cars 1 and 2 an unset flag shows the lock, both price labels and the second button,
        // and a set flag gives the same view as car 0; an index above 2 matches no branch and
        // leaves the widgets as they were.
        if (PlayerPrefs.GetInt("chejiesuo2") == 0 && curIndex == 1)
        {
            fufoumaile[0].gameObject.SetActiveRecursively(false);
            fufoumaile[1].gameObject.SetActiveRecursively(true);

            suotu1.gameObject.SetActiveRecursively(true);
            laqian[0].gameObject.SetActiveRecursively(true);
            laqian[1].gameObject.SetActiveRecursively(true);
        }
        else if (PlayerPrefs.GetInt("chejiesuo2") == 1 && curIndex == 1)
        {
            fufoumaile[0].gameObject.SetActiveRecursively(true);
            fufoumaile[1].gameObject.SetActiveRecursively(false);

            suotu1.gameObject.SetActiveRecursively(false);  //锁失活
            laqian[0].gameObject.SetActiveRecursively(false);  //拉千失活
            laqian[1].gameObject.SetActiveRecursively(false);  //像素失活
        }
        if (PlayerPrefs.GetInt("chejiesuo3") == 0 && curIndex == 2)
        {
            fufoumaile[0].gameObject.SetActiveRecursively(false);
            fufoumaile[1].gameObject.SetActiveRecursively(true);

            suotu1.gameObject.SetActiveRecursively(true);
            laqian[0].gameObject.SetActiveRecursively(true);
            laqian[1].gameObject.SetActiveRecursively(true);
        }
        else if (PlayerPrefs.GetInt("chejiesuo3") == 1 && curIndex == 2)
        {
            fufoumaile[0].gameObject.SetActiveRecursively(true);
            fufoumaile[1].gameObject.SetActiveRecursively(false);

            suotu1.gameObject.SetActiveRecursively(false);
            laqian[0].gameObject.SetActiveRecursively(false);
            laqian[1].gameObject.SetActiveRecursively(false);
        }
    }


    public void shishijinbi()
    {
        // Read every frame, so a purchase in guomaijiesuo appears on the next frame.
        jinbishu.text = "" + PlayerPrefs.GetInt("jianbishu");

    }
    #region 设置车的属性
    public void guomaijiesuo()  //购买解锁
    {
 
        // Car 1 costs 30 coins and car 2 costs 20; with too few coins nothing changes, and car 0
        // has no purchase branch. For example, 45 coins spent on car 1 leave 15.
        if (curIndex == 1)  
        {
            if (PlayerPrefs.GetInt("jianbishu") >= 30)
            {
                PlayerPrefs.SetInt("jianbishu", PlayerPrefs.GetInt("jianbishu") - 30);
                PlayerPrefs.SetInt("chejiesuo2", 1);

            }
        }
        else if(curIndex == 2)
        {
            if (PlayerPrefs.GetInt("jianbishu") >= 20)
            {
                PlayerPrefs.SetInt("jianbishu", PlayerPrefs.GetInt("jianbishu") - 20);
                PlayerPrefs.SetInt("chejiesuo3", 1);
            }
        }


    }
    public void shuxingpeizhi()    //属性的配置
    {
       
        // Start speed, acceleration and life grow with the index: 150, 300 and 1 for car 0, 220,
        // 400 and 2 for car 1, and 330, 500 and 3 for car 2.
        if (curIndex == 0)
        {
            PlayerPrefs.SetFloat("cheqishisudu", 150);
            PlayerPrefs.SetFloat("chejiasu", 300);
            PlayerPrefs.SetInt("cheshengming",1);
        }
        else if (curIndex == 1)
        {
            PlayerPrefs.SetFloat("cheqishisudu", 220);
            PlayerPrefs.SetFloat("chejiasu", 400);
            PlayerPrefs.SetInt("cheshengming", 2);
        }
        else if (curIndex == 2)
        {
            PlayerPrefs.SetFloat("cheqishisudu", 330);
            PlayerPrefs.SetFloat("chejiasu", 500);
            PlayerPrefs.SetInt("cheshengming", 3);
        }
        
    }
    #endregion 设置车的属性
    #endregion 选车界面

    #region 选车滑动效果

    //手指拖动效果
    public void hudong()
    {
      
            // Only touch 0 is tracked, and its position is saved when it begins.
            if (Input.touchCount >= 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {

                    oldLocal.x = Input.GetTouch(0).position.x;
                    oldLocal.y = Input.GetTouch(0).position.y;

                    teached = true;
                  
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    teached = false;
                }

            }

            // A swipe counts once touch 0 has moved more than 100 pixels on x from its saved
            // start: rightward selects the previous car and leftward the next. For example, a
            // start at 300 and a current x of 420 give +120 and call prevCar.
            if (teached)
            {
                // The flag is cleared when the touch ends or is cancelled, so touch 0 is there.
                if (Input.GetTouch(0).position.x - oldLocal.x > 100)
                {
                    oldLocal.x = Input.GetTouch(0).position.x;
                    teached = false;
                    prevCar();      //左滑
                }
                else if (oldLocal.x - Input.GetTouch(0).position.x > 100)
                {
                    oldLocal.x = Input.GetTouch(0).position.x;
                    teached = false;
                    nextCar();          //右滑
                }
            }
        }


    #endregion
}

/*
 * Runs the car selection screen. It gathers every object tagged Player as a selectable car, slides
 * the chosen one into view with iTween, and shows its stat bars, price and lock state from
 * PlayerPrefs. Swipes and the next/previous handlers move curIndex and call changeCar, which
 * refreshes the display through showCarProperty. Buying takes the price from the stored coin count
 * and marks the car unlocked. Starting writes the chosen index and its per-car values to
 * PlayerPrefs, then loads the game scene.
 */
using UnityEngine;

public class UICarSelect : MonoBehaviour
{
    public UIFilledSprite acc;
    public UIFilledSprite ctrl;
    public UIFilledSprite spd;
    public UIFilledSprite life;
    public AudioSource gamchanjin;


    /// <summary>
    /// This is the off-screen start point to the right. It shares y and z with showPosition, so
    /// cars slide only along x.
    /// </summary>
    private Vector3 normalPosition = new Vector3(30f, -7.681274f, 38.69955f);

    private Vector3 showPosition = new Vector3(-9.277785f, -7.681274f, 38.69955f);


    /// <summary>
    /// These are parallel per-car tables indexed by curIndex, with three entries for indices 0 to
    /// 2. The stat arrays only feed the bars in showCarProperty.
    /// </summary>
    private int[] carPrices = new int[] { 0, 1250, 2500 };
    private float[] spds = new float[3] { 2f, 3f, 4f };
    private float[] accs = new float[3] { 2f, 2f, 5f };
    private float[] ctrls = new float[3] { 2f, 4f, 5f };
    private float[] lifes = new float[3] { 1f, 2f, 3f };


    public GameObject buyButton, playButton;
    public UILabel coinLabel,priceLabel;
    public GameObject lockSp;
    private int curIndex;
    private Transform curSelect;
    private Transform[] cars;
    private Vector3 hidePosition;
    private Vector2 oldLocal;
    /// <summary>
    /// Set when a touch begins and cleared when a swipe fires or the touch ends, so one touch
    /// changes the car at most once.
    /// </summary>
    bool teached;

    void Awake()
    {
        // Car 1 is marked unlocked on every load, so the first car never needs buying.
        PlayerPrefs.SetInt("chejiesuo" + 1, 1);//0表示未解锁，1表示已经解锁
    }

	// Use this for initialization
	void Start () {

        initCar();
	}

    public void onBackClick()
    {
        Application.LoadLevel("Start");
    }

    public void initCar()
    {
        // Each Player-tagged object becomes a car parked at normalPosition. curSelect is cleared
        // so changeCar has nothing to slide out on the first call.
        GameObject[] temps = GameObject.FindGameObjectsWithTag("Player");
        cars = new Transform[temps.Length];
        for (int i = 0; i < temps.Length; i++)
        {
            cars[i] = temps[i].transform;
            cars[i].position = normalPosition;
        }
        curIndex = 0;

        curSelect = null;
        changeCar(true);

    }
    private void changeCar(bool fromRight)
    {

       

        // The outgoing car slides 30 units past the display spot. It goes left when fromRight (x ≈
        // -39.28) and right otherwise (x ≈ 20.72).
        if (curSelect != null)
        {
            Vector3 hidePos;
            if (fromRight)
            {
                hidePos = new Vector3(showPosition.x - 30f, showPosition.y, showPosition.z);
            }
            else
            {
                hidePos = new Vector3(showPosition.x + 30f, showPosition.y, showPosition.z);
                
            }
            iTween.MoveTo(curSelect.gameObject, hidePos, 1f);
        }

        curSelect = cars[curIndex];

        // The incoming car enters from the side opposite the outgoing car's exit. It starts at x =
        // 30 when fromRight and at x ≈ -39.28 otherwise, then reaches the centre in one second.
        if (fromRight)
        {
            curSelect.position = normalPosition;
        }
        else
        {
            curSelect.position = new Vector3(showPosition.x - 30f, showPosition.y, showPosition.z);
        }

        iTween.MoveTo(curSelect.gameObject, showPosition, 1f);
        
        showCarProperty();

    }

    public void nextCar()
    {
        // Selection stops at the last car instead of wrapping.
        if (curIndex == cars.Length - 1)
        {
            return;
        }
        curIndex = Mathf.Min(curIndex + 1, cars.Length - 1);

        changeCar(true);
    }

    public void prevCar()
    {
        if (curIndex == 0)
        {
            return;
        }
        curIndex = Mathf.Max(curIndex - 1, 0);

        changeCar(false);
    }
	// Update is called once per frame
    void Update()
    {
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
        if (teached)
        {
            // A horizontal move of more than 100 pixels from the touch start counts as a swipe.
            // Dragging right shows the previous car and dragging left shows the next.
            if (Input.GetTouch(0).position.x - oldLocal.x > 100)
            {
                oldLocal.x = Input.GetTouch(0).position.x;
                teached = false;
                prevCar();
            }
            else if (oldLocal.x - Input.GetTouch(0).position.x > 100)
            {
                oldLocal.x = Input.GetTouch(0).position.x;
                teached = false;
                nextCar();
            }
        }

        if (playerPZ.isMute)
        {
            gamchanjin.volume = 0;
        }
        else
        {
            gamchanjin.volume = 1;
        }
    }

    public void onBuyClick()
    {
        if (checkCoins())
        {
            changeCar(true);
        }
    }

    /// <summary>
    /// Example: with 3000 coins and curIndex 1, 1250 is taken, leaving 1750, and unlock key 2 is
    /// set to 1. With too few coins nothing is written.
    /// </summary>
    bool checkCoins()
    {
        int coin = PlayerPrefs.GetInt("PlayerCoin");
        if (coin >= carPrices[curIndex])
        {
            coin = coin - carPrices[curIndex];
            PlayerPrefs.SetInt("chejiesuo" + (curIndex + 1), 1);//0表示未解锁，1表示已经解锁

            PlayerPrefs.SetInt("PlayerCoin", coin);

            return true;
        }
        return false;
    }

    public void xuchekaishiGo()
    {
        // Stored 1-based, matching the unlock key numbering.
        GameDataManager.selectCarIndex = (curIndex + 1);

        PlayerPrefs.SetString("xunhaoche", "" + (curIndex + 1));

// The per-car values are written before the scene load so the next scene can read them.
shuxingpeizhi();
        playerkongzhiqi.kaishibool = true;
        Application.LoadLevel("scene1");

    }

    public void shuxingpeizhi()
    {
        // Each known index writes its own four values. An index above 2 writes nothing and leaves
        // the earlier values in place.
        if (curIndex == 0)
        {

            PlayerPrefs.SetFloat("cheqishisudu", 150);
            PlayerPrefs.SetFloat("chejiasu", 300);
            PlayerPrefs.SetInt("cheshengming", 1);
            PlayerPrefs.SetInt("xueliang", 1);
        }
        else if (curIndex == 1)
        {
            PlayerPrefs.SetFloat("cheqishisudu", 180);
            PlayerPrefs.SetFloat("chejiasu", 400);
            PlayerPrefs.SetInt("cheshengming", 2);
            PlayerPrefs.SetInt("xueliang", 2);
        }
        else if (curIndex == 2)
        {
            PlayerPrefs.SetFloat("cheqishisudu", 210);
            PlayerPrefs.SetFloat("chejiasu", 500);
            PlayerPrefs.SetInt("cheshengming", 3);
            PlayerPrefs.SetInt("xueliang", 3);
        }

    }

    public void showCarProperty()
    { 
        // Acc, control and speed are scaled against 9, so an acceleration of 5 fills 5/9 ≈ 0.56.
        // Life is scaled against 3, so the third car's life bar is full.
        acc.setFillValue(accs[curIndex] / 9f);
        ctrl.setFillValue(ctrls[curIndex] / 9f);
        spd.setFillValue(spds[curIndex] / 9f);

        life.setFillValue(lifes[curIndex] / 3f);

        // An unlocked car hides the coin and price labels and the lock sprite and shows play. A
        // locked car shows buy instead.
        bool isUnlocked = PlayerPrefs.GetInt("chejiesuo" + (curIndex + 1), 0) == 1;
        coinLabel.text = isUnlocked ? "" : "" + PlayerPrefs.GetInt("PlayerCoin");
        priceLabel.text = isUnlocked ? "" : "" + carPrices[curIndex];
        lockSp.SetActiveRecursively(isUnlocked == false);
        buyButton.SetActiveRecursively(!isUnlocked);
        playButton.SetActiveRecursively(isUnlocked);
    }

    public void GetFreeCoin()
    {

    }
}

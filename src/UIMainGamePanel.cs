/*
 * Updates the in-game HUD each frame. It advances the run timer unless the player script reports a
 * pause, shows the energy count, distance score and speed read from other scripts, and writes time
 * and score back to the player script. resetGame is a coroutine that plays the four-step ready
 * countdown behind a mask, and showCoinTips spawns a floating reward label.
 */
using UnityEngine;
using System.Collections;

// Controls the Main Game UI panel which is shown during the game.
public class UIMainGamePanel : MonoBehaviour 
{
	public UIFilledSprite n2oFilled;
	float n2oCount;
	public UILabel jifen;
	public UILabel youxishijian;
	public UILabel chesudu; 
	
    public float kaishiyunxing = 0;
    public int kaishiyunxingint = 0;
    public int jifenint;
	public static UIMainGamePanel instance; 
    public GameObject playk;
	public GameObject[] readyAnis;
	public GameObject maskSp;
	public GameObject addCoinTip;
	public UISprite energyNum;
	public UISprite energyMax;
	public UILabel energyTip;
	public bool timetingfu;
     
    public void showCoinTips(int type)
    {
    
		GameObject go = Instantiate(addCoinTip) as GameObject;
		// Type 1 means a score bonus. Any other value is shown as coins, so 50 becomes "$+50".
		go.GetComponent<UILabel>().text = (type == 1) ? "Score+100" : "$+" + type;
    
		go.transform.parent = gameObject.transform;
    
		go.transform.localPosition = new Vector3(0f, -30f, 0f);
    
		go.transform.localScale = new Vector3(40f, 40f, 1f);
    
    }
	void Awake()
	{
		instance = this;
	}
	void OnEnable()
	{
		// Hides any countdown step left active when the panel is enabled again.
		foreach(GameObject go in readyAnis)
		{
			if(go.active)
			{
				go.active =  false;
			}
		}
	}

	// UI initial setup on game start
	void Start()
	{
		playk = GameObject.Find("player");
 
	}

	void Update()

	{
        timetingfu = playerPZ.PlayerPZ.timetingfu1;
		kaishiyunxingtime();
		nenglicao();
		showyouxideshijianyujifen();
        changjingjifen();
        chesudua();
        timeshijian1();

		if(!playerPZ.isFirstPlay)
		{
			energyTip.text = "";
		}
	}

	/// <summary>
	/// Needs at least four entries in readyAnis. Each step shows for one second, so the countdown
	/// lasts four seconds, and WaitForSeconds stalls while Time.timeScale is 0.
	/// </summary>
	public IEnumerator resetGame()
	{
		foreach(GameObject go in readyAnis)
		{
			if(go.active)
			{
				go.active = false;

			}
		}
		maskSp.active = true;
		readyAnis[0].active = true;
		yield return new WaitForSeconds(1f);
		readyAnis[0].active = false;
		readyAnis[1].active = true;
		yield return new WaitForSeconds(1f);
		readyAnis[1].active = false;
		readyAnis[2].active = true;
		yield return new WaitForSeconds(1f);
		readyAnis[2].active = false;
		readyAnis[3].active = true;
		yield return new WaitForSeconds(1f);
		readyAnis[3].active = false;
		maskSp.active = false;
		if(playerPZ.isFirstPlay)
		{
			energyTip.text = "Touch To Speed Up >>";
		}
	}

	public void nenglicao()
	{
		// The value is capped at 5. For example, 3 picks sprite "count3" and fills the bar to 0.6,
		// while 5 or more shows the max sprite instead.
		n2oCount = Mathf.Min(5,playerPZ.PlayerPZ.xulizhi);
		if(n2oCount == 5)
		{
			energyMax.alpha = 1;
			energyNum.alpha = 0;
		}
		else
		{
			energyMax.alpha = 0;
			energyNum.alpha = 1;
			energyNum.spriteName = "count"+n2oCount.ToString(); 
		}
		n2oFilled.setFillValue(n2oCount / 5f); 
	}
  

    public void showyouxideshijianyujifen()
    {
        youxishijian.text = "" + kaishiyunxingint;
        jifen.text = "" + jifenint;
    }

    public void kaishiyunxingtime()
    {
        if (timetingfu != true)
        {
            // Elapsed time stops growing while timetingfu is set, but it is still floored and
            // reported.
            kaishiyunxing += Time.deltaTime;
            kaishiyunxingint = Mathf.FloorToInt(kaishiyunxing);
           

        }
        else
        {
            kaishiyunxingint = Mathf.FloorToInt(kaishiyunxing);

        }
        // Example: 12.7 seconds and a colliderScore of 5 give a playTime of 17.
        playerPZ.PlayerPZ.playTime = kaishiyunxingint + playerPZ.PlayerPZ.colliderScore;
    }


    public void changjingjifen()
    {

        // Score is the player's forward distance, so z = 253.9 gives 253. playk is looked up by
        // name in Start.
        jifenint = Mathf.FloorToInt(playk.transform.position.z);
        playerPZ.PlayerPZ.playScore = jifenint;
    }

    public void chesudua()
    {
       chesudu.text = "" + Move.self.getPlayerSpeed();
    }

    public void timeshijian1()
    {
        
    }
}

/*
 * Drives the in-game panels. Handlers toggle the pause, score and game-over panels, and Update
 * applies the pause flag to Time.timeScale every frame, refreshes the result labels from
 * PlayerPrefs and swaps the mute buttons. A static instance set in Awake lets other scripts reach
 * it. The score panel records in zantingscorebool whether pause or game over opened it, so the
 * back handler can return there. The restart, car reselect and main-menu handlers reset shared
 * state before reloading or leaving.
 */
using UnityEngine;

public class UIGameSceneManager : MonoBehaviour
{
	public static UIGameSceneManager instance;
 
	// UI elements to be enabled/disabled across various states of the game.

	public GameObject mainGamePanel;
	public GameObject pausePanel;
	public GameObject scorePanel;
	public GameObject gameOverPanel;
	/// <summary>
	/// While this is true, Update holds Time.timeScale at 0. Clearing it resumes time on the next
	/// frame.
	/// </summary>
	public bool zantingbool;
    public AudioSource[] jinqiaui = new AudioSource[3];
    /// <summary>
    /// 0 means no score panel is open, 1 means it was opened from pause, and 2 means it was opened
    /// from game over.
    /// </summary>
    public int zantingscorebool;
    public UIButton[] jinyin = new UIButton[2]; 
    public UILabel[] overhoushuxing = new UILabel[5];
    
	void Awake() { instance = this; }

	// Use this for initialization
	void Start()
	{
		showMainGamePanel();
	}
    public void showMainGamePanel()
    {
        mainGamePanel.active = true;
    }
	public void onAdsClick()
	{
	}

	public void onRateClick()
	{
		Adunion4Unity.Instance.linkTo("gamescore");
	}

	public void onMoreClick()
	{
		Adunion4Unity.Instance.linkTo("moregame");
	}
	// shows the pause panel with options to resume and go back
	// to the main menu which would lead to scene switch.
	// also controls the time scale to simulate pausing.
	public void showPausePanel()
	{
        Adunion4Unity.Instance.showInterstitialAd("gamepause"); 
        playerPZ.PlayerPZ.gamePause();
        // The player script is paused even when overUIzhuangtai keeps the pause panel hidden.
        if (playerPZ.PlayerPZ.overUIzhuangtai == false)
        {
            zantingbool = true;
            pausePanel.SetActiveRecursively(true);
            scorePanel.SetActiveRecursively(false);
            gameOverPanel.SetActiveRecursively(false);
        }
	}

	// shows the score panel  
	public void showScorePanel()
	{
		Adunion4Unity.Instance.linkTo("gamescore"); 
		pausePanel.SetActiveRecursively(false);
		scorePanel.SetActiveRecursively(true); 
		gameOverPanel.SetActiveRecursively(false);
	}


	public void showGameOverPanel()
	{
		pausePanel.SetActiveRecursively(false);
		scorePanel.SetActiveRecursively(false);
		gameOverPanel.SetActiveRecursively(true);
	}	
	// hides all game over panels (during game play only)
	public void hideGameOverPanel()
	{
		pausePanel.SetActiveRecursively(false);
		scorePanel.SetActiveRecursively(false);
		gameOverPanel.SetActiveRecursively(false);
  
	}

    void Update()
    {
        // Time scale is reapplied every frame, so a direct timeScale change elsewhere lasts only
        // until the next Update.
        if (zantingbool)
        { 
            Time.timeScale = 0; 
        }
        else
        {
            Time.timeScale = 1; 
        } 
        showOverhoushuxing(); 
        // Button 0 shows when sound is on and button 1 when muted. The checks let either slot be
        // left empty.
        if (playerPZ.isMute)
        {
            {
                if (jinyin[0]) jinyin[0].gameObject.SetActiveRecursively(false);
                if (jinyin[1]) jinyin[1].gameObject.SetActiveRecursively(true);
            }
        }
        else
        {
            {
                if (jinyin[0]) jinyin[0].gameObject.SetActiveRecursively(true);
                if (jinyin[1]) jinyin[1].gameObject.SetActiveRecursively(false);
            }
        }
    }

    public void zantingkaiqi()
    {
        playerPZ.PlayerPZ.gameResume();
        zantingbool = false;
        pausePanel.SetActiveRecursively(false);
        scorePanel.SetActiveRecursively(false);
        gameOverPanel.SetActiveRecursively(false);
        
    }

    public void zantingscore()
    {
        zantingscorebool = 1;
        showScorePanel();
    }

    public void overscorebool()
    {
        zantingscorebool = 2;
        showScorePanel();
    }

    public void panghangbangback()
    {
        if (zantingscorebool == 1)
        {
            zantingscorebool = 0;
            showPausePanel();
              
            
        }
        else if (zantingscorebool == 2)
        {
            Adunion4Unity.Instance.showInterstitialAd("gamestart");
            zantingscorebool = 0;
            showGameOverPanel();

            
        }
    }
    public void chongzhi()
    {
        zantingbool = false;
        // Restart zeroes the run timer on the main panel and resets both player scripts before
        // hiding any open panels.
        UIMainGamePanel.instance.kaishiyunxing = 0;
        playerPZ.PlayerPZ.chongzhir();
        playerkongzhiqi.Playerkongzhiqi.ResetPlayer();

        if (pausePanel.active == true)
        {
            pausePanel.SetActiveRecursively(false);
        }
        if (scorePanel.active == true)
        {
            scorePanel.SetActiveRecursively(false);
        }
        if (gameOverPanel.active == true)
        {
            gameOverPanel.SetActiveRecursively(false);
        }
    }

    public void chongxuanche()
    {
        playerkongzhiqi.kaishibool = true;
        Move.kaidaiding = false;
        // Time.timeScale persists across scene loads, so it is restored before leaving.
        Time.timeScale = 1;
        Application.LoadLevel("xuanzeScene");
    }

    /// <summary>
    /// Called from Update, so the labels follow whatever was last saved under these keys.
    /// </summary>
    public void showOverhoushuxing()
    {
        overhoushuxing[0].text = PlayerPrefs.GetString("zishen");
        overhoushuxing[1].text = PlayerPrefs.GetString("paihangdiyi");
        overhoushuxing[2].text = "" + PlayerPrefs.GetInt("julishuzi");
        overhoushuxing[3].text = "" + PlayerPrefs.GetInt("shijian1");
        overhoushuxing[4].text = "" + PlayerPrefs.GetInt("jianbishu1");
    }

    public void fanhuizhujiemian()
    {
        zantingbool = false;
        Application.LoadLevel("Start");
    }

    public void qijinyin()
    {
        // Only the flags change here; the visible mute buttons switch on the next Update.
        playerPZ.isMute = true;
        NGUITools.soundVolume = 0;
         
        
    }
    public void guanjinyin()
    {
        playerPZ.isMute = false;
        NGUITools.soundVolume = 1;
         
        
    }
    public void GetFreeCoin()
    { 

    }
}

/*
 * Drives the start menu. Update keeps the scene music volume in step with the static mute flag,
 * and public handlers wired to buttons load the car-select scene, slide two menu panels in and out
 * with their TweenPosition components, and open rating and more-games links through the ad SDK.
 * Exit runs through onQuitClick, which shows an interstitial and then hands off to the payment
 * SDK. The exit confirm box opens with showExitConfirm and closes with closeConfirm, whose tween
 * calls back onfinished to deactivate it after sliding out.
 */
using UnityEngine;


public class UIkaishijimian : MonoBehaviour {

    public AudioSource changjing;   //声音组件

    public GameObject exitConfirm;

    public bool uipaihang1 = false;
    public bool uipaihang2 = false;

    public UIButton[] anjian = new UIButton[4];

    public UIPanel[] panel = new UIPanel[2];
  
	// Use this for initialization
	void Awake () {
        
	}
	
    void Start()
    {


    }
	/// <summary>
	/// Polled every frame, so a mute change made elsewhere takes effect on the next frame.
	/// </summary>
	void Update () {

        //判断静音与否
        if (playerPZ.isMute)
        {
            changjing.volume = 0;
        }

        else
        {
            changjing.volume = 1;
        }

	
	}

    public void uiplay() //开始游戏
    {

        changjing.Stop();
        Application.LoadLevel("xuanzeScene");
    }
    public void uituichu()
    {
        onQuitClick();
    }

    public void uipaihang()
    {
        
        panel[0].gameObject.GetComponent<TweenPosition>().enabled = true;
        // Play(true) runs each tween forward and anxiapahang runs it backward with Play(false), so
        // the pair moves both panels between the same two positions.
        panel[0].gameObject.GetComponent<TweenPosition>().Play(true);

        
        panel[1].gameObject.GetComponent<TweenPosition>().enabled = true;
        panel[1].gameObject.GetComponent<TweenPosition>().Play(true);
     

    }
    //菜单界面中点击了“<”之后顶端菜单上移
    public void anxiapahang()
    {
         panel[0].gameObject.GetComponent<TweenPosition>().enabled = true;
         panel[0].gameObject.GetComponent<TweenPosition>().Play(false);

         panel[1].gameObject.GetComponent<TweenPosition>().enabled = true;
         panel[1].gameObject.GetComponent<TweenPosition>().Play(false);
        
    }
   
     public void onRateClick() 
    {
     
        Adunion4Unity.Instance.linkTo("gamescore");
    }

    public void onAdsClick()
    {
    }

    public void onMoreClick()
    {

        
        Adunion4Unity.Instance.linkTo("moregame");
    }

    void onQuitClick()
    {
       
        Adunion4Unity.Instance.showInterstitialAd("gameexit");

        PaymentSDK.getInstance.exitGame();
        
    }

    public void closeConfirm()
    {
        exitConfirm.GetComponent<TweenPosition>().enabled = true;
        exitConfirm.GetComponent<TweenPosition>().Play(false);
        // Assigned after Play so onfinished deactivates the box once it has slid out;
        // showExitConfirm sets this back to null so opening the box does not hide it again.
        exitConfirm.GetComponent<TweenPosition>().callWhenFinished = "onfinished";
    }
    public void onfinished()
    {
        exitConfirm.SetActiveRecursively(false);
    }

    void showExitConfirm()
    {

        // The box is activated before its tween plays, since the tween needs an active object to
        // run.
        exitConfirm.SetActiveRecursively(true);
        exitConfirm.GetComponent<TweenPosition>().enabled = true;
        exitConfirm.GetComponent<TweenPosition>().Play(true);
        exitConfirm.GetComponent<TweenPosition>().callWhenFinished = null;
    }

    public void sureExit() 
    {
        Debug.Log("quitGame");
        Application.Quit();
    }
}

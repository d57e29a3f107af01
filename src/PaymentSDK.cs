/*
 * A single lazily created instance forwards each call to static methods of one Java class through
 * Unity's Android bridge. initPaymentSDK has to run first, because mJavaClass is null until it
 * creates the wrapper. Most methods fetch UnityPlayer's current activity and pass it as the first
 * Java argument, and using blocks dispose both bridge objects after each call. getResult,
 * haveMoreGame, isMusic and setHandleName pass no activity.
 */
using UnityEngine;

public class PaymentSDK
{

    private AndroidJavaClass mJavaClass;
    /// <summary>
    /// Created on first read of getInstance and reused by every later read.
    /// </summary>
    private static PaymentSDK mInstance = null;
    private PaymentSDK() { }

    public static PaymentSDK getInstance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new PaymentSDK();
                
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Makes init run once: a second call only logs and returns, so onCreate is not called again
    /// and the first wrapper is kept.
    /// </summary>
    private bool isCreated;

    public void initPaymentSDK()
    {
        if (isCreated)
        {
            Debug.Log("already created");
            return;
        }
        else
        {
            // The flag is set before the Java class is created, so if that creation throws, later
            // init calls still return early.
            isCreated = true;
        }
        
        // Every other method in this class calls through this wrapper.
        mJavaClass = new AndroidJavaClass("com.aldenia.PaymentSdkV2.PaymentJoy");
        using (var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var activityObj = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                mJavaClass.CallStatic("onCreate", activityObj);

            }
        }
    }

    /// <summary>
    /// 请求指定计费点
    /// </summary>
    /// <param name="chargeIndex">Charge index.</param>
    public void doCharge(int chargeIndex)
    {
        // The activity is looked up again on every call and is never cached.
        using (var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var activityObj = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                // The charge point index is passed as a plain int after the activity.
                mJavaClass.CallStatic("doCharge", activityObj, chargeIndex);// activityObj chargeIndex(计费点)

            }
        }
    }

    /// <summary>
    /// 获取支付结果
    /// </summary>
    /// <returns>The result.</returns>
    /// <param name="chargeIndex">Charge index.</param>
    public int getResult(int chargeIndex)
    {
        // The Java side gets the charge index only, with no activity, and its integer is returned
        // unchanged.
        return mJavaClass.CallStatic<int>("getResult", chargeIndex);  
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void exitGame()
    {
        using (var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var activityObj = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                mJavaClass.CallStatic("exitGame", activityObj);

            }
        }
    }

    public bool haveMoreGame()
    {

        // No activity is passed here.
        return mJavaClass.CallStatic<bool>("haveMoreGame");
    }



    public bool haveGift()
    {
        using (var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var activityObj = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                // Returning from inside both using blocks still disposes the activity and
                // UnityPlayer wrappers.
                return mJavaClass.CallStatic<bool>("haveGift", activityObj);

            }
        }
    }

    /// <summary>
    /// 暂停
    /// </summary>
    public void pause()
    {
        using (var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var activityObj = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                mJavaClass.CallStatic("pause", activityObj);

            }
        }
    }

    /// <summary>
    /// 更多游戏
    /// </summary>
    public void startMoreGame()
    {
        using (var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var activityObj = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                mJavaClass.CallStatic("startMoreGame", activityObj);

            }
        }
    }
   	
	public bool isMusic(){
		// The Java method name is "isMusicon", which differs from the C# name.
		return mJavaClass.CallStatic<bool>("isMusicon");
	}
	
	public void setHandleName(string name){
		// Uses mJavaClass, so this must be called after initPaymentSDK, as the demo's Awake does.
		mJavaClass.CallStatic("setHandleName", name);
	}

    public void startShare(string title,string content,string imgPath) {
        using (var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var activityObj = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                // Title, content and image path are passed after the activity, and the fifth
                // argument is always null.
                mJavaClass.CallStatic("startShare", activityObj,title,content,imgPath,null);

            }
        }
    }
    /// <summary>
	/// 兑换码兑换计费点
	/// </summary>
	/// <param name="chargeIndex">计费点ID</param>
    public void startExchangeGift(int chargeIndex)
    {
        using (var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var activityObj = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                // The charge index is passed after the activity, in the same way as doCharge.
                mJavaClass.CallStatic("startExchangeGift", activityObj, chargeIndex);

            }
        }
    }
	/// <summary>
	/// 免费领取按钮
	/// </summary>
	/// <param name="chargeIndex">Charge index.</param>
    public void startGetFreeKey(int chargeIndex)
    {
        using (var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var activityObj = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                // The charge index is passed after the activity, in the same way as doCharge.
                mJavaClass.CallStatic("startGetFreeKey", activityObj, chargeIndex);

            }
        }
    }
}

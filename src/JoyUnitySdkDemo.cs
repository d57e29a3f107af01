/*
 * Runs the payment and ad SDKs for a single Unity scene object. Awake initializes the payment
 * bridge, registers a handler name and shows an interstitial ad. Start shows a banner ad. Update
 * tears down ads and quits on Escape or Home. handleResult formats a comma-separated payment
 * result string.
 */
using System;
using UnityEngine;

public class JoyUnitySdkDemo : MonoBehaviour
{
    private bool isMusic = true;
    private string resultStr = string.Empty;
    void Awake()
    {
        // initPaymentSDK must run before setHandleName, because the handle call goes through the
        // Java class wrapper that only init creates.
        PaymentSDK.getInstance.initPaymentSDK();
        PaymentSDK.getInstance.setHandleName("Main Camera");
        Adunion4Unity.Instance.showInterstitialAd("gamestart");

    }
    void Start()
    {
        Adunion4Unity.Instance.showBannerAd(7);
    }
    void Pause()
    {
        PaymentSDK.getInstance.pause();
    }
    public void ShowAD()
    {
        Adunion4Unity.Instance.showInterstitialAd("gamestart");
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home))
        {
            Adunion4Unity.Instance.destroy();
            Application.Quit();
        }
    }

    void OnGUI()
    {
    }

    public void handleResult(string result)
    {
        Debug.Log(result);
        // Expects at least three comma-separated fields; for example, "1,3,1" yields "
        // resultCode:1  charge_index:3  result:1".
        string[] results = result.Split(',');
        resultStr = "  resultCode:" + results[0] + "  charge_index:" + results[1] + "  result:" + results[2];
    }
}

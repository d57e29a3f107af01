/*
 * Checks the race scene and the SDK hooks through Play. The scenery facts read texture offsets,
 * spins, blinking and followers. Other facts check the shield and the twenty-second invincibility,
 * the flying coin images, and the frame rate in the debug label. The rest check the payment and ad
 * lines printed through Play.Said, the effect detach forwarding speed changes, and the UI camera's
 * viewport.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OtherTests
{
    /// <summary>
    /// Reads the scroll of the object's main texture, whose y part the facts compare against
    /// elapsed time.
    /// </summary>
    static Vector2 Offset(string name) { return Play.Find(name).GetComponent<MeshRenderer>().material.GetTextureOffset("_MainTex"); }

    [Fact]
    public void SceneryScrollsFollowsSpinsAndBlinks()
    {
        GameObject player = Play.Race(1, false);
        Play.Wait(0.5f);
        // At 0.5 s road3 has scrolled −1, about −2 a second, and the screen −1.75. daobiao is
        // still at 0 and reads 1/70 by 1 s.
        Assert.Equal(-1, Offset("road3").y, 1);
        Assert.Equal(-1.75f, Offset("screen").y, 1);
        Assert.Equal(0, Offset("daobiao").y);
        Play.Wait(0.5f);
        Assert.Equal(1 / 70f, Offset("daobiao").y, 4);
        Assert.InRange(Play.Find("deng").GetComponent<dixing2deng>().dengshanshijian, 0, 1);
        Assert.NotEqual(0, Play.Find("yinshen").transform.rotation.z);
        Assert.NotEqual(0, Play.Find("jinbi").transform.rotation.y);
        Animation lights = Play.Find("lights").GetComponent<Animation>();
        Assert.False(lights.IsPlaying("dengguang"));

        // By 4.5 s in all, the lights' dengguang clip is playing at speed 2 and set to loop.
        Play.Wait(3.5f);
        Assert.True(lights.IsPlaying("dengguang") && lights["dengguang"].speed == 2);
        Assert.Equal(WrapMode.Loop, Play.Find("lights").GetComponent<didengdonghua>().dengdonghua.wrapMode);
        // bg stays 460 ahead of the player in z, and shadow 10 ahead.
        Assert.Equal(player.transform.position.z + 460, Play.Find("bg").transform.position.z, 1);
        Assert.Equal(player.transform.position.z + 10, Play.Find("shadow").transform.position.z, 1);
    }

    [Fact]
    public void ShieldShowsOnlyWhileInvincibleAndTheLongInvincibilityEndsAfterTwentySeconds()
    {
        Play.Race(1, false);
        MeshRenderer shield = Play.Find("shield").GetComponent<MeshRenderer>();
        // The shield renderer follows the static wudi flag within one 0.05 s wait.
        wudiPZ.wudi = true;
        Play.Wait(0.05f);
        Assert.True(shield.enabled);
        wudiPZ.wudi = false;
        Play.Wait(0.05f);
        Assert.False(shield.enabled);

        // zishenshijian is reset so the long invincibility counts from now. It is still on at 19.9
        // s and off by 20.1 s.
        wudiPZ.zishenshijian = 0;
        wudiPZ.direwudi = true;
        Play.Wait(19.9f);
        Assert.True(wudiPZ.direwudi);
        Play.Wait(0.2f);
        Assert.False(wudiPZ.direwudi);
    }

    [Fact]
    public void FlyingCoinImagesAreMadeEachFrameFadeInFlyToTheTargetAndGo()
    {
        Play.Race(1, false);
        // The debug label reads 40.00 frames a second, so 0.025 s is one frame, and that first
        // frame leaves exactly one coin image.
        Play.Wait(0.025f);
        GUITexture first = Host.Live().Single(g => g.name == "jinGUI(Clone)").GetComponent<GUITexture>();
        Play.Wait(0.1f);
        // Four more frames make five images, one per frame, and by then the first has faded in to
        // alpha 0.2.
        Assert.Equal(5, Host.Live().Count(g => g.name == "jinGUI(Clone)"));
        Assert.Equal(0.2f, first.color.a, 3);
        Assert.True(first.pixelInset.x < 0 && first.pixelInset.y > 0 && first.pixelInset.width > 20);
        Play.Wait(1);
        Assert.True(first.pixelInset.width <= 30.5f && first.pixelInset.height <= 30.5f, first.pixelInset.width + " wide");
        Play.Wait(2);
        // The implicit bool is false once the first image is destroyed. New images keep coming, so
        // 60 to 110 are alive at once.
        Assert.False(first);
        Assert.InRange(Host.Live().Count(g => g.name == "jinGUI(Clone)"), 60, 110);
    }

    [Fact]
    public void ConsoleWritesTheFrameRateToTheDebugLabel()
    {
        Play.Race(1, false);
        Play.Wait(0.55f);
        Assert.Equal("40.00", Play.Find("Debug").GetComponent<GUIText>().text);
    }

    [Fact]
    public void PaymentSdkAnswersUnpaidThroughTheBillingStandIn()
    {
        Play.Fresh();
        // The charge prints "2,3,not paid" and counts no error. Code 3 then reads as failed, while
        // an unknown code such as 99 gives no result.
        Assert.Contains("[log] already created", Play.Said(() => PaymentSDK.getInstance.initPaymentSDK()));
        string said = Play.Said(() => PaymentSDK.getInstance.doCharge(3));
        Assert.Contains("[log] 2,3,not paid", said);
        Assert.Equal(0, Host.errors);
        Assert.Equal(PaymentResultCode.PAYMENT_FAILED, PaymentSDK.getInstance.getResult(3));
        Assert.Equal(PaymentResultCode.PAYMENT_NORESULT, PaymentSDK.getInstance.getResult(99));
        Assert.False(PaymentSDK.getInstance.haveGift() || PaymentSDK.getInstance.haveMoreGame());
        said = Play.Said(() =>
        {
            PaymentSDK.getInstance.pause();
            PaymentSDK.getInstance.startMoreGame();
            PaymentSDK.getInstance.setHandleName("Main Camera");
            PaymentSDK.getInstance.startShare("title", "text", "img.png");
            PaymentSDK.getInstance.startExchangeGift(3);
            PaymentSDK.getInstance.startGetFreeKey(3);
        });
        // Each call prints one payment line, in call order, and gift exchange and free key are
        // refused. Coins stay at 0.
        Assert.Equal(new[] { "pause", "more games", "share title", "exchange gift 3: refused", "free key 3: refused" },
            said.Split('\n', System.StringSplitOptions.RemoveEmptyEntries).Select(l => l.Replace("[payment] ", "")));
        Assert.True(PaymentSDK.getInstance.isMusic());
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerCoin"));
        PaymentSDK.getInstance.exitGame();
        Assert.True(Host.quit);
    }

    [Fact]
    public void SdkDemoShowsTheStartAdAndBannerAndEscapeClosesTheAdsAndQuits()
    {
        // Fresh runs inside Said so that the start interstitial and banner lines printed in the
        // first frame are captured.
        string said = Play.Said(() => { Play.Fresh(); Play.Wait(0.05f); });
        Assert.Contains("[ad] interstitial gamestart", said);
        Assert.Contains("[ad] banner 7", said);
        // Escape is held for one frame, then released. That closes the ads and quits.
        said = Play.Said(() => { Input.SetKey("escape", true); Play.Wait(0.025f); Input.SetKey("escape", false); });
        Assert.Contains("[ad] destroyed", said);
        Assert.True(Host.quit);
    }

    /// <summary>
    /// Records the speed only when bRuntime is true and −1 otherwise. A rate still at 0 therefore
    /// shows the call never arrived.
    /// </summary>
    class Effect : NcEffectBehaviour
    {
        public float rate;

        public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime) { rate = bRuntime ? fSpeedRate : -1; }
    }

    [Fact]
    public void DetachedEffectForwardsRuntimeSpeedChangesToItsLinkedObject()
    {
        Play.Race(1, false);
        GameObject link = Play.Find("texiao");
        Effect below = new GameObject("spark").AddComponent<Effect>();
        // The spark sits under texiao, so the detach object linked to texiao finds it below.
        below.transform.parent = link.transform;
        NcDetachObject.Create(Play.Find("che"), link);
        NcDetachObject detach = Play.Find("che").GetComponent<NcDetachObject>();
        Assert.Same(link, detach.m_LinkGameObject);
        detach.OnUpdateEffectSpeed(0.5f, false);
        // The non-runtime change leaves rate at 0, not −1, so it was not forwarded. The runtime
        // change reaches the spark with 2.
        Assert.Equal(0, below.rate);
        detach.OnUpdateEffectSpeed(2, true);
        Assert.Equal(2, below.rate);
    }

    [Fact]
    public void ViewportCameraFollowsItsMarkersAndTheBackgroundFillsTheScreen()
    {
        Play.Fresh();
        Play.Wait(0.05f);
        Camera cam = Play.Find("UICamera").GetComponent<Camera>();
        // On the 800 by 480 screen the viewport starts at 0.2, 0.25 and spans 0.6 by 0.5 of it,
        // that is 480 by 240 pixels. The backdrop is scaled to the full screen.
        Assert.True(cam.rect == new Rect(160 / 800f, 120 / 480f, 480 / 800f, 240 / 480f));
        Assert.Equal(0.5f, cam.orthographicSize, 4);
        Assert.Equal(new Vector3(800, 480, 1), Play.Find("bg").transform.localScale);
    }
}

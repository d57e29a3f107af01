/*
 * Checks the start menu through Play: the scores and car unlocks saved on a first run, the play
 * button, and the leaderboard and exit panels sliding. It also checks the ad and payment lines the
 * buttons print, which Play.Said captures, the music volume following playerPZ.isMute, and the
 * backdrop car and roads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstRunSavesZeroScoresAndUnlocksTheFirstCarOnly()
    {
        Play.Fresh();
        Play.Wait(0.1f);
        Assert.Equal("0 0 0", Play.TopThree());
        Assert.Equal(new[] { 1, 0, 0 }, new[] { PlayerPrefs.GetInt("chejiesuo1"), PlayerPrefs.GetInt("chejiesuo2"), PlayerPrefs.GetInt("chejiesuo3") });

        // Values set before the Start scene reloads are still there after it. So the first-run
        // defaults are written only where nothing is saved.
        PlayerPrefs.SetString("paihangdiyi", "900");
        PlayerPrefs.SetInt("chejiesuo2", 1);
        Play.Load("Start");
        Play.Wait(0.1f);
        Assert.Equal("900", PlayerPrefs.GetString("paihangdiyi"));
        Assert.Equal(1, PlayerPrefs.GetInt("chejiesuo2"));
    }

    [Fact]
    public void PlayOpensTheCarSelect()
    {
        Play.Fresh();
        Play.Tap("Menu", "uiplay");
        Assert.Equal("xuanzeScene", Host.level);
        Assert.NotNull(Play.Find("CarSelect"));
    }

    [Fact]
    public void LeaderboardSlidesInWithTheTopThreeAndOwnScoreThenOut()
    {
        Play.Fresh();
        Play.SetTopThree("500", "300", "100");
        PlayerPrefs.SetString("zishen", "300");
        Play.Tap("Menu", "uipaihang");
        // After 0.6 s both leaderboard halves have slid to the origin. After closing, paihang0
        // rests at y 300 and paihang1 at y −300.
        Play.Wait(0.6f);
        Assert.Equal(new Vector3(0, 0, 0), Play.Find("paihang0").transform.localPosition);
        Assert.Equal(new Vector3(0, 0, 0), Play.Find("paihang1").transform.localPosition);
        Assert.Equal("500 300 100 300", string.Join(" ", new[] { "diyi", "dier", "disan", "zishen" }.Select(n => Play.Find(n).GetComponent<UILabel>().text)));

        Play.Tap("Menu", "anxiapahang");
        Play.Wait(0.6f);
        Assert.Equal(new Vector3(0, 300, 0), Play.Find("paihang0").transform.localPosition);
        Assert.Equal(new Vector3(0, -300, 0), Play.Find("paihang1").transform.localPosition);
    }

    [Fact]
    public void RateAndMoreGamesGoThroughTheAdService()
    {
        Play.Fresh();
        Assert.Contains("[ad] link gamescore", Play.Said(() => Play.Tap("Menu", "onRateClick")));
        Assert.Contains("[ad] link moregame", Play.Said(() => Play.Tap("Menu", "onMoreClick")));
    }

    [Fact]
    public void ExitShowsTheExitAdAndQuitsThroughThePaymentSdk()
    {
        Play.Fresh();
        string said = Play.Said(() => Play.Tap("Menu", "uituichu"));
        Assert.Contains("[ad] interstitial gameexit", said);
        Assert.Contains("[payment] exit game", said);
        Assert.True(Host.quit);
    }

    [Fact]
    public void ConfirmPanelSlidesInThenOutAndHidesAndSureExitQuits()
    {
        Play.Fresh();
        Play.Tap("Menu", "showExitConfirm");
        Play.Wait(0.6f);
        GameObject confirm = Play.Find("exitConfirm");
        Assert.Equal(new Vector3(0, 0, 0), confirm.transform.localPosition);

        Play.Tap("Menu", "closeConfirm");
        // The confirm panel is still active 0.25 s after closing. By 0.55 s it is hidden and
        // parked at y −480.
        Play.Wait(0.25f);
        Assert.True(confirm.active);
        Play.Wait(0.3f);
        Assert.False(confirm.active);
        Assert.Equal(new Vector3(0, -480, 0), confirm.transform.localPosition);

        Play.Tap("Menu", "sureExit");
        Assert.True(Host.quit);
    }

    [Fact]
    public void MenuAndCarSelectMusicFollowMute()
    {
        Play.Fresh();
        // Mute is a static flag, and each scene's AudioSource volume follows it within one 0.1 s
        // wait, both ways.
        playerPZ.isMute = true;
        Play.Wait(0.1f);
        Assert.Equal(0, Play.Find("Menu").GetComponent<AudioSource>().volume);
        Play.Tap("Menu", "uiplay");
        Play.Wait(0.1f);
        Assert.Equal(0, Play.Find("CarSelect").GetComponent<AudioSource>().volume);
        playerPZ.isMute = false;
        Play.Wait(0.1f);
        Assert.Equal(1, Play.Find("CarSelect").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void BackdropCarDrivesAndTheTwoRoadsLeapfrogAheadOfIt()
    {
        Play.Fresh();
        // After 2 s the car is near z 400. The two roads stay 100 apart, and the rear one is never
        // more than 128 behind the car.
        Play.Wait(2);
        float car = Play.Find("che1").transform.position.z;
        float road0 = Play.Find("road0").transform.position.z, road1 = Play.Find("road1").transform.position.z;
        Assert.Equal(400, car, 1);
        Assert.Equal(100, System.Math.Abs(road0 - road1), 1);
        Assert.True(System.Math.Min(road0, road1) >= car - 128);
    }
}

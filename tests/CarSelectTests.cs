/*
 * Drives the car-select scene through Play and checks what it leaves in the scene and in
 * PlayerPrefs. AtCarSelect starts a fresh game, sets the coin balance and taps the menu's play
 * button. Swipe feeds one finger through Began, Moved and Ended with a wait after each. The three
 * facts cover the car sitting at showPosition with its stat bars, buying a locked car, and the
 * scene each button loads.
 */
using UnityEngine;
using Xunit;

public class CarSelectTests
{
    /// <summary>
    /// The world point where the shown car is expected to rest once its slide ends. Play.Near
    /// compares against it.
    /// </summary>
    internal static readonly Vector3 showPosition = new Vector3(-9.277785f, -7.681274f, 38.69955f);

    /// <summary>
    /// Stat bars are UIFilledSprite fill amounts, which the facts compare as ninths, such as 2/9
    /// for car1's speed.
    /// </summary>
    static float Bar(string name) { return Play.Find(name).GetComponent<UIFilledSprite>().fillAmount; }

    static void Swipe(float fromX, float toX)
    {
        // Each phase gets its own wait because Input.EndFrame turns Began and Moved into
        // Stationary and drops Ended after one frame. Without the waits the car select would never
        // see the phase.
        Input.SetTouch(TouchPhase.Began, fromX, 200);
        Play.Wait(0.1f);
        Input.SetTouch(TouchPhase.Moved, toX, 200);
        Play.Wait(0.1f);
        Input.SetTouch(TouchPhase.Ended, toX, 200);
        // Gives the car time to slide in. The facts use 1.1 s after taps too.
        Play.Wait(1.1f);
    }

    static void AtCarSelect(int coins)
    {
        Play.Fresh();
        Play.Wait(0.1f);
        PlayerPrefs.SetInt("PlayerCoin", coins);
        Play.Tap("Menu", "uiplay");
        Play.Wait(0.1f);
    }

    [Fact]
    public void ButtonsAndSwipesBrowseTheCarsWhichSlideInWithTheirStats()
    {
        AtCarSelect(0);
        Play.Wait(1.1f);
        Play.Near(showPosition, Play.Find("car1").transform.position);
        Assert.Equal(2 / 9f, Bar("spd"), 3);

        Play.Tap("CarSelect", "nextCar");
        Play.Tap("CarSelect", "nextCar");
        Play.Wait(1.1f);
        Play.Near(showPosition, Play.Find("car3").transform.position);
        Assert.Equal(new[] { 5 / 9f, 5 / 9f, 4 / 9f, 1f }, new[] { Bar("acc"), Bar("ctrl"), Bar("spd"), Bar("life") });
        // A third nextCar from car3 still leaves car3 at showPosition, so browsing stops at the
        // last car rather than wrapping.
        Play.Tap("CarSelect", "nextCar");
        Play.Wait(1.1f);
        Play.Near(showPosition, Play.Find("car3").transform.position);

        // A drag of 150 pixels to the right steps back from car3 to car2. The swipe at 508, from
        // 450 to 300, steps forward again.
        Swipe(300, 450);
        Play.Near(showPosition, Play.Find("car2").transform.position);
        Assert.Equal(3 / 9f, Bar("spd"), 3);

        Swipe(450, 300);
        Play.Near(showPosition, Play.Find("car3").transform.position);
    }

    [Fact]
    public void BuyingALockedCarNeedsTheCoinsAndThenOffersPlay()
    {
        AtCarSelect(1000);
        Play.Tap("CarSelect", "nextCar");
        // With car2 shown, the coin label reads the 1000 held and the price label reads 1250.
        Assert.Equal("1000 1250", Play.Find("coin").GetComponent<UILabel>().text + " " + Play.Find("price").GetComponent<UILabel>().text);
        Assert.True(Play.Find("lock") && Play.Find("buy") && !Play.Find("play"));

        // With 1000 coins against a price of 1250 the buy is refused: the coins, the unlock key
        // chejiesuo2 and the buy button are all unchanged.
        Play.Tap("CarSelect", "onBuyClick");
        Assert.Equal(1000, PlayerPrefs.GetInt("PlayerCoin"));
        Assert.Equal(0, PlayerPrefs.GetInt("chejiesuo2"));
        Assert.True(Play.Find("buy"));

        PlayerPrefs.SetInt("PlayerCoin", 1300);
        // 1300 − 1250 leaves 50 coins. chejiesuo2 becomes 1, the price label empties, and play
        // replaces buy and lock.
        Play.Tap("CarSelect", "onBuyClick");
        Assert.Equal(50, PlayerPrefs.GetInt("PlayerCoin"));
        Assert.Equal(1, PlayerPrefs.GetInt("chejiesuo2"));
        Assert.True(Play.Find("play") && !Play.Find("buy") && !Play.Find("lock"));
        Assert.Equal("", Play.Find("price").GetComponent<UILabel>().text);
    }

    [Fact]
    public void StartStoresTheChosenCarsStatsAndLoadsTheRaceAndBackLoadsTheMenu()
    {
        // 2500 coins cover buying car3, so xuchekaishiGo can start a race with it. The stats car3
        // stores are checked after scene1 loads.
        AtCarSelect(2500);
        Play.Tap("CarSelect", "nextCar");
        Play.Tap("CarSelect", "nextCar");
        Play.Tap("CarSelect", "onBuyClick");
        Play.Tap("CarSelect", "xuchekaishiGo");
        Assert.Equal("scene1", Host.level);
        Assert.Equal(3, GameDataManager.selectCarIndex);
        Assert.Equal("3", PlayerPrefs.GetString("xunhaoche"));
        Assert.Equal(new[] { 210f, 500f, 3f, 3f }, new float[] { PlayerPrefs.GetFloat("cheqishisudu"), PlayerPrefs.GetFloat("chejiasu"), PlayerPrefs.GetInt("cheshengming"), PlayerPrefs.GetInt("xueliang") });

        // Starts fresh again with no coins so that back is tested from a new car select.
        AtCarSelect(0);
        Play.Tap("CarSelect", "onBackClick");
        Assert.Equal("Start", Host.level);
    }
}

/*
 * Plays whole races through the Play helper and checks what the game leaves behind: object
 * positions, static flags, saved PlayerPrefs, HUD labels, panels and audio state. Each test begins
 * with Play.Race, which wipes the prefs and reloads the menu. The game's statics carry over
 * between tests, which is why Play runs them one at a time. Time moves only through Play.Wait,
 * which also fails a test if any script threw during those frames. Objects are usually moved by
 * hand with Place or Play.Touch, followed by a short wait of 0.025 or 0.05 seconds so the game can
 * react before the checks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
    /// <summary>
    /// Distance along the road is the z axis. Most checks compare the z of rivals, coins, pickups
    /// and segments with the player's z.
    /// </summary>
    static float Z(GameObject go) { return go.transform.position.z; }

    /// <summary>
    /// Moves an object without touching its collider. Play.Touch is used instead when the object
    /// must also collide with the player.
    /// </summary>
    static void Place(GameObject go, float x, float y, float z) { go.transform.position = new Vector3(x, y, z); }

    /// <summary>
    /// Reads the text of the NGUI label on the named object.
    /// </summary>
    static string Text(string name) { return Play.Find(name).GetComponent<UILabel>().text; }

    [Fact]
    public void CountdownShowsFourReadySignsThenTheCarStartsAndTheMusicFollowsTheReadySound()
    {
        // With countdown false, Race returns right after the start tap, so the countdown can be
        // watched. At 0.5 s only ready0 shows. At 3.5 s ready3 has replaced ready2. At 4.2 s the
        // mask and signs are gone. At 4.7 s the car has moved off z 0.
        GameObject player = Play.Race(1, false);
        playerPZ crash = player.GetComponent<playerPZ>();
        Play.Wait(0.5f);
        Assert.True(Play.Find("mask") && Play.Find("ready0") && !Play.Find("ready1"));
        // During the countdown only the ready sound plays. The music starts together with
        // Move.kaidaiding once the signs are gone.
        Assert.True(crash.readySnd.isPlaying && !crash.BGM.isPlaying);
        Play.Wait(3);
        Assert.True(Play.Find("ready3") && !Play.Find("ready2"));
        Assert.Equal(0, Z(player));
        Play.Wait(0.7f);
        Assert.False(Play.Find("mask") || Play.Find("ready3"));
        Assert.True(Move.kaidaiding && crash.BGM.isPlaying);
        Play.Wait(0.5f);
        Assert.True(Z(player) > 0);
    }

    [Fact]
    public void KeysOrTiltRollAndDriftTheCarWithinTheRoadAndTheCameraFollows()
    {
        // A Horizontal axis of 1 rolls the car (negative z rotation) and moves it toward positive
        // x. The camera sits at height 7.6, matches the car's x to three decimals and stays behind
        // it.
        GameObject player = Play.Race();
        Input.SetAxis("Horizontal", 1);
        Play.Wait(0.5f);
        Transform cam = Play.Find("Main Camera").transform;
        Assert.True(player.transform.rotation.z < 0 && player.transform.position.x > 0);
        Assert.Equal(7.6f, cam.position.y, 3);
        Assert.Equal(player.transform.position.x, cam.position.x, 3);
        Assert.True(cam.position.z < Z(player));
        Play.Wait(3);
        // After 3.5 s of full steering the car is held between x 15 and 20 instead of leaving the
        // road.
        Assert.InRange(player.transform.position.x, 15, 20);
        Input.SetAxis("Horizontal", 0);

        // On Android, tilt replaces the keys: acceleration y 0.6 must carry the car more than 5
        // units toward negative x within one second. The platform and tilt are reset afterwards
        // because they are statics that later tests would inherit.
        Application.platform = RuntimePlatform.Android;
        Input.acceleration = new Vector3(0, 0.6f, 0);
        float x = player.transform.position.x;
        Play.Wait(1);
        Assert.True(player.transform.position.x < x - 5);
        Input.acceleration = new Vector3(0, 0, 0);
        Application.platform = RuntimePlatform.WindowsEditor;
    }

    [Fact]
    public void WallsPushTheCarAwayFromThem()
    {
        GameObject player = Play.Race();
        // A car placed at x 20 is pushed back to about 18.3 within 0.025 s, and one at -20 to
        // about -18.3. The checks compare to one decimal.
        Place(player, 20, 0, Z(player));
        Play.Wait(0.025f);
        Assert.Equal(18.3f, player.transform.position.x, 1);
        Place(player, -20, 0, Z(player));
        Play.Wait(0.025f);
        Assert.Equal(-18.3f, player.transform.position.x, 1);
    }

    [Fact]
    public void RoadSegmentsLeftBehindMoveToTheFrontAndARestartRebuildsThem()
    {
        // After 3 s at start speed the car is past z 400. All 32 segments are still present, none
        // lies more than 120 behind the car, and the front one is past 3100, so segments left
        // behind have been moved ahead.
        GameObject player = Play.Race();
        Play.Wait(3);
        GameObject[] roads = GameObject.FindGameObjectsWithTag("dxTerrain");
        Assert.Equal(32, roads.Length);
        Assert.True(Z(player) > 400);
        Assert.All(roads, r => Assert.True(Z(r) > Z(player) - 120));
        Assert.True(roads.Max(Z) > 3100);

        // The chongzhi restart rebuilds the same 32 segments from z 0 up to z 3091 (3100 - 9).
        Play.Tap("GameUI", "chongzhi");
        Play.Wait(0.05f);
        roads = GameObject.FindGameObjectsWithTag("dxTerrain");
        Assert.Equal(32, roads.Length);
        Assert.Equal(0, roads.Min(Z), 0);
        Assert.Equal(3100 - 9, roads.Max(Z), 0);
    }

    // A respawned rival stands 1400 to 1899 ahead of the player; in the rest of that frame the
    // player may gain up to 150 / 40 on it, or it up to 119 / 40 on the player.
    const float respawnNear = 1400 - 150 / 40f, respawnFar = 1899 + 119 / 40f;

    [Fact]
    public void RivalsArePlacedDriveRespawnAheadAndTwoThatTouchStopAndRespawn()
    {
        GameObject player = Play.Race();
        GameObject[] rivals = EnemyManager.EnemyArr;
        // EnemyRect lays the six rivals out again, each at z 200 + i * 550 (200, 750, ... 2950)
        // and in one of the lanes x 0, 12 or -12, with a speed zishenSd between 90 and 119.
        EnemyManager.EnemyRect();
        for (int i = 0; i < 6; i++)
        {
            Assert.Equal(200 + i * 550, Z(rivals[i]));
            Assert.Contains(rivals[i].transform.position.x, new[] { 0f, 12f, -12f });
            Assert.InRange(rivals[i].GetComponent<EnemyMove>().zishenSd, 90, 119);
        }
        Play.Wait(0.5f);
        // Moving more than 40 in 0.5 s means the first rival drives at over 80 per second.
        Assert.True(Z(rivals[0]) > 200 + 40);
        Assert.All(rivals, r => Assert.InRange(Z(r) - Z(player), 0, respawnFar));

        // A rival 1001 behind the player is respawned ahead within a single wait, landing within
        // the window given by the constants above.
        Place(rivals[0], 0, 2.8f, Z(player) - 1001);
        Play.Wait(0.025f);
        Assert.InRange(Z(rivals[0]) - Z(player), respawnNear, respawnFar);

        // Two rivals given colliders and placed on the same spot touch each other. Both stop at
        // once with speed 0, and within 2 s both have a new speed of 90 to 119 and a place ahead
        // again.
        foreach (GameObject r in new[] { rivals[1], rivals[2] })
        {
            r.GetComponent<BoxCollider>().enabled = true;
            Place(r, 12, 2, Z(player) + 1200);
        }
        Play.Wait(0.025f);
        Assert.Equal(0, rivals[1].GetComponent<EnemyMove>().zishenSd);
        Assert.Equal(0, rivals[2].GetComponent<EnemyMove>().zishenSd);
        Play.Wait(2);
        Assert.All(new[] { rivals[1], rivals[2] }, r => Assert.InRange(r.GetComponent<EnemyMove>().zishenSd, 90, 119));
        Assert.All(new[] { rivals[1], rivals[2] }, r => Assert.InRange(Z(r) - Z(player), respawnNear, respawnFar));
    }

    [Fact]
    public void CrashWithLivesLeftClearsTheRivalsPausesTheCarAndTakesALife()
    {
        // Car 3, bought by Race, starts with three lives.
        GameObject player = Play.Race(3);
        Assert.Equal(3, playerPZ.shengmingzhi);
        // The crash leaves a Boom(Clone) child on the player and clears every rival to at least
        // 1300 ahead.
        Play.Touch(EnemyManager.EnemyArr[0]);
        Play.Wait(0.05f);
        Assert.NotNull(player.transform.FindChild("Boom(Clone)"));
        Assert.All(EnemyManager.EnemyArr, r => Assert.True(Z(r) - Z(player) >= 1300));
        // The car stays at the crash z for 1.5 s while xueliang0 still shows. By 2.1 s a life is
        // gone, xueliang0 is hidden and the car moves again.
        float z = Z(player);
        Play.Wait(1.5f);
        Assert.Equal(z, Z(player));
        Assert.True(Play.Find("xueliang0"));
        Play.Wait(0.6f);
        Assert.Equal(2, playerPZ.shengmingzhi);
        Assert.True(!Play.Find("xueliang0") && Play.Find("xueliang1") && Play.Find("xueliang2"));
        Assert.True(Z(player) > z);
        // The coin row is reset too, with its first coin standing at jinbishengcheng.dairuzhi.
        Assert.Equal(jinbishengcheng.dairuzhi, Z(jinbishengcheng.yuzhiwu[0]));
        // The run clock kaishiyunxing gains 1 in one second (to two decimals), so it runs again
        // after the pause.
        float clock = UIMainGamePanel.instance.kaishiyunxing;
        Play.Wait(1);
        Assert.Equal(clock + 1, UIMainGamePanel.instance.kaishiyunxing, 2);
    }

    [Fact]
    public void LastCrashBanksTheCoinsRanksTheScoreSavesTheRunAndShowsGameOver()
    {
        GameObject player = Play.Race(1);
        Play.Wait(1);
        playerPZ crash = player.GetComponent<playerPZ>();
        // Seven coins collected in this run plus ten already banked make 17 once car 1 loses its
        // only life.
        crash.jiajinbi = 7;
        PlayerPrefs.SetInt("PlayerCoin", 10);
        // With 100000 saved as first place, the new score (within 15 of the car's z) ranks second,
        // and the third slot reads 0.
        PlayerPrefs.SetString("paihangdiyi", "100000");
        Play.Touch(EnemyManager.EnemyArr[0]);
        Play.Wait(0.05f);
        Assert.Equal(17, PlayerPrefs.GetInt("PlayerCoin"));
        string score = PlayerPrefs.GetString("zishen");
        Assert.InRange(int.Parse(score), Z(player) - 15, Z(player));
        Assert.Equal("100000 " + score + " 0", Play.TopThree());
        // The saved distance julishuzi is the floor of the car's z, and timeshijian equals
        // playTime.
        Assert.Equal(Mathf.FloorToInt(Z(player)), PlayerPrefs.GetInt("julishuzi"));
        Assert.Equal(crash.playTime, PlayerPrefs.GetInt("timeshijian"));
        // By 1.15 s after the crash, only GameOverPanel is open. Its labels show the score, 100000
        // as best, the distance and the run's 7 coins.
        Play.Wait(1.1f);
        Assert.Equal(0, playerPZ.shengmingzhi);
        Assert.True(Play.Find("GameOverPanel") && !Play.Find("PausePanel") && !Play.Find("ScorePanel"));
        Assert.Equal(score + " 100000 " + PlayerPrefs.GetInt("julishuzi") + " 7", Text("score") + " " + Text("best") + " " + Text("distance") + " " + Text("coins"));
    }

    [Fact]
    public void LastCrashStopsTheCarWhenMutedToo()
    {
        GameObject player = Play.Race(1);
        // The mute flag must not change the last-crash path: the car has to stand still for the
        // next second as well.
        playerPZ.isMute = true;
        Play.Touch(EnemyManager.EnemyArr[0]);
        Play.Wait(0.05f);
        float z = Z(player);
        Play.Wait(1);
        Assert.Equal(z, Z(player));
    }

    [Fact]
    public void EnergyPickupsChargeUpToFiveAndTheBarsFollow()
    {
        GameObject player = Play.Race();
        playerPZ crash = player.GetComponent<playerPZ>();
        // Starting from 0, one pickup gives 1 energy. The stone's collider and the nengliang0 mesh
        // turn off, bar xuli0 alone shows, the counter sprite reads count1 and the n2o fill is 1 /
        // 5 = 0.2.
        crash.xulizhi = 0;
        GameObject stone = Play.Find("nengliang");
        Play.Touch(stone);
        Play.Wait(0.05f);
        Assert.Equal(1, crash.xulizhi);
        Assert.False(stone.GetComponent<BoxCollider>().enabled || Play.Find("nengliang0").GetComponent<MeshRenderer>().enabled);
        Assert.True(Play.Find("xuli0") && !Play.Find("xuli1"));
        Assert.Equal("count1", Play.Find("energyNum").GetComponent<UISprite>().spriteName);
        Assert.Equal(0.2f, Play.Find("n2o").GetComponent<UIFilledSprite>().fillAmount, 3);

        // At the cap of 5 a pickup adds nothing. energyMax becomes fully opaque and the fifth bar,
        // xuli4, shows.
        crash.xulizhi = 5;
        Play.Touch(stone);
        Play.Wait(0.05f);
        Assert.Equal(5, crash.xulizhi);
        Assert.Equal(1, Play.Find("energyMax").GetComponent<UISprite>().alpha);
        Assert.True(Play.Find("xuli4"));
    }

    [Fact]
    public void HoldingWChargesAndReleasingTriplesTheSpeedWhileInvincible()
    {
        GameObject player = Play.Race();
        playerkongzhiqi control = player.GetComponent<playerkongzhiqi>();
        Move move = player.GetComponent<Move>();
        Kongzhitexiao tint = Play.Find("texiao").GetComponent<Kongzhitexiao>();
        Color start = tint.b;
        // A race starts with one energy, which the boost spends.
        Assert.Equal(1, player.GetComponent<playerPZ>().xulizhi);
        // While w is held, the flame shows, charge sound shenyinAud[2] plays and the red part of
        // the tint color b drops.
        Input.SetKey("w", true);
        Play.Wait(0.5f);
        Assert.True(Play.Find("Flame") && control.shenyinAud[2].isPlaying);
        Assert.True(tint.b.r < start.r);

        // Releasing w makes the car invincible, plays shenyinAud[1], removes the flame, spends the
        // energy and sets the speed to 450, three times the normal 150.
        Input.SetKey("w", false);
        Play.Wait(0.05f);
        Assert.True(control.invincible && control.shenyinAud[1].isPlaying && !Play.Find("Flame"));
        Assert.Equal(450, move._plarersudu);
        Assert.Equal(0, player.GetComponent<playerPZ>().xulizhi);
        // The triple speed still holds 2.85 s after release and is back to 150 by 3.15 s.
        // Invincibility and gamtexiao1 outlast it, with the particle tint set to the color below
        // (alpha 198/255). By 5.15 s invincibility is off.
        Play.Wait(2.8f);
        Assert.Equal(450, move._plarersudu);
        Play.Wait(0.3f);
        Assert.Equal(150, move._plarersudu);
        Assert.True(control.gamtexiao1 && control.invincible);
        Assert.Equal(new Color(0.5176471f, 0.20392157f, 0.6039216f, 198 / 255f), tint.GetComponent<ParticleRenderer>().material.GetColor("_TintColor"));
        Play.Wait(2);
        Assert.False(control.invincible);
    }

    [Fact]
    public void RammingWhileInvincibleScoresAHundredWithATipAndSpinsTheRivalAway()
    {
        GameObject player = Play.Race();
        playerPZ crash = player.GetComponent<playerPZ>();
        player.GetComponent<playerkongzhiqi>().invincible = true;
        Play.Find("MainGamePanel").transform.localPosition = new Vector3(0, 100, 0);
        GameObject rival = EnemyManager.EnemyArr[0];
        Play.Touch(rival);
        Play.Wait(0.05f);
        Assert.Equal(100, crash.colliderScore);
        // Single requires exactly one live label reading Score+100, so a missing or doubled tip
        // fails.
        GameObject tip = Host.Live().Single(g => g.GetComponent<UILabel>() && g.GetComponent<UILabel>().text == "Score+100");
        // The rammed rival is spun and thrown to 20 ahead of the player instead of ending the run.
        Assert.NotEqual(0, rival.transform.rotation.z);
        Assert.Equal(Z(player) + 20, Z(rival), 0);
        // At 0.45 s the tip sits at local y -20 with scale 60. By 1.45 s it has shrunk to 0.1 at
        // the same height and the rival has been respawned at least 1300 ahead. By 1.75 s the tip
        // is destroyed.
        Play.Wait(0.4f);
        Assert.Equal(-20, tip.transform.localPosition.y, 1);
        Assert.Equal(60, tip.transform.localScale.x, 1);
        Play.Wait(1);
        Assert.Equal(0.1f, tip.transform.localScale.x, 1);
        Assert.Equal(-20, tip.transform.localPosition.y, 1);
        Assert.True(Z(rival) - Z(player) >= 1300);
        Play.Wait(0.3f);
        Assert.False(tip);
        // The ram costs no life, so car 1 keeps its one. playTime is the 100 ram points plus the
        // whole seconds of the run clock.
        Assert.Equal(1, playerPZ.shengmingzhi);
        Assert.Equal(crash.colliderScore + Mathf.FloorToInt(Play.Find("MainGamePanel").GetComponent<UIMainGamePanel>().kaishiyunxing), crash.playTime);
    }

    [Fact]
    public void CoinRowRecyclesAheadPickupsPayTwoToNineAndTheMagnetPullsCoins()
    {
        GameObject player = Play.Race();
        Play.Wait(1);
        playerPZ crash = player.GetComponent<playerPZ>();
        GameObject[] row = jinbishengcheng.yuzhiwu;
        // A row head 601 behind the player is recycled to 690–710 ahead, and the other four coins
        // follow in its lane at steps of 40. For example, a head at +700 puts row[4] at +860.
        Place(row[0], 0, -3, Z(player) - 601);
        Play.Wait(0.025f);
        Assert.InRange(Z(row[0]) - Z(player), 690, 710);
        for (int i = 1; i < 5; i++) Assert.Equal(Z(row[0]) + 40 * i, Z(row[i]), 1);
        Assert.All(row, c => Assert.Equal(row[0].transform.position.x, c.transform.position.x));

        GameObject coin = Play.Find("jinbi");
        int coins = crash.jiajinbi;
        // A coin pickup pays 2 to 9, shows a "$+n" label with that amount and hides the coin's
        // mesh.
        Play.Touch(coin);
        Play.Wait(0.025f);
        Assert.InRange(crash.jiajinbi - coins, 2, 9);
        Assert.Contains(Host.Live(), g => g.GetComponent<UILabel>() && g.GetComponent<UILabel>().text == "$+" + (crash.jiajinbi - coins));
        Assert.False(coin.GetComponent<MeshRenderer>().enabled);
        // A taken coin left 301 behind is shown again about 600 ahead.
        Place(coin, 0, 0, Z(player) - 301);
        Play.Wait(0.025f);
        Assert.True(coin.GetComponent<MeshRenderer>().enabled);
        Assert.InRange(Z(coin) - Z(player), 590, 610);

        GameObject magnet = Play.Find("xitie");
        // The magnet sets xijinbiBool. A coin at x 12, 20 ahead, is then pulled to x 0–4 within
        // one short wait.
        Play.Touch(magnet);
        Play.Wait(0.025f);
        Assert.True(xijinbitiePZ.xijinbiBool);
        Place(row[1], 12, -3, Z(player) + 20);
        Play.Wait(0.025f);
        Assert.InRange(row[1].transform.position.x, 0, 4);
        // Once jinbiPZ.c is set to 199.99, a single wait ends the magnet: the flag clears and the
        // magnet's collider is on again.
        jinbiPZ.c = 199.99f;
        Play.Wait(0.025f);
        Assert.False(xijinbitiePZ.xijinbiBool);
        Assert.True(magnet.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void ItemPickupsHideForEightSecondsThenReturnOnARoadSegment()
    {
        GameObject player = Play.Race();
        GameObject speed = Play.Find("jiasu"), slow = Play.Find("jiansu");
        // Both pickups touch the player in the same frame and both hide their mesh and collider.
        Play.Touch(speed);
        Play.Touch(slow);
        Play.Wait(0.05f);
        Assert.All(new[] { speed, slow }, p => Assert.False(p.GetComponent<MeshRenderer>().enabled || p.GetComponent<BoxCollider>().enabled));
        // At 7.55 s the speed pickup is still hidden. By 8.15 s both are back, each at the z of a
        // segment whose _LxID is 2 for speed or 4 for slow.
        Play.Wait(7.5f);
        Assert.False(speed.GetComponent<MeshRenderer>().enabled);
        Play.Wait(0.6f);
        Assert.True(speed.GetComponent<MeshRenderer>().enabled && slow.GetComponent<BoxCollider>().enabled);
        GameObject[] roads = GameObject.FindGameObjectsWithTag("dxTerrain");
        Assert.Contains(roads, r => r.GetComponent<dxMove>()._LxID == 2 && Z(r) == Z(speed));
        Assert.Contains(roads, r => r.GetComponent<dxMove>()._LxID == 4 && Z(r) == Z(slow));

        // The jiasudu sign left 601 behind is recycled to x 1 on a type 2 segment whose _DxID is
        // below 4.
        GameObject sign = Play.Find("jiasudu");
        Place(sign, 8, 6, Z(player) - 601);
        Play.Wait(0.025f);
        Assert.Equal(1, sign.transform.position.x);
        Assert.Contains(roads, r => r.GetComponent<dxMove>()._LxID == 2 && r.GetComponent<dxMove>()._DxID < 4 && Z(r) == Z(sign));
    }

    [Fact]
    public void HudCountsTimeScoreAndSpeedAndTheFirstPlayTipGoesAtTheFirstBoostPress()
    {
        GameObject player = Play.Race();
        Assert.Equal("Touch To Speed Up >>", Text("energyTip"));
        Play.Wait(2);
        // About 6.1 s after the start tap (4.1 s countdown plus 2 s) the time label reads 6. The
        // score label stays within 15 of the car's z and the speed label within 100 to 151.
        Assert.Equal("6", Text("youxishijian"));
        Assert.InRange(int.Parse(Text("jifen")), Z(player) - 15, Z(player));
        Assert.InRange(int.Parse(Text("chesudu")), 100, 151);

        // One press and release of w clears the first-play tip and saves isFirstPlay as 0.
        Input.SetKey("w", true);
        Play.Wait(0.05f);
        Input.SetKey("w", false);
        Play.Wait(0.05f);
        Assert.Equal("", Text("energyTip"));
        Assert.Equal(0, PlayerPrefs.GetInt("isFirstPlay"));
    }

    [Fact]
    public void PauseStopsTimeAndMusicAndResumeGoesOn()
    {
        GameObject player = Play.Race();
        AudioSource music = player.GetComponent<playerPZ>().BGM;
        // Pausing freezes the car, opens PausePanel, stops the music and sets timeScale to 0.
        // zantingkaiqi undoes all of these.
        Play.Tap("GameUI", "showPausePanel");
        Play.Wait(0.05f);
        float z = Z(player);
        Play.Wait(1);
        Assert.Equal(z, Z(player));
        Assert.True(Play.Find("PausePanel") && !music.isPlaying && Time.timeScale == 0);

        Play.Tap("GameUI", "zantingkaiqi");
        Play.Wait(0.5f);
        Assert.True(Z(player) > z && !Play.Find("PausePanel") && music.isPlaying);
    }

    [Fact]
    public void ScorePanelOpensFromPauseOrGameOverAndBackReturnsThere()
    {
        Play.Race();
        // The label benshen shows zihouchengjie, and paihang0 to paihang2 show the saved top
        // three.
        PlayerPrefs.SetString("zihouchengjie", "1234");
        Play.SetTopThree("900", "800", "700");
        Play.Tap("GameUI", "showPausePanel");
        Play.Tap("GameUI", "zantingscore");
        Play.Wait(0.05f);
        Assert.True(Play.Find("ScorePanel") && !Play.Find("PausePanel"));
        Assert.Equal("1234 900 800 700", string.Join(" ", new[] { "benshen", "paihang0", "paihang1", "paihang2" }.Select(Text)));
        // Back returns to whichever panel opened the score panel, with no wait needed: PausePanel
        // here, GameOverPanel after overscorebool.
        Play.Tap("GameUI", "panghangbangback");
        Assert.True(Play.Find("PausePanel") && !Play.Find("ScorePanel"));

        Play.Tap("GameUI", "overscorebool");
        Assert.True(Play.Find("ScorePanel"));
        Play.Tap("GameUI", "panghangbangback");
        Assert.True(Play.Find("GameOverPanel") && !Play.Find("ScorePanel") && !Play.Find("PausePanel"));
    }

    [Fact]
    public void RestartRunsTheCountdownAgainAndReselectAndMenuLoadTheirScenes()
    {
        GameObject player = Play.Race(3);
        Play.Wait(1);
        // With one life left, a restart refills car 3's three lives and runs the countdown again
        // from ready0. The car is back at z 0, there are 32 segments and the first rivals stand at
        // 200, 750 and 1300.
        playerPZ.shengmingzhi = 1;
        Play.Tap("GameUI", "chongzhi");
        Play.Wait(0.05f);
        Assert.Equal(3, playerPZ.shengmingzhi);
        Assert.True(!Move.kaidaiding && Play.Find("ready0"));
        Assert.Equal(0, Z(player));
        Assert.Equal(32, GameObject.FindGameObjectsWithTag("dxTerrain").Length);
        for (int i = 0; i < 3; i++) Assert.Equal(200 + i * 550, Z(EnemyManager.EnemyArr[i]));
        Play.Wait(4.1f);
        Assert.True(Move.kaidaiding && Z(player) > 0);

        Play.Tap("GameUI", "showPausePanel");
        Play.Wait(0.2f);
        // chongxuanche loads xuanzeScene, where car1 reaches the select screen's show position
        // within 1.1 s. fanhuizhujiemian loads the Start menu.
        Play.Tap("GameUI", "chongxuanche");
        Assert.Equal("xuanzeScene", Host.level);
        Play.Wait(1.1f);
        Play.Near(CarSelectTests.showPosition, Play.Find("car1").transform.position);
        Play.Race();
        Play.Tap("GameUI", "fanhuizhujiemian");
        Assert.Equal("Start", Host.level);
    }

    [Fact]
    public void MuteAndUnmuteSilenceTheMusicAndSwapTheButtons()
    {
        GameObject player = Play.Race();
        AudioSource music = player.GetComponent<playerPZ>().BGM;
        // qijinyin sets isMute and zeroes both the NGUI sound volume and the music volume, showing
        // jinyin1 instead of jinyin0. guanjinyin restores volume 1 and the first button.
        Play.Tap("GameUI", "qijinyin");
        Play.Wait(0.05f);
        Assert.True(playerPZ.isMute && NGUITools.soundVolume == 0 && music.volume == 0);
        Assert.True(!Play.Find("jinyin0") && Play.Find("jinyin1"));
        Play.Tap("GameUI", "guanjinyin");
        Play.Wait(0.05f);
        Assert.True(!playerPZ.isMute && NGUITools.soundVolume == 1 && music.volume == 1);
        Assert.True(Play.Find("jinyin0") && !Play.Find("jinyin1"));
    }
}

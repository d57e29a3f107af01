/*
 * Calls single game routines directly on a loaded race and checks each rule against a small table
 * of inputs. The rules covered are top-three ranking, road recycling, the lookup of the previous
 * segment, energy gain by touch state, the bar displays and rival respawn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Fact]
    public void SaveRanksAScoreFirstSecondThirdOrNotAtAll()
    {
        // Scores are saved in turn, each into the ranking the previous one left. Starting from 300
        // 200 100, 250 goes second, 400 goes first and 260 displaces 250 as third. A second 260,
        // equal rather than higher, and 10 change nothing.
        Play.Race(1, false);
        Play.SetTopThree("300", "200", "100");
        string[] ranked = new[] { "250", "400", "260", "260", "10" }.Select(score =>
        {
            PlayerPrefs.SetString("zishen", score);
            playerPZ.PlayerPZ.save();
            return Play.TopThree();
        }).ToArray();
        Assert.Equal(new[] { "300 250 200", "400 300 250", "400 300 260", "400 300 260", "400 300 260" }, ranked);
    }

    [Fact]
    public void RecyclingPutsTheRearSegmentOneGapPastTheFrontWithTheJoinsBetweenTypes()
    {
        Play.Race(1, false);
        Play.Wait(0.025f);
        dxManager roads = Play.Find("dxManager").GetComponent<dxManager>();
        // Each call moves luarr[0] to the end of the list, a gap past the old front: 114 after
        // type 1 slot 0, 86 after type 2 slot 0, and 100 in the other two cases. The list keeps
        // its 32 segments.
        foreach ((int type, int slot, float gap) in new[] { (1, 0, 114f), (2, 0, 86f), (1, 3, 100f), (4, 0, 100f) })
        {
            GameObject rear = dxManager.luarr[0];
            float front = dxManager.luarr[31].transform.position.z;
            roads.lugenxindaozuiqianmian(type, slot);
            Assert.Same(rear, dxManager.luarr[31]);
            Assert.Equal(front + gap, rear.transform.position.z);
        }
        Assert.Equal(32, dxManager.luarr.Count);
    }

    [Fact]
    public void TheSegmentBeforeAFirstSlotIsTheLastOfThePreviousTypeAndOtherwiseTheSlotBefore()
    {
        Play.Race(1, false);
        dxManager roads = Play.Find("dxManager").GetComponent<dxManager>();
        // getNextRoadIndex answers (1, 0) with (3, 7), (3, 0) with (1, 7), and (3, 5) with (2, 4).
        Assert.Equal(new[] { 3, 7 }, roads.getNextRoadIndex(1, 0));
        Assert.Equal(new[] { 1, 7 }, roads.getNextRoadIndex(3, 0));
        Assert.Equal(new[] { 2, 4 }, roads.getNextRoadIndex(3, 5));
    }

    [Fact]
    public void EnergyCountsWhenNotTouchedOrHoldingOrReleasedWithoutADash()
    {
        GameObject player = Play.Race();
        playerkongzhiqi control = player.GetComponent<playerkongzhiqi>();
        playerPZ crash = player.GetComponent<playerPZ>();
        Collider stone = Play.Find("nengliang").GetComponent<BoxCollider>();
        // The stone is sent straight to the player's OnTriggerEnter for each touch state and dash
        // flag. States 0 and 2 gain one energy, state 1 gains none, and state 3 gains only when
        // chongjibool is false.
        int[] gained = new[] { (0, false), (1, false), (2, false), (3, true), (3, false) }.Select(state =>
        {
            crash.xulizhi = 0;
            control.curTouchState = state.Item1;
            control.chongjibool = state.Item2;
            player.SendMessage("OnTriggerEnter", stone);
            return crash.xulizhi;
        }).ToArray();
        Assert.Equal(new[] { 1, 0, 1, 0, 1 }, gained);
    }

    [Fact]
    public void EnergyAndLifeBarsShowTheCount()
    {
        Play.Race(1, false);
        Play.Wait(0.025f);
        // n energy shows bars xuli0 to xuli(n-1). n lives show the last n of xueliang0 to
        // xueliang2, so one life leaves only xueliang2.
        for (int n = 0; n <= 5; n++)
        {
            playerPZ.PlayerPZ.xulizhi = n;
            Play.Wait(0.025f);
            Assert.Equal(Enumerable.Range(0, n), Enumerable.Range(0, 5).Where(i => Play.Find("xuli" + i)));
        }
        for (int n = 0; n <= 3; n++)
        {
            playerPZ.shengmingzhi = n;
            Play.Wait(0.025f);
            Assert.Equal(Enumerable.Range(3 - n, n), Enumerable.Range(0, 3).Where(i => Play.Find("xueliang" + i)));
        }
    }

    [Fact]
    public void RespawnedRivalsKeepTheirModelsHeightAndComeBackUpright()
    {
        Play.Race(1, false);
        Play.Wait(0.025f);
        // After EnemyRect each rival stands at its own model height. ResetEnemy turns a rival
        // rolled 90 degrees upright again without changing that height.
        EnemyManager.EnemyRect();
        float[] heights = { 2.8f, 1f, 2.3f, 1.68f, 1.57f, 2.28f };
        Assert.Equal(heights, EnemyManager.EnemyArr.Select(r => r.transform.position.y));
        foreach (GameObject rival in EnemyManager.EnemyArr)
        {
            rival.transform.Rotate(0, 0, 90);
            EnemyManager.ResetEnemy(rival);
            Assert.Equal(0, rival.transform.rotation.z);
        }
        Assert.Equal(heights, EnemyManager.EnemyArr.Select(r => r.transform.position.y));
    }
}

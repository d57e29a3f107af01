using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes as the start does.</summary>
static class Play
{
    static Play() { Scenes.Register(); }

    /// <summary>A fresh install at the menu.</summary>
    public static void Fresh()
    {
        PlayerPrefs.DeleteAll();
        playerPZ.isMute = false;
        Application.platform = RuntimePlatform.WindowsEditor;
        Load("Start");
    }

    public static void Load(string level)
    {
        Host.quit = false;
        Host.errors = 0;
        Time.timeScale = 1;
        Application.LoadLevel(level);
    }

    /// <summary>Runs frames, and no script may have thrown in them.</summary>
    public static void Wait(float seconds)
    {
        Scenes.Wait(seconds);
        Assert.Equal(0, Host.errors);
    }

    public static GameObject Find(string name) { return GameObject.Find(name); }

    public static void Tap(string name, string method) { Find(name).SendMessage(method); }

    /// <summary>From the menu into a race with car 1 to 3 (bought first), countdown over, rivals
    /// kept out of the way unless a test places them.</summary>
    public static GameObject Race(int car = 1, bool countdown = true)
    {
        Fresh();
        PlayerPrefs.SetInt("PlayerCoin", 2500);
        Tap("Menu", "uiplay");
        Wait(0.1f);
        for (int i = 1; i < car; i++) Tap("CarSelect", "nextCar");
        Tap("CarSelect", "onBuyClick");
        Tap("CarSelect", "xuchekaishiGo");
        foreach (GameObject rival in GameObject.FindGameObjectsWithTag("Enemy")) rival.GetComponent<BoxCollider>().enabled = false;
        if (countdown) Wait(4.1f);
        return Find("player");
    }

    /// <summary>Puts an object where the player is, so that they touch in the next frame.</summary>
    public static void Touch(GameObject go)
    {
        go.GetComponent<BoxCollider>().enabled = true;
        go.transform.position = Find("player").transform.position;
    }

    public static void Near(Vector3 expected, Vector3 actual)
    {
        Vector3 d = expected - actual;
        Assert.True(d.x * d.x + d.y * d.y + d.z * d.z < 1e-4, expected + " != " + actual);
    }

    static readonly string[] topThreeKeys = { "paihangdiyi", "paihangdier", "paihangdisan" };

    /// <summary>The saved top three, first to third.</summary>
    public static void SetTopThree(string first, string second, string third)
    {
        string[] scores = { first, second, third };
        for (int i = 0; i < 3; i++) PlayerPrefs.SetString(topThreeKeys[i], scores[i]);
    }

    public static string TopThree() { return string.Join(" ", topThreeKeys.Select(key => PlayerPrefs.GetString(key))); }

    /// <summary>What the game printed (ads, payments, logs) while act ran.</summary>
    public static string Said(Action act)
    {
        StringWriter text = new StringWriter();
        TextWriter old = System.Console.Out;
        System.Console.SetOut(text);
        try { act(); }
        finally { System.Console.SetOut(old); }
        return text.ToString();
    }
}

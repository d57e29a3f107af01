// The three scenes, built in code from the game's own classes as the editor would have laid them:
// the names, tags, children and fields that the scripts look up or are handed. Art is left out.
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder below runs inside Host.Load while loading is set, so no Awake fires during
/// building; once it returns, Awake runs over every root tree, and fields can be wired in any
/// order.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // These names are the keys Host.Load looks up; Program loads "Start" first, and a name not
        // registered here cannot be loaded.
        Host.Register("Start", Menu);
        Host.Register("xuanzeScene", CarSelect);
        Host.Register("scene1", Race);
    }

    /// <summary>Runs frames of 1/40 s, the game's rate, until the time is up or the game quits.</summary>
    public static void Wait(float seconds)
    {
        // The frame count is seconds times 40, rounded: Wait(1.5) runs 60 frames, while Wait(0.01)
        // gives Round(0.4) = 0 and runs none. Host.quit is checked before each frame, so a quit
        // inside a frame stops the rest.
        for (int i = 0; i < System.Math.Round(seconds * 40) && !Host.quit; i++) Host.Frame(1 / 40f);
    }

    /// <summary>The scene, each live widget by object name, and in the race the cars' positions.</summary>
    public static void Show()
    {
        System.Console.WriteLine("scene " + Host.level);
        foreach (GameObject go in Host.Live())
        {
            foreach (UILabel label in go.GetComponents<UILabel>()) System.Console.WriteLine("  label " + go.name + ": " + label.text);
            foreach (UISprite sprite in go.GetComponents<UISprite>())
            {
                UIFilledSprite fill = sprite as UIFilledSprite;
                // A filled sprite shows its fillAmount with at most two decimals, e.g. 0.5 as 0.5
                // and 1 as 1; any other sprite shows its sprite name.
                System.Console.WriteLine(fill != null ? "  fill " + go.name + ": " + fill.fillAmount.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)
                    : "  sprite " + go.name + ": " + sprite.spriteName);
            }
        }
        // The level check keeps the three Player-tagged cars of the car select scene out of this
        // listing.
        foreach (GameObject car in GameObject.FindGameObjectsWithTag("Player").Concat(GameObject.FindGameObjectsWithTag("Enemy")))
            if (Host.level == "scene1") System.Console.WriteLine("  " + car.name + " at " + car.transform.position);
    }

    /// <summary>
    /// Every object in the scenes is made here: the tag defaults to Untagged, and a parent, when
    /// given, is set through the transform.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>
    /// Sets the world position and returns the same object, so calls nest as in At(Obj(...), x, y,
    /// z).
    /// </summary>
    static GameObject At(GameObject go, float x, float y, float z)
    {
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// Gives the object a box collider of this full size; Host's trigger test centres it on the
    /// object's position, so half of each side reaches out from there.
    /// </summary>
    static GameObject Box(GameObject go, float x, float y, float z)
    {
        go.AddComponent<BoxCollider>().size = new Vector3(x, y, z);
        return go;
    }

    static GameObject Mesh(GameObject go)
    {
        go.AddComponent<MeshRenderer>();
        return go;
    }

    static UILabel Label(string name, GameObject parent) { return Obj(name, parent).AddComponent<UILabel>(); }

    static UISprite Sprite(string name, GameObject parent, string spriteName = "")
    {
        UISprite sprite = Obj(name, parent).AddComponent<UISprite>();
        sprite.spriteName = spriteName;
        return sprite;
    }

    static UIFilledSprite Fill(string name, GameObject parent) { return Obj(name, parent).AddComponent<UIFilledSprite>(); }

    static AnimationClip Clip(string name) { return new AnimationClip { name = name }; }

    /// <summary>
    /// The tween starts from (0, fromY, 0), which is also set as the local position, and runs in
    /// 0.5 s to its to field, left at the zero vector; it stays disabled until something plays it.
    /// </summary>
    static TweenPosition Slide(GameObject go, float fromY, GameObject receiver = null)
    {
        TweenPosition tween = go.AddComponent<TweenPosition>();
        tween.from = go.transform.localPosition = new Vector3(0, fromY, 0);
        tween.duration = 0.5f;
        tween.eventReceiver = receiver;
        tween.enabled = false;
        return tween;
    }

    static void Menu()
    {
        GameObject cam = Obj("Main Camera", null, "MainCamera");
        cam.AddComponent<Camera>();
        cam.AddComponent<JoyUnitySdkDemo>();
        GameObject viewport = Obj("UICamera");
        viewport.AddComponent<Camera>();
        UIViewport port = viewport.AddComponent<UIViewport>();
        port.topLeft = At(Obj("topLeft"), -1, 0.5f, 0).transform;
        port.bottomRight = At(Obj("bottomRight"), 1, -0.5f, 0).transform;

        GameObject ui = Obj("Menu");
        UIkaishijimian menu = ui.AddComponent<UIkaishijimian>();
        // One AudioSource serves both scripts: menu.changjing and UIchushifen.changjingyin are the
        // same component.
        menu.changjing = ui.AddComponent<AudioSource>();
        ui.AddComponent<UIchushifen>().changjingyin = menu.changjing;
        Sprite("bg", ui, "background").gameObject.AddComponent<UI_Adapt>();
        string[] buttons = { "play", "paihang", "more", "exit" };
        // anjian holds the buttons by index: 0 play, 1 paihang, 2 more, 3 exit.
        for (int i = 0; i < 4; i++) menu.anjian[i] = Obj(buttons[i], ui).AddComponent<UIButton>();
        for (int i = 0; i < 2; i++)
        {
            GameObject panel = Obj("paihang" + i, ui);
            menu.panel[i] = panel.AddComponent<UIPanel>();
            // Panel 0 starts 300 above its local origin and panel 1 300 below; each slide, once
            // played forward, ends at that origin.
            Slide(panel, i == 0 ? 300 : -300);
        }
        uikaishipaihang board = menu.panel[0].gameObject.AddComponent<uikaishipaihang>();
        string[] rows = { "diyi", "dier", "disan", "zishen" };
        // The ranking board sits on panel 0; its four labels are diyi, dier, disan and zishen in
        // that order.
        for (int i = 0; i < 4; i++) board.showpaihang[i] = Label(rows[i], menu.panel[0].gameObject);
        menu.exitConfirm = Obj("exitConfirm", ui);
        menu.exitConfirm.AddComponent<UIConfirmExit>();
        // The exit prompt starts at y -480, reports to the Menu object and is left inactive until
        // shown.
        Slide(menu.exitConfirm, -480, ui);
        menu.exitConfirm.active = false;

        At(Obj("che1"), 0, 0, 0);
        // Two road pieces stand 100 apart on z, with che1 at the origin.
        At(Obj("road0"), 0, 0, 0).AddComponent<kaichangDX>();
        At(Obj("road1"), 0, 0, 100).AddComponent<kaichangDX>();
    }

    static void CarSelect()
    {
        Obj("Main Camera", null, "MainCamera").AddComponent<Camera>();
        GameObject ui = Obj("CarSelect");
        UICarSelect select = ui.AddComponent<UICarSelect>();
        ui.AddComponent<GameDataManager>();
        // As in the menu, one AudioSource is handed to both UICarSelect.gamchanjin and
        // xuancheMa.changjing2.
        select.gamchanjin = ui.AddComponent<AudioSource>();
        ui.AddComponent<xuancheMa>().changjing2 = select.gamchanjin;
        select.acc = Fill("acc", ui);
        select.ctrl = Fill("ctrl", ui);
        select.spd = Fill("spd", ui);
        select.life = Fill("life", ui);
        select.buyButton = Obj("buy", ui);
        select.buyButton.AddComponent<UIButton>();
        select.playButton = Obj("play", ui);
        select.playButton.AddComponent<UIButton>();
        select.coinLabel = Label("coin", ui);
        select.priceLabel = Label("price", ui);
        select.lockSp = Sprite("lock", ui, "lock").gameObject;
        // Three cars, car1 to car3, tagged Player, carry jiaosechehao 1 to 3.
        for (int i = 1; i <= 3; i++) Obj("car" + i, null, "Player").AddComponent<xuanche>().jiaosechehao = i;
    }

    static void Race()
    {
        Obj("Main Camera", null, "MainCamera").AddComponent<Camera>();

        GameObject gameUI = Obj("GameUI");
        UIGameSceneManager scenes = gameUI.AddComponent<UIGameSceneManager>();
        GameObject hud = Obj("MainGamePanel", gameUI);
        UIMainGamePanel main = hud.AddComponent<UIMainGamePanel>();
        main.n2oFilled = Fill("n2o", hud);
        main.jifen = Label("jifen", hud);
        main.youxishijian = Label("youxishijian", hud);
        main.chesudu = Label("chesudu", hud);
        // Four sprites ready0 to ready3, each using the sprite of its own name, all made inactive
        // on the next line.
        main.readyAnis = Enumerable.Range(0, 4).Select(i => Sprite("ready" + i, hud, "ready" + i).gameObject).ToArray();
        foreach (GameObject ready in main.readyAnis) ready.active = false;
        main.maskSp = Sprite("mask", hud, "mask").gameObject;
        // A prefab sits outside the scene; Host copies it with its components and children on each
        // Instantiate, so the UILabel and ScoreTips added next come with every copy.
        main.addCoinTip = Host.Prefab("CoinTip");
        main.addCoinTip.AddComponent<UILabel>();
        main.addCoinTip.AddComponent<ScoreTips>();
        main.energyNum = Sprite("energyNum", hud);
        main.energyMax = Sprite("energyMax", hud, "max");
        main.energyTip = Label("energyTip", hud);
        UIxueliang lives = hud.AddComponent<UIxueliang>();
        // Three sprites using the life sprite fill xueliangtiao[0..2]; the five below, using
        // energy, fill xulixianshitiao[0..4].
        for (int i = 0; i < 3; i++) lives.xueliangtiao[i] = Sprite("xueliang" + i, hud, "life").gameObject;
        UIxuli charge = hud.AddComponent<UIxuli>();
        for (int i = 0; i < 5; i++) charge.xulixianshitiao[i] = Sprite("xuli" + i, hud, "energy").gameObject;
        scenes.mainGamePanel = hud;
        scenes.pausePanel = Obj("PausePanel", gameUI);
        scenes.pausePanel.AddComponent<UIzanting>();
        scenes.scorePanel = Obj("ScorePanel", gameUI);
        scenes.scorePanel.AddComponent<UIjifen>();
        UIfenji board = scenes.scorePanel.AddComponent<UIfenji>();
        board.benshenjifen = Label("benshen", scenes.scorePanel);
        board.jifenshu = Label("jifenshu", scenes.scorePanel);
        for (int i = 0; i < 3; i++) board.paihang[i] = Label("paihang" + i, scenes.scorePanel);
        scenes.gameOverPanel = Obj("GameOverPanel", gameUI);
        scenes.gameOverPanel.AddComponent<UIhide>();
        string[] results = { "score", "best", "distance", "time", "coins" };
        for (int i = 0; i < 5; i++) scenes.overhoushuxing[i] = Label(results[i], scenes.gameOverPanel);
        for (int i = 0; i < 2; i++) scenes.jinyin[i] = Obj("jinyin" + i, gameUI).AddComponent<UIButton>();
        // All three panels start inactive, so of the panels only MainGamePanel is active when the
        // race begins.
        scenes.pausePanel.active = scenes.scorePanel.active = scenes.gameOverPanel.active = false;

        // The player's box is 4 by 6 by 8, the same as each rival's, so two cars at the same x and
        // y touch once their z positions are less than (8 + 8) / 2 = 8 apart.
        GameObject player = Box(Obj("player", null, "Player"), 4, 6, 8);
        player.AddComponent<Animation>();
        for (int i = 1; i <= 3; i++)
        {
            // Three car bodies, che1 to che3, each get the clips dianbo and bianxing1 and start
            // inactive.
            Animation anim = Obj("che" + i, player).AddComponent<Animation>();
            anim.AddClip(Clip("dianbo"), "dianbo");
            anim.AddClip(Clip("bianxing1"), "bianxing1");
            anim.gameObject.active = false;
        }
        GameObject flame = Obj("Flame", player);
        flame.AddComponent<ParticleRenderer>();
        Obj("che", player);
        GameObject tint = Obj("texiao", player);
        tint.AddComponent<ParticleRenderer>();
        tint.AddComponent<Kongzhitexiao>();
        NcDetachObject.Create(flame, tint);
        Mesh(Obj("shield", player)).AddComponent<kezhuanBJ>();
        player.AddComponent<Move>();
        playerkongzhiqi control = player.AddComponent<playerkongzhiqi>();
        playerPZ crash = player.AddComponent<playerPZ>();
        GameObject sounds = Obj("Sounds");
        crash.BGM = sounds.AddComponent<AudioSource>();
        crash.readySnd = sounds.AddComponent<AudioSource>();
        crash.destroySnd = sounds.AddComponent<AudioSource>();
        crash.getEnergySnd = sounds.AddComponent<AudioSource>();
        crash.getCoinSnd = sounds.AddComponent<AudioSource>();
        // All sound sources sit on one Sounds object, each field holding its own component: five
        // for playerPZ and three for shenyinAud.
        for (int i = 0; i < 3; i++) control.shenyinAud[i] = sounds.AddComponent<AudioSource>();
        crash.BoomEffect = Host.Prefab("Boom");
        crash.BoomEffect.AddComponent<NcDisableDelayActive>();
        crash.mainGameUI = control.mainGameUI = hud;
        crash.overUI = new[] { scenes.gameOverPanel, scenes.pausePanel, scenes.scorePanel };

        dxManager roads = Obj("dxManager").AddComponent<dxManager>();
        for (int i = 0; i < 4; i++)
        {
            // dx[i] holds prefab type(i + 1), e.g. dx[0] is type1; each is tagged dxTerrain and
            // carries dxMove into every copy.
            roads.dx[i] = Host.Prefab("type" + (i + 1), "dxTerrain");
            roads.dx[i].AddComponent<dxMove>();
        }

        Obj("EnemyManager").AddComponent<EnemyManager>();
        // Six rivals, che15 to che20, tagged Enemy, each with the same 4 by 6 by 8 box as the
        // player.
        for (int i = 15; i <= 20; i++)
        {
            GameObject rival = Box(Obj("che" + i, null, "Enemy"), 4, 6, 8);
            rival.AddComponent<EnemyAi>();
            rival.AddComponent<EnemyMove>();
            rival.AddComponent<EnemyPZ>();
        }

        GameObject coins = Obj("jinbiweizhi");
        jinbishengcheng row = coins.AddComponent<jinbishengcheng>();
        coins.AddComponent<jinbiguanli>();
        // The coin prefab, tagged qian, has a 3 by 6 by 3 box, a renderer and two child meshes,
        // all copied with it.
        row.jinbiSC = Mesh(Box(Host.Prefab("jinbiSC", "qian"), 3, 6, 3));
        row.jinbiSC.AddComponent<jinbiPZ>();
        Mesh(Obj("Plane059", row.jinbiSC));
        Mesh(Obj("Sphere001", row.jinbiSC));
        GameObject coin = Mesh(Box(Obj("jinbi", null, "qian"), 3, 6, 3));
        coin.AddComponent<jinbi>();
        coin.AddComponent<jinbizsxz>();
        // The energy pickup, tagged nengliang, keeps two children: nengliang0 with a renderer and
        // nengliang1 without.
        GameObject energy = Box(Obj("nengliang", null, "nengliang"), 4, 6, 4);
        nengliangdaoju stone = energy.AddComponent<nengliangdaoju>();
        stone.nenglibenshe[0] = Mesh(Obj("nengliang0", energy));
        stone.nenglibenshe[1] = Obj("nengliang1", energy);

        Obj("daojuManager").AddComponent<daojuManager>();
        // Pickups are spaced along z: jiasudu at 300, jiasu 600, xitie 900, jiansu 1200, yinshen
        // 1500. A 6 by 12 by 6 box at x 0 meets the player at x 0 when their z positions are less
        // than (8 + 6) / 2 = 7 apart; yinshen and jiasudu get no box.
        GameObject speed = Mesh(Box(At(Obj("jiasu"), 0, 6, 600), 6, 12, 6));
        speed.AddComponent<jiasuPZ>();
        speed.AddComponent<daojuxunzhuanPZ>();
        GameObject slow = Mesh(Box(At(Obj("jiansu"), 8, 6, 1200), 6, 12, 6));
        slow.AddComponent<jiansuPZ>();
        slow.AddComponent<xuanzhuanPZ>();
        Mesh(Box(At(Obj("xitie"), 0, 6, 900), 6, 12, 6)).AddComponent<xijinbitiePZ>();
        GameObject hidden = At(Obj("yinshen"), 8, 6, 1500);
        hidden.AddComponent<daojuzishenxz>();
        hidden.AddComponent<wudiPZ>();
        At(Obj("jiasudu"), 1, 6, 300).AddComponent<daojurect>();

        // The walls: the right ones (push to -x) and the left ones (push to +x) in pairs, each
        // pair along its own stretch of the road.
        string[] right = { "qiang1", "qiang4", "qiang6", "qiang7" }, left = { "qiang2", "qiang3", "qiang5", "qiang8" };
        for (int i = 0; i < 4; i++)
        {
            // Each wall is 100000 long, centred at i * 100000 + 49000, so wall i spans z from i *
            // 100000 - 1000 to i * 100000 + 99000 and the next begins where it ends, covering
            // -1000 to 399000. At x ±23 and 4 wide, a wall touches the player's 4-wide box once
            // the player's x passes 19 or -19.
            Box(At(Obj(right[i]), 23, 0, i * 100000 + 49000), 4, 20, 100000).AddComponent<qiang>();
            Box(At(Obj(left[i]), -23, 0, i * 100000 + 49000), 4, 20, 100000).AddComponent<qiang>();
        }

        Obj("bg").AddComponent<BackgroundFlow>().player = player.transform;
        Obj("shadow").AddComponent<chedeyinying>().yinying = player.transform;
        GameObject lights = Obj("lights");
        didengdonghua blink = lights.AddComponent<didengdonghua>();
        // The same clip object goes into didengdonghua.dengdonghua and into the Animation under
        // the name dengguang.
        blink.dengdonghua = Clip("dengguang");
        lights.AddComponent<Animation>().AddClip(blink.dengdonghua, "dengguang");
        Obj("deng").AddComponent<dixing2deng>();
        Mesh(Obj("road3")).AddComponent<Road3Pixel>();
        Mesh(Obj("screen")).AddComponent<tupianpianyi>();
        Mesh(Obj("daobiao")).AddComponent<daobiao>();
        GameObject debug = Obj("Debug");
        debug.AddComponent<GUIText>();
        debug.AddComponent<Console>();
        jinbiXG flyer = Obj("jinbiXG").AddComponent<jinbiXG>();
        flyer.gem = Host.Prefab("jinGUI");
        flyer.gem.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 20, 20);
        flyer.gem.AddComponent<jinGUItex>();
        GameObject keep = Obj("GameData");
        keep.AddComponent<jifen>();
        keep.AddComponent<cunchujifen>();
        keep.AddComponent<yincanghuifang>();
        keep.AddComponent<dongzuoManager>();
    }
}

using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Tracks are put on this layer, and the kart runner and camera follow build their masks as 1
    /// &lt;&lt; TrackLayer (256), so both uses must change together.
    /// </summary>
    const int TrackLayer = 8;
    /// <summary>
    /// Row i of Labels, Shop and CartNames is the text for Languages[i], and language button i on
    /// the start menu is built in the same order.
    /// </summary>
    static readonly string[] Languages = { "English", "Svenska", "Deutsch" };
    /// <summary>
    /// Column 0 is the title, column 1 the start label (TextIndex 1) and column 2 the jump help
    /// (TextIndex 2).
    /// </summary>
    static readonly string[][] Labels =
    {
        new string[] { "Mine Cart", "Start", "Tap to jump" },
        new string[] { "Gruvvagnen", "Starta", "Tryck for att hoppa" },
        new string[] { "Grubenwagen", "Spielen", "Tippen zum Springen" }
    };
    /// <summary>
    /// Each upgrade takes two entries, a name and then its info. This matches item.name = 2 * i and
    /// item.info = 2 * i + 1 for the two upgrades.
    /// </summary>
    static readonly string[][] Shop =
    {
        new string[] { "Speed", "Runs faster", "Magnet", "Draws coins from further" },
        new string[] { "Fart", "Kor fortare", "Magnet", "Drar mynt langre ifran" },
        new string[] { "Tempo", "Fahrt schneller", "Magnet", "Zieht Muenzen von weiter" }
    };
    /// <summary>
    /// One name per cart, in the order of the costs array in LevelMap.
    /// </summary>
    static readonly string[][] CartNames =
    {
        new string[] { "Old cart", "Red cart", "Gold cart" },
        new string[] { "Gammal vagn", "Rod vagn", "Guldvagn" },
        new string[] { "Alter Wagen", "Roter Wagen", "Goldwagen" }
    };

    /// <summary>
    /// StartMenu loads level 2 from its start button, and 2 is the id the level map is registered
    /// under here.
    /// </summary>
    public static void Register()
    {
        Engine.Register(0, Intro);
        Engine.Register(1, StartMenu);
        Engine.Register(2, LevelMap);
        Engine.Register(3, Level);
    }

    /// <summary>
    /// The position is local, so x and y are world coordinates only when parent is null.
    /// </summary>
    static GameObject Obj(string name, Transform parent, float x, float y)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// Created inactive, so components added afterwards get no Awake until the object is activated.
    /// </summary>
    static GameObject Hidden(string name, Transform parent, float x, float y)
    {
        GameObject go = Obj(name, parent, x, y);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// The sprite takes the object's name and is sized w by h.
    /// </summary>
    static SpriteRenderer Sprite(string name, Transform parent, float x, float y, float w, float h)
    {
        SpriteRenderer r = Obj(name, parent, x, y).AddComponent<SpriteRenderer>();
        r.sprite = new Sprite(name, w, h);
        return r;
    }

    /// <summary>
    /// moreImg must be a list and not null, because KButton reads moreImg.Count whenever the
    /// pointer misses the main sprite.
    /// </summary>
    static KButton Button(string name, Transform parent, float x, float y)
    {
        KButton b = Sprite(name, parent, x, y, 1.6f, 0.8f).gameObject.AddComponent<KButton>();
        b.moreImg = new List<SpriteRenderer>();
        return b;
    }

    /// <summary>
    /// The holder carries the position and the button sits at its origin, so moving the holder
    /// moves the button.
    /// </summary>
    static KButton HeldButton(string name, Transform parent, float x, float y)
    {
        return Button(name, Obj(name + "Holder", parent, x, y).transform, 0, 0);
    }

    static tk2dTextMesh Text(string name, Transform parent, float x, float y, string text)
    {
        GameObject go = Obj(name, parent, x, y);
        go.AddComponent<Renderer>();
        tk2dTextMesh t = go.AddComponent<tk2dTextMesh>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// Intro passes false and the other scenes pass true.
    /// </summary>
    static EMTransition Transition(bool active)
    {
        GameObject go = Obj("Transition", null, 0, 0);
        go.SetActive(active);
        return go.AddComponent<EMTransition>();
    }

    /// <summary>
    /// Obj leaves z at 0, so the world position is set again with the wanted depth. At -10 the
    /// camera sits in front of sprites at z 0.
    /// </summary>
    static GameObject MainCamera(float x, float y, float z)
    {
        GameObject go = Obj("Camera", null, x, y);
        go.transform.position = new Vector3(x, y, z);
        go.AddComponent<Camera>();
        return go;
    }

    /// <summary>
    /// Name is the string later passed to PlaySong, PlayEffect and SoundName, such as "Menu",
    /// "Button" and "Bell".
    /// </summary>
    static MusikData Clip(string name)
    {
        MusikData data = new MusikData();
        data.Name = name;
        data.Clips = new AudioClip(name, 1);
        return data;
    }

    /// <summary>
    /// The handler name "Musik" is the channel StartMenu passes to PlaySong together with "Menu".
    /// </summary>
    static GameObject SoundObject()
    {
        GameObject go = Obj("Sound", null, 0, 0);
        MusikPlayer musik = go.AddComponent<MusikPlayer>();
        musik.MusikList = new List<MusikData> { Clip("Menu") };
        MusikHandlerData holder = new MusikHandlerData();
        holder.Name = "Musik";
        holder.TotalSoundSourse = 2;
        musik.MusikHandlersData = new List<MusikHandlerData> { holder };
        musik.MusikStandardSettings = new MusikSettings();
        musik.MusikStandardSettings.MaxVolume = 1;
        musik.MusikStandardSettings.FeedInTime = 1;
        musik.MusikStandardSettings.FeedOutTime = 1;
        SoundEffectPlayer effects = go.AddComponent<SoundEffectPlayer>();
        effects.EffectList = new List<MusikData> { Clip("Button"), Clip("Coin"), Clip("Bell") };
        return go;
    }

    /// <summary>
    /// One LangData per string, in array order, so the position of a string becomes its text index.
    /// </summary>
    static LangLists List(string[] texts)
    {
        LangLists list = new LangLists();
        list.texts = new List<LangData>();
        foreach (string text in texts)
        {
            LangData data = new LangData();
            data.Translation = text;
            list.texts.Add(data);
        }
        return list;
    }

    /// <summary>
    /// Each language gets nine text lists: labels at 0, six empty lists at 1 to 6, shop texts at 7
    /// and cart names at 8.
    /// </summary>
    static void Intro()
    {
        MainCamera(0, 0, -10);
        KTranslation translation = Obj("Translation", null, 0, 0).AddComponent<KTranslation>();
        translation.langs = new List<KLang>();
        for (int i = 0; i < Languages.Length; i++)
        {
            KLang lang = Obj(Languages[i] + "Texts", translation.transform, 0, 0).AddComponent<KLang>();
            lang.textsLists = new List<LangLists> { List(Labels[i]) };
            // Padding with empty lists up to a count of 7 puts Shop at index 7 and CartNames at 8.
            while (lang.textsLists.Count < 7)
            {
                lang.textsLists.Add(List(new string[0]));
            }
            lang.textsLists.Add(List(Shop[i]));
            lang.textsLists.Add(List(CartNames[i]));
            translation.langs.Add(lang);
        }
        SoundObject();
        IntroScene intro = Obj("Intro", null, 0, 0).AddComponent<IntroScene>();
        intro.fead = Sprite("Logo", null, 0, 0, 6, 3);
        intro.emt = Transition(false);
    }

    static void StartMenu()
    {
        MainCamera(0, 0, -10);
        StartMenu menu = Obj("Menu", null, 0, 0).AddComponent<StartMenu>();
        // Created active because StartMenu.Update reads buttons only once the transition reports
        // Done.
        menu.trans = Transition(true);
        menu.StartButton = Button("Start", null, 0, 0);
        menu.StartButton.gameObject.AddComponent<KHoldScale>();
        menu.ExitButton = Button("Exit", null, 0, -3);
        menu.ExitButton.gameObject.AddComponent<Quit>().button = menu.ExitButton;
        menu.CreditsButton = Button("Credits", null, -5, -3);
        ShowCredits credits = menu.CreditsButton.gameObject.AddComponent<ShowCredits>();
        credits.button = menu.CreditsButton;
        credits.Credits = Hidden("CreditsPanel", null, 0, 2);
        Text("CreditsText", credits.Credits.transform, 0, 0, "Made by the mine cart team");
        menu.MoreGames = Button("MoreGames", null, 5, -3);

        ChangeLang lang = Obj("Languages", null, 0, 0).AddComponent<ChangeLang>();
        lang.button = Button("Language", null, 6, 4);
        lang.LangBord = Hidden("LanguageBoard", null, 0, 0);
        lang.buttons = new List<KButton>();
        for (int i = 0; i < Languages.Length; i++)
        {
            // The three language buttons sit at x = -4, 0 and 4.
            lang.buttons.Add(Button(Languages[i], lang.LangBord.transform, -4 + 4 * i, 2));
        }

        // Starts with the English title.
        tk2dTextMesh title = Text("Title", null, 0, 3, Labels[0][0]);
        title.gameObject.AddComponent<KTextTranslation>();
        tk2dTextMesh shadow = Text("TitleShadow", null, 0, 0, "");
        Engine.Prefab(shadow.gameObject);
        title.gameObject.AddComponent<KTextShaddow>().text = shadow;
        Text("TitleFollower", title.transform, 0, 0.5f, "").gameObject.AddComponent<KTextFollower>();
        tk2dTextMesh label = Text("StartLabel", null, 0, 1, "");
        KTextTranslation labelText = label.gameObject.AddComponent<KTextTranslation>();
        // Index 1 picks the start label column of Labels.
        labelText.TextIndex = 1;
        // Uses the same 0.05 down-right offset as the level number copies and the win screen zone
        // texts.
        label.gameObject.AddComponent<KCopyText>().Offcet = new Vector3(0.05f, -0.05f, 0);

        KsimplePartikleHandler sparks = Obj("Sparks", null, -6, -1).AddComponent<KsimplePartikleHandler>();
        GameObject spark = Sprite("Spark", null, 0, 0, 0.2f, 0.2f).gameObject;
        spark.AddComponent<KsimplePartikle>();
        sparks.partikel = new List<GameObject> { Engine.Prefab(spark) };
        sparks.PartikleCount = 10;
        sparks.RotationDir = new Vector3(1, 1, 0);
        sparks.ForcePower = new Vector2(1, 2);
        sparks.RotationPower = 2;
        sparks.ASpeed = 1;
        Sprite("Wheel", null, 6, -1, 1, 1).gameObject.AddComponent<Rotate>();
    }

    static void LevelMap()
    {
        GameObject cam = MainCamera(0, 0, -10);
        LevelMenu menu = Obj("LevelMenu", null, 0, 0).AddComponent<LevelMenu>();
        menu.m_Camera = cam;
        // The x of 30 is where both shop panels are placed, and z -10 keeps the camera depth used
        // elsewhere.
        menu.TargetPos = new Vector3(30, 0, -10);
        // Matches the 12 entries built in Level and the value given to the star total.
        menu.TotalLevels = 12;
        menu.trans = Transition(true);
        menu.MenuButton = Button("Menu", null, -7, 4);
        menu.ShopMenuButton = Button("Shop", null, 7, 4);
        menu.next = Button("Next", null, 7, -3);
        menu.prev = Button("Prev", null, -7, -3);
        menu.levels = new MenuLevelData[2];
        for (int row = 0; row < 2; row++)
        {
            menu.levels[row] = new MenuLevelData();
            // Place is the index of the row's first level: 0 for row 0 and 5 for row 1.
            menu.levels[row].Place = 5 * row;
            menu.levels[row].nodes = new LevelNodeInfo[5];
            for (int i = 0; i < 5; i++)
            {
                // Level names are 1-based, so row 1, column 2 gives "Level8".
                string name = "Level" + (5 * row + i + 1);
                // Five columns from x -4 to 4 in steps of 2, with rows at y 1.5 and -1.
                KButton button = Button(name, menu.transform, -4 + 2 * i, 1.5f - 2.5f * row);
                LevelNodeInfo node = button.gameObject.AddComponent<LevelNodeInfo>();
                node.button = button;
                node.textNR = Text(name + "Nr", button.transform, 0, 0, "");
                node.textNR2 = Text(name + "Nr2", button.transform, 0.05f, -0.05f, "");
                node.StarColor = new Color(1, 0.8f, 0);
                node.BlackColor = new Color(0, 0, 0);
                node.starsSprite = new SpriteRenderer[3];
                for (int s = 0; s < 3; s++)
                {
                    // Three stars at x -0.5, 0 and 0.5, below the button.
                    node.starsSprite[s] = Sprite(name + "Star" + (s + 1), button.transform, -0.5f + 0.5f * s, -0.8f, 0.4f, 0.4f);
                }
                menu.levels[row].nodes[i] = node;
            }
        }
        TotalCoins coins = Text("CoinsTotal", null, -4, 4, "").gameObject.AddComponent<TotalCoins>();
        coins.totalCoins = coins.GetComponent<tk2dTextMesh>();
        TotalStar stars = Text("StarsTotal", null, -2, 4, "").gameObject.AddComponent<TotalStar>();
        stars.text = stars.GetComponent<tk2dTextMesh>();
        stars.Levels = menu.TotalLevels;
        TotalThrows throws = Text("ThrowsTotal", null, 0, 4, "").gameObject.AddComponent<TotalThrows>();
        throws.text = throws.GetComponent<tk2dTextMesh>();
        TotalCoinsTaken taken = Text("CoinsTakenTotal", null, 2, 4, "").gameObject.AddComponent<TotalCoinsTaken>();
        taken.text = taken.GetComponent<tk2dTextMesh>();
        Obj("LikeTheGame", null, 0, 0).AddComponent<LikeTheGame>();

        // Both panels start hidden at x 30, which is the camera's TargetPos.
        KartShop shop = Hidden("KartShop", null, 30, 0).AddComponent<KartShop>();
        KartUpgrade upgrade = Hidden("UpgradeShop", null, 30, 0).AddComponent<KartUpgrade>();
        menu.ShopObject = shop.gameObject;
        menu.ShopObject2 = upgrade.gameObject;
        Transform t = shop.transform;
        shop.carts = Obj("Carts", t, 0, 0).AddComponent<Carts>();
        shop.carts.carts = new List<CartData>();
        // Cart 0 costs nothing. The count must match the three CartNames entries.
        int[] costs = { 0, 100, 300 };
        for (int i = 0; i < costs.Length; i++)
        {
            CartData cart = Sprite("Cart" + i, null, 0, 0, 2, 1).gameObject.AddComponent<CartData>();
            cart.cost = costs[i];
            shop.carts.carts.Add(cart);
            Engine.Prefab(cart.gameObject);
        }
        shop.animationObject = Engine.Prefab(new GameObject("CartHolder"));
        shop.animationObject.AddComponent<Animation>();
        shop.MoreCoins = Hidden("MoreCoins", t, 0, 0);
        shop.TopBerg = Sprite("TopBerg", t, 0, 3, 8, 1).gameObject;
        shop.Next = HeldButton("NextCart", t, 4, 0);
        shop.Prev = HeldButton("PrevCart", t, -4, 0);
        shop.BuyButton = HeldButton("Buy", t, -2, -2);
        shop.SelectButton = HeldButton("Select", t, 2, -2);
        shop.PowerShopButton = Button("Upgrades", t, 6, 3);
        shop.BackButton = Button("ShopBack", t, -6, 3);
        shop.PowerShop = upgrade.gameObject;
        shop.Owned = Text("Owned", t, 0, -3.5f, "Owned").gameObject;
        shop.KostObjekt = Obj("CostTag", t, 0, -1);
        shop.Kost = Text("Cost", shop.KostObjekt.transform, 0, 0, "");
        shop.KartName = Text("CartName", t, 0, 2, "");
        shop.TotalCoins = Text("ShopCoins", t, 4, 4, "");

        t = upgrade.transform;
        upgrade.MoreCoins = Hidden("UpgradeMoreCoins", t, 0, 0);
        upgrade.KartShop = shop.gameObject;
        upgrade.KartShopButton = Button("Carts", t, 6, 3);
        upgrade.BackButton = Button("UpgradeBack", t, -6, 3);
        upgrade.cointText = Text("UpgradeCoins", t, 4, 4, "");
        upgrade.m_upgrade = new List<KartUpgradeItem>();
        // Two upgrades sit one above the other at y 1 and -1. Their text indices in the Shop row
        // are 0,1 and 2,3.
        for (int i = 0; i < 2; i++)
        {
            KartUpgradeItem item = new KartUpgradeItem();
            item.m_Total = Text("Upgrade" + i + "Level", t, -3, 1 - 2 * i, "");
            item.m_Max = Text("Upgrade" + i + "Max", t, -1, 1 - 2 * i, "10");
            item.m_cost = Text("Upgrade" + i + "Cost", Obj("Upgrade" + i + "CostHolder", t, 0, 1 - 2 * i).transform, 0, 0, "");
            item.Uppgrade = HeldButton("Upgrade" + i, t, 2, 1 - 2 * i);
            item.Info = Button("Upgrade" + i + "Info", t, 5, 1 - 2 * i);
            item.Cost = 100;
            item.name = 2 * i;
            item.info = 2 * i + 1;
            upgrade.m_upgrade.Add(item);
        }
        upgrade.infoScreen = Hidden("Info", t, 0, -3).AddComponent<ShopInfoText>();
        upgrade.infoScreen.InfoText = Text("InfoName", upgrade.infoScreen.transform, 0, 0.5f, "");
        upgrade.infoScreen.upperText = Text("InfoText", upgrade.infoScreen.transform, 0, 0, "");
        upgrade.infoScreen.button = Button("InfoClose", upgrade.infoScreen.transform, 4, 0);
    }

    /// <summary>
    /// Builds a w by h trigger box with KTriggerCheck and a Trigger that ignores dynamite by
    /// default, then adds T last.
    /// </summary>
    static T Trigger<T>(string name, Transform parent, float x, float y, float w, float h) where T : Component, new()
    {
        GameObject go = Obj(name, parent, x, y);
        Collider2D collider = go.AddComponent<Collider2D>();
        collider.isTrigger = true;
        collider.size = new Vector2(w, h);
        go.AddComponent<KTriggerCheck>();
        go.AddComponent<Trigger>().CheckDynamit = false;
        return go.AddComponent<T>();
    }

    /// <summary>
    /// A flat edge from x = from to x = to at local height y. It is on TrackLayer so the masks set
    /// in Level find it.
    /// </summary>
    static EdgeCollider2D Track(string name, Transform parent, float from, float to, float y)
    {
        GameObject go = Obj(name, parent, 0, y);
        go.layer = TrackLayer;
        EdgeCollider2D edge = go.AddComponent<EdgeCollider2D>();
        edge.points = new Vector2[] { new Vector2(from, 0), new Vector2(to, 0) };
        return edge;
    }

    /// <summary>
    /// Each piece gets a 20 unit track starting at 0. This matches PiceLength, so pieces laid 20
    /// apart join end to end.
    /// </summary>
    static GameObject Pice(string name)
    {
        GameObject pice = Engine.Prefab(new GameObject(name));
        Track("Track", pice.transform, 0, 20, 0);
        return pice;
    }

    /// <summary>
    /// Two frames named after the object, such as KartFrame0 and KartFrame1.
    /// </summary>
    static KsimpleAnimation Frames(GameObject go, SpriteRenderer sprite)
    {
        KsimpleAnimation animation = go.AddComponent<KsimpleAnimation>();
        animation.sprite = sprite;
        animation.animationsData = new List<KAnimationData>();
        for (int i = 0; i < 2; i++)
        {
            KAnimationData data = new KAnimationData();
            data.image = new Sprite(go.name + "Frame" + i, 1, 1);
            animation.animationsData.Add(data);
        }
        return animation;
    }

    static void Level()
    {
        GameObject cam = MainCamera(0, 3, -20);
        KFollow follow = cam.AddComponent<KFollow>();
        KSkaka skaka = cam.AddComponent<KSkaka>();
        skaka.TotalSkak = 6;
        skaka.SkakBetweenTime = 0.05f;
        skaka.RandomSkakNr = new Vector3(0.3f, 0.3f, 0);
        ShowCameraSign signs = cam.AddComponent<ShowCameraSign>();
        GameObject warning = Engine.Prefab(Sprite("Warning", null, 0, 0, 2, 2).gameObject);
        warning.AddComponent<DestroyInSec>().sec = 2;
        signs.warnings = new List<GameObject> { warning };
        HelpCameraScreen help = cam.AddComponent<HelpCameraScreen>();
        help.texts = new List<GameObject>();
        KTextTranslation helpText = Text("Help0", cam.transform, 0, 2, "").gameObject.AddComponent<KTextTranslation>();
        // Index 2 is the jump hint column of Labels.
        helpText.TextIndex = 2;
        helpText.gameObject.SetActive(false);
        help.texts.Add(helpText.gameObject);
        WarningText arrow = cam.AddComponent<WarningText>();
        arrow.warningText = Hidden("WarningArrow", null, 0, 0);
        Sprite("Arrow", arrow.warningText.transform, 0, 0, 1, 1);

        GameObject kart = Sprite("Kart", null, 0, 0, 1.5f, 1).gameObject;
        kart.AddComponent<Rigidbody2D>();
        kart.AddComponent<Collider2D>().size = new Vector2(1.5f, 1);
        KartRunner runner = kart.AddComponent<KartRunner>();
        // 1 << 8 = 256, the same mask as follow.layerMask.
        runner.Track = 1 << TrackLayer;
        ThrowTarget thrower = kart.AddComponent<ThrowTarget>();
        thrower.ThrowPoint = Obj("ThrowPoint", kart.transform, 0, 1.5f);
        thrower.animation = Frames(kart, kart.GetComponent<SpriteRenderer>());
        GameObject dynamite = Hidden("Dynamite", null, 0, 0);
        dynamite.AddComponent<SpriteRenderer>().sprite = new Sprite("Dynamite", 0.3f, 0.6f);
        dynamite.AddComponent<Rigidbody2D>();
        dynamite.AddComponent<Collider2D>().size = new Vector2(0.3f, 0.6f);
        dynamite.AddComponent<Dynimit>().render = dynamite.AddComponent<TrailRenderer>();
        thrower.Dynamit = dynamite;
        Obj("Jump", null, 0, 0).AddComponent<KartJump>();
        follow.target = kart.transform;
        follow.runner = runner;
        follow.FollowXSpeed = 5;
        follow.FollowYSpeed = 3;
        follow.ForwardDist = 4;
        follow.m_offcet = new Vector3(0, -3, 0);
        follow.layerMask = 1 << TrackLayer;

        BuildBackGrouind background = Obj("Background", null, 0, 0).AddComponent<BuildBackGrouind>();
        // The 10 by 10 rock matches the 10 unit tile step in BuildBackGrouind. MinY 1 and MaxY 2
        // give three rows per column.
        background.bg_rocks = new List<GameObject> { Engine.Prefab(Sprite("Rock", null, 0, 0, 10, 10).gameObject) };
        background.MinY = 1;
        background.MaxY = 2;

        GameObject level = Obj("Level", null, 0, 0);
        StartLevel start = level.AddComponent<StartLevel>();
        GameGUIHandler gui = level.AddComponent<GameGUIHandler>();
        GameHandler handler = level.AddComponent<GameHandler>();
        level.AddComponent<Timer>();
        CreateLevelPiceHandler pices = level.AddComponent<CreateLevelPiceHandler>();
        start.trans = Transition(true);
        start.follow = follow;
        handler.DebugSoundHandler = Engine.Prefab(SoundObject());

        gui.MenueScreen = Button("Pause", cam.transform, 7, 4);
        PausedMenu paused = Hidden("PauseMenu", cam.transform, 0, 0).AddComponent<PausedMenu>();
        gui.MenuObj = paused.gameObject;
        start.PauseMenu = paused.gameObject;
        paused.Continue = Button("Continue", paused.transform, 0, 1);
        gui.Restart = Button("Restart", paused.transform, 0, -0.5f);
        paused.MainMenu = Button("MainMenu", paused.transform, -3, -2);
        paused.LevelMenu = Button("PauseLevels", paused.transform, 3, -2);

        WinMenu win = Hidden("WinMenu", cam.transform, 0, 0).AddComponent<WinMenu>();
        handler.winMenu = win;
        win.NextLevel = Button("NextLevel", win.transform, 3, -3);
        win.LevelMenu = Button("WinLevels", win.transform, -3, -3);
        win.WinColor = new Color(1, 0.8f, 0);
        win.LoseColor = new Color(0.3f, 0.3f, 0.3f);
        win.HelpInfo = Hidden("WinHelp", win.transform, 0, 3);
        win.m_zones = new List<scoreZone>();
        string[] zones = { "Time", "Coins", "Dynamite" };
        for (int i = 0; i < 3; i++)
        {
            scoreZone zone = new scoreZone();
            zone.Text1 = Text(zones[i] + "Text", win.transform, -3 + 3 * i, 1, "");
            zone.Text2 = Text(zones[i] + "Shadow", win.transform, -2.95f + 3 * i, 0.95f, "");
            zone.star = Sprite(zones[i] + "Star", win.transform, -3 + 3 * i, 0, 1, 1);
            zone.star.gameObject.AddComponent<BiggerStar>();
            win.m_zones.Add(zone);
        }

        SaftyToken safty = Hidden("Safety", cam.transform, 0, 0).AddComponent<SaftyToken>();
        start.Safty = safty.gameObject;
        safty.saftyTokens = Text("SafetyTokens", safty.transform, 0, 2, "");
        safty.SaftyButton = Button("SafetyGo", safty.transform, 3, 0);
        safty.Restart = Button("SafetyRestart", safty.transform, -3, 0);
        safty.BuyMoreTokens = Button("MoreTokens", safty.transform, 0, -2);
        safty.OpenShop = Hidden("TokenShop", safty.transform, 0, 0);

        GameObject explosion = Sprite("Explosion", null, 0, 0, 2, 2).gameObject;
        // Plays its frames at once and is destroyed after half a second.
        Frames(explosion, explosion.GetComponent<SpriteRenderer>()).Running = true;
        explosion.AddComponent<DestroyInSec>().sec = 0.5f;
        pices.Explosion = Engine.Prefab(explosion);

        GameObject coins = Pice("CoinPice");
        GameObject coinUp = Engine.Prefab(Sprite("CoinUp", null, 0, 0, 0.6f, 0.6f).gameObject);
        coinUp.AddComponent<CoinMoveUp>();
        for (int i = 0; i < 3; i++)
        {
            // Coins sit at x 8, 12 and 16, inside the 20 unit piece. Three coins matches
            // LevelCoins = 3.
            TriggerAddItem coin = Trigger<TriggerAddItem>("Coin" + i, coins.transform, 8 + 4 * i, 0.5f, 0.6f, 0.6f);
            coin.coinTaken = coinUp;
            coin.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite("Coin", 0.6f, 0.6f);
            coin.gameObject.AddComponent<TriggerDestroy>();
            coin.gameObject.AddComponent<DragToPlayer>();
        }
        Trigger<TriggerShowHelp>("HelpSign", coins.transform, 3, 0, 2, 4);

        GameObject target = Pice("TargetPice");
        Trigger<TriggerShowWarning>("WarningSign", target.transform, 2, 0, 1, 4);
        KButton stone = Sprite("Target", target.transform, 14, 5, 1.2f, 1.2f).gameObject.AddComponent<KButton>();
        stone.moreImg = new List<SpriteRenderer>();
        stone.gameObject.AddComponent<PressItem>();
        TriggerAddItem hit = Trigger<TriggerAddItem>("TargetHit", stone.transform, 0, 0, 3, 3);
        hit.type = 2;
        // This is the only trigger built here with CheckDynamit turned on.
        hit.GetComponent<Trigger>().CheckDynamit = true;

        GameObject kill = Pice("KillPice");
        TriggerKillPlayer killStone = Trigger<TriggerKillPlayer>("KillStone", kill.transform, 12, 0.5f, 0.8f, 1);
        killStone.gameObject.AddComponent<KillStone>();
        killStone.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite("KillStone", 0.8f, 1);

        GameObject bonus = Pice("BonusPice");
        // The upper track starts disabled. The TrackSwitch at x 14, just before the track begins
        // at 15, lists it with SetOn.
        EdgeCollider2D upper = Track("UpperTrack", bonus.transform, 15, 20, 0.5f);
        upper.enabled = false;
        TriggerBonus speedBonus = Trigger<TriggerBonus>("Bonus", bonus.transform, 3, 0, 1, 3);
        speedBonus.value = 3;
        speedBonus.time = 1;
        TriggerChangeSpeedOfPlayer faster = Trigger<TriggerChangeSpeedOfPlayer>("SpeedUp", bonus.transform, 6, 0, 1, 3);
        faster.ChangeValue = 1;
        faster.OneChange = true;
        Trigger<TriggerPlaySoundEffect>("Bell", bonus.transform, 9, 0, 1, 3).SoundName = "Bell";
        TriggerChangeSprite lamp = Trigger<TriggerChangeSprite>("Lamp", bonus.transform, 12, 0, 1, 3);
        lamp.sprite = lamp.gameObject.AddComponent<SpriteRenderer>();
        lamp.sprite.sprite = new Sprite("LampOff", 0.5f, 0.5f);
        lamp.changeTo = new Sprite("LampOn", 0.5f, 0.5f);
        TriggerRemoveCollider trackSwitch = Trigger<TriggerRemoveCollider>("TrackSwitch", bonus.transform, 14, 0, 0.5f, 3);
        trackSwitch.colliders = new List<EdgeCollider2D> { upper };
        trackSwitch.SetOn = true;
        Trigger<TriggerDestroy>("Crate", bonus.transform, 17, 0.5f, 0.8f, 0.8f);

        pices.Levels = new List<LevelPices>();
        // Create uses Levels[level - 1], so level 1 (index 0) and every odd level get coins,
        // target and bonus, while even levels get coins, kill and target. Three pieces make each
        // level 60 units long.
        for (int i = 0; i < 12; i++)
        {
            LevelPices data = new LevelPices();
            data.Pices = i % 2 == 0 ? new List<GameObject> { coins, target, bonus } : new List<GameObject> { coins, kill, target };
            data.LevelTime = 20;
            data.LevelCoins = 3;
            data.LevelDynamits = 1;
            pices.Levels.Add(data);
        }
    }
}

using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void IntroFadesInAndATapOpensTheStartMenu()
    {
        Host.Start();
        Host.Wait(0.5f);
        Assert.True(Play.Find("Logo").GetComponent<SpriteRenderer>().material.color.a > 0.2f);
        Host.Tap();
        Assert.NotNull(Play.Find("Transition"));
        Host.Wait(2.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void StartMenuCreditsClearExitAndStart()
    {
        Play.Menu();
        Play.Tap("Credits");
        Assert.NotNull(Play.Find("CreditsPanel"));
        Play.Tap("Credits");
        Assert.Null(Play.Find("CreditsPanel"));
        Input.SetMouse(Camera.main.WorldToScreenPoint(Play.Find("Credits").transform.position), true);
        Host.Frame();
        Input.SetMouse(Vector3.zero, true);
        Host.Frame();
        Input.SetMouse(Vector3.zero, false);
        Host.Frame();
        Assert.NotNull(Play.Find("CreditsPanel"));
        PlayerPrefs.SetInt("CurrentLevel", 5);
        Host.Key(KeyCode.C);
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel", 1));
        Play.Tap("Start");
        Host.Wait(1.2f);
        Assert.Equal(2, Application.loadedLevel);
        Play.Menu();
        Play.Tap("Exit");
        Assert.True(Engine.Quitted);
    }

    [Fact]
    public void LanguageButtonPicksSavesAndTranslates()
    {
        Play.Menu();
        Play.Tap("Language");
        Host.Wait(0.6f);
        Play.Tap("Svenska");
        Host.Wait(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("LangPicked", 0));
        Assert.Equal("Gruvvagnen", Play.Text("Title"));
        Assert.Equal("Gruvvagnen", Play.Text("TitleFollower"));
        Assert.Equal(0.9f, Play.Find("Title").GetComponent<tk2dTextMesh>().scale.x, 3);
        Host.Key(KeyCode.A);
        Assert.Equal("Grubenwagen", Play.Text("Title"));
        Assert.Equal("Spielen", Play.Text("StartLabel"));
        Host.Key(KeyCode.A);
        Assert.Equal("Mine Cart", Play.Text("Title"));
        Host.Key(KeyCode.A);
        KTranslation.Staticlangs = null;
        Host.Load(0);
        Host.Load(1);
        Host.Frame();
        Assert.Equal("Gruvvagnen", Play.Text("Title"));
    }

    [Fact]
    public void LevelMapShowsUnlockedLevelsWithStarsAndOpensOne()
    {
        Host.Start();
        PlayerPrefs.SetInt("CurrentLevel", 3);
        PlayerPrefs.SetInt("levelStars2", 2);
        Host.Load(2);
        Host.Wait(1.2f);
        Assert.Equal("2", Play.Text("Level2Nr"));
        Assert.True(Play.Find("Level3").GetComponent<KButton>().enabled);
        Assert.False(Play.Find("Level4").GetComponent<KButton>().enabled);
        Assert.Equal(0.8f, Play.Find("Level2Star2").GetComponent<SpriteRenderer>().color.g);
        Assert.Equal(0f, Play.Find("Level2Star3").GetComponent<SpriteRenderer>().color.g);
        Play.Tap("Level4");
        Host.Wait(1.2f);
        Assert.Equal(2, Application.loadedLevel);
        Play.Tap("Level2");
        Host.Wait(1.2f);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(2, WorldHelper.LevelPicked);
    }

    [Fact]
    public void MapShowsTheTotals()
    {
        Host.Start();
        WorldHelper.ChangeCoin(250);
        PlayerPrefs.SetInt("levelStars1", 3);
        PlayerPrefs.SetInt("levelStars12", 1);
        PlayerPrefs.SetInt("TotalThrows", 4);
        PlayerPrefs.SetInt("TotalCoinsTaken", 7);
        Host.Load(2);
        Host.Frame();
        Assert.Equal("250", Play.Text("CoinsTotal"));
        Assert.Equal("4/36", Play.Text("StarsTotal"));
        Assert.Equal("4", Play.Text("ThrowsTotal"));
        Assert.Equal("7", Play.Text("CoinsTakenTotal"));
    }

    [Fact]
    public void CartShopBuysAndSelectsACart()
    {
        Play.Load(2);
        WorldHelper.ChangeCoin(150);
        Play.Tap("Shop");
        Host.Wait(2);
        Assert.Equal("Old cart", Play.Text("CartName"));
        Assert.True(Vector3.Distance(Play.Find("Camera").transform.position, new Vector3(30, 0, -10)) < 5);
        Play.Tap("NextCart");
        Host.Wait(0.6f);
        Assert.Equal("Red cart", Play.Text("CartName"));
        Assert.True(Play.Find("CartHolder(Clone)").animation.IsPlaying("CenterLeft"));
        Assert.Equal("100", Play.Text("Cost"));
        Play.Tap("Buy");
        Assert.Equal(50, WorldHelper.GetTotalCoins());
        Assert.Equal(1, PlayerPrefs.GetInt("KartNr1", 0));
        Host.Wait(0.6f);
        Play.Tap("Select");
        Assert.Equal(1, PlayerPrefs.GetInt("currentKart", 0));
        Assert.Null(Play.Find("Select"));
        Play.Tap("ShopBack");
        Assert.Null(Play.Find("KartShop"));
    }

    [Fact]
    public void UpgradeShopBuysALevelAndShowsInfo()
    {
        Play.Load(2);
        WorldHelper.ChangeCoin(1000);
        Play.Tap("Shop");
        Host.Wait(0.6f);
        Play.Tap("Upgrades");
        Host.Wait(0.6f);
        Play.Tap("Upgrade0");
        Assert.Equal(2, PlayerPrefs.GetInt("Upgrade0", 1));
        Assert.Equal(900, WorldHelper.GetTotalCoins());
        Assert.Equal("2/10", Play.Text("Upgrade0Level"));
        Assert.Equal("200", Play.Text("Upgrade0Cost"));
        Play.Tap("Upgrade0");
        Assert.Equal(700, WorldHelper.GetTotalCoins());
        Play.Tap("Upgrade1Info");
        Assert.Equal("Magnet", Play.Text("InfoName"));
        Assert.Equal("Draws coins from further", Play.Text("InfoText"));
        Host.Wait(0.6f);
        Play.Tap("InfoClose");
        Assert.Null(Play.Find("Info"));
        Play.Tap("Carts");
        Assert.NotNull(Play.Find("KartShop"));
        Assert.Null(Play.Find("UpgradeShop"));
        Host.Load(3);
        Assert.Equal(6, WorldHelper.player.CurrentSpeed);
    }

    [Fact]
    public void LevelIsBuiltAndTheKartRunsJumpsAndIsFollowed()
    {
        Play.Level(1);
        Assert.NotNull(Play.Find("BonusPice(Clone)"));
        Assert.Equal(60, WorldHelper.piceHandler.EndX);
        Host.Wait(1);
        Assert.InRange(WorldHelper.PlayerPos.x, 4, 6);
        Host.Tap();
        Host.Wait(0.1f);
        Assert.True(WorldHelper.PlayerPos.y > 0.3f);
        Host.Wait(1.5f);
        Assert.Equal(0, WorldHelper.PlayerPos.y);
        Assert.True(Play.Find("Camera").transform.position.x > WorldHelper.PlayerPos.x);
        Assert.True(Play.Find("Background").GetComponentsInChildren<SpriteRenderer>().Length > 12);
        Assert.InRange(Play.Find("Level").GetComponent<Timer>().GetTimer, 2.5f, 3);
    }

    [Fact]
    public void PickupsAndTriggersAct()
    {
        Play.Level(1);
        Play.RunTo(17);
        Assert.Equal(3, WorldHelper.GetItem(0));
        Assert.Equal(3, PlayerPrefs.GetInt("TotalCoinsTaken", 0));
        Assert.NotNull(Play.Find("CoinUp(Clone)"));
        Assert.Null(Play.Find("Coin0"));
        Play.RunTo(44);
        Assert.Equal(8, WorldHelper.player.CurrentSpeed);
        Play.RunTo(52);
        Assert.Equal(6, WorldHelper.player.CurrentSpeed);
        Assert.Equal("Bell", SoundEffectPlayer.EffectPlayer.GetComponent<AudioSource>().clip.name);
        Play.RunTo(56);
        Assert.Equal("LampOn", Play.Find("Lamp").GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(Play.Find("UpperTrack").GetComponent<EdgeCollider2D>().enabled);
        Assert.Equal(0.5f, WorldHelper.PlayerPos.y, 3);
        Play.RunTo(58);
        Assert.Null(Play.Find("Crate"));
    }

    [Fact]
    public void SignsShowWhileNearAndWarnOfKillStones()
    {
        Play.Level(2);
        Host.Wait(0.5f);
        Assert.NotNull(Play.Find("Help0"));
        Assert.Equal("Tap to jump", Play.Text("Help0"));
        Host.Wait(1);
        Assert.Null(Play.Find("Help0"));
        Assert.NotNull(Play.Find("WarningArrow"));
        Play.Find("KillStone").transform.position += new Vector3(100, 0, 0);
        Host.Frame();
        Assert.Null(Play.Find("WarningArrow"));
        Play.Level(1);
        Play.RunTo(23);
        Assert.NotNull(Play.Find("Warning(Clone)"));
        Assert.Equal(Play.Find("Camera").transform, Play.Find("Warning(Clone)").transform.parent);
    }

    [Fact]
    public void DynamiteThrownAtATargetExplodesAndCounts()
    {
        Play.Level(1);
        Play.RunTo(22);
        Play.Tap("Target");
        Host.Wait(0.1f);
        Assert.Equal(0, WorldHelper.PlayerPos.y);
        Assert.NotNull(Play.Find("Dynamite"));
        Host.Wait(1);
        Assert.Null(Play.Find("Target"));
        Assert.Null(Play.Find("Dynamite"));
        Assert.Equal(1, WorldHelper.GetItem(2));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalThrows", 0));
        Assert.True(WorldHelper.skaka.SkakId > 0);
    }

    [Fact]
    public void CrashShowsTheSafetyScreenAndTheRunGoesOn()
    {
        Play.Level(2);
        Play.RunTo(31);
        Host.Wait(0.3f);
        Assert.NotNull(Play.Find("Safety"));
        Assert.True(WorldHelper.GamePaused);
        float x = WorldHelper.PlayerPos.x;
        Host.Wait(0.6f);
        Play.Tap("SafetyGo");
        Host.Wait(0.5f);
        Assert.Null(Play.Find("Safety"));
        Assert.True(WorldHelper.PlayerPos.x > x + 1);
        Assert.True(WorldHelper.startLevel.CanRestart);
        Assert.Null(Play.Find("KillStone"));
    }

    [Fact]
    public void PauseLowersTheMusicAndContinueOrRestartGoOn()
    {
        Play.Level(1);
        Host.Wait(1);
        Play.Tap("Pause");
        Assert.True(WorldHelper.GamePaused);
        float x = WorldHelper.PlayerPos.x;
        Host.Wait(1);
        Assert.Equal(x, WorldHelper.PlayerPos.x);
        Assert.All(Play.Musik(), s => Assert.True(s.volume < 0.5f));
        Play.Tap("Continue");
        Host.Wait(0.5f);
        Assert.True(WorldHelper.PlayerPos.x > x);
        Play.Tap("Pause");
        Host.Wait(0.6f);
        Play.Tap("Restart");
        Assert.InRange(WorldHelper.PlayerPos.x, 0, 0.5f);
        Assert.False(WorldHelper.GamePaused);
        Assert.Null(Play.Find("PauseMenu"));
        Play.Tap("Pause");
        Host.Wait(0.6f);
        Play.Tap("MainMenu");
        Host.Wait(2.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void WinningSavesStarsBanksCoinsAndUnlocksTheNextLevel()
    {
        Play.Level(1);
        Play.RunTo(60);
        Assert.NotNull(Play.Find("WinMenu"));
        Assert.Equal("0:20", Play.Text("TimeText"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelStars1", 0));
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevel", 0));
        Assert.Equal(3, WorldHelper.GetTotalCoins());
        Assert.Equal(0.3f, Play.Find("DynamiteStar").GetComponent<SpriteRenderer>().color.r);
        Assert.Equal(0, Play.Find("CoinsStar").transform.localScale.x);
        Host.Wait(1.5f);
        Assert.Equal(1, Play.Find("CoinsStar").transform.localScale.x);
        Play.Tap("NextLevel");
        Assert.Equal(2, WorldHelper.LevelPicked);
        Assert.Null(Play.Find("WinMenu"));
        Assert.NotNull(Play.Find("KillPice(Clone)"));
    }

    [Fact]
    public void MusicCrossFadesSwitchesAndEffectsPlay()
    {
        Play.Menu();
        AudioSource[] sources = Play.Musik();
        Assert.Equal(1, sources[1].volume);
        Assert.Equal("Menu", sources[1].clip.name);
        MusikPlayer.MPlayer.PlaySong("Menu", "Musik", MusikPlayerState.CrossFeed, true);
        Host.Wait(0.5f);
        Assert.InRange(sources[1].volume, 0.3f, 0.7f);
        Assert.InRange(sources[0].volume, 0.3f, 0.7f);
        MusikPlayer.MPlayer.PlaySong("Menu", "Musik", MusikPlayerState.DirectSwitch, true);
        Host.Frame();
        Assert.Equal(1, sources[1].volume);
        Assert.Equal(0, sources[0].volume);
        MusikPlayer.MPlayer.FeadToVolume("Musik", 0.5f, 1);
        Host.Wait(1);
        Assert.Equal(0.5f, sources[1].volume, 1);
        SoundEffectPlayer.EffectPlayer.PlayEffect("Coin");
        Assert.Equal("Coin", SoundEffectPlayer.EffectPlayer.GetComponent<AudioSource>().clip.name);
        Assert.True(SoundEffectPlayer.EffectPlayer.GetComponent<AudioSource>().isPlaying);
        MusikHandlerData single = new MusikHandlerData();
        single.TotalSoundSourse = 1;
        single.Create(new GameObject("Single").transform);
        single.Sett(MusikPlayer.MPlayer.MusikStandardSettings);
        single.Play(sources[0].clip, MusikPlayerState.CrossFeed, true);
        MusikPlayer.MPlayer.MusikHandlersData.Add(single);
        Host.Wait(0.3f);
        Assert.InRange(Play.Find("Single").GetComponentsInChildren<AudioSource>()[1].volume, 0.1f, 0.5f);
    }

    [Fact]
    public void EffectsFollowCopyScaleSpinAndFade()
    {
        Play.Menu();
        Assert.Equal(Play.Find("Title").transform, Play.Find("TitleShadow(Clone)").transform.parent);
        Assert.Equal("Start", Play.Text("New Game Object(Clone)"));
        Assert.True(Play.Find("Spark(Clone)") != null);
        Assert.NotEqual(Quaternion.identity.z, Play.Find("Wheel").transform.rotation.z);
        Input.SetMouse(Camera.main.WorldToScreenPoint(Vector3.zero), true);
        Host.Frame();
        Host.Frame();
        Assert.Equal(1.2f, Play.Find("Start").transform.localScale.x, 3);
        Input.SetMouse(Vector3.zero, false);
        Host.Wait(0.5f);
        Assert.Equal(1, Play.Find("Start").transform.localScale.x);

        Kfead fead = Play.Find("Wheel").AddComponent<Kfead>();
        fead.render2 = fead.GetComponent<SpriteRenderer>();
        fead.BeginFead(2, 1, 0);
        Host.Wait(0.25f);
        Assert.InRange(fead.render2.color.a, 0.4f, 0.6f);
        fead.Sett(0);
        Assert.False(fead.renderer.enabled);
    }
}

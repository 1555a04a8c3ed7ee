/*
 * Each test starts the host, sets coins or PlayerPrefs, and then checks one game rule through
 * taps, waits and frames. The rules cover cart paging and price, upgrade cost and cap, level-map
 * paging, coin pickup, restart after a crash, saved stars and coins, and music fades.
 */
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Fact]
    public void CartShopRefusesTooFewCoinsAndHidesPagingAtTheEnds()
    {
        Play.Load(2);
        // With 250 coins the gold cart is refused; 250 + 50 = 300 later buys it and leaves 0, so
        // its price is 300.
        WorldHelper.ChangeCoin(250);
        Play.Tap("Shop");
        Host.Wait(0.6f);
        Assert.Null(Play.Find("PrevCart"));
        Assert.Null(Play.Find("Buy"));
        Play.Tap("NextCart");
        Host.Wait(0.6f);
        Play.Tap("NextCart");
        Host.Wait(0.6f);
        // Two NextCart taps reach the last cart, where NextCart is removed.
        Assert.Null(Play.Find("NextCart"));
        Assert.Equal("Gold cart", Play.Text("CartName"));
        Play.Tap("Buy");
        Host.Wait(0.3f);
        Assert.Equal(250, WorldHelper.GetTotalCoins());
        Assert.Equal(0, PlayerPrefs.GetInt("KartNr2", 0));
        Assert.NotNull(Play.Find("Buy"));
        WorldHelper.ChangeCoin(50);
        Play.Tap("Buy");
        Assert.Equal(0, WorldHelper.GetTotalCoins());
    }

    [Fact]
    public void UpgradeCostRisesRefusesTooFewCoinsAndStopsAtTen()
    {
        Host.Start();
        // Upgrade0 starts one below the cap of 10; its shown cost of 900 leaves 1000 − 900 = 100
        // coins.
        PlayerPrefs.SetInt("Upgrade0", 9);
        PlayerPrefs.SetInt("Upgrade1", 3);
        WorldHelper.ChangeCoin(1000);
        Host.Load(2);
        Host.Wait(1.2f);
        Play.Tap("Shop");
        Host.Wait(0.6f);
        Play.Tap("Upgrades");
        Host.Wait(0.6f);
        Assert.Equal("900", Play.Text("Upgrade0Cost"));
        Play.Tap("Upgrade0");
        Assert.Equal(10, PlayerPrefs.GetInt("Upgrade0", 1));
        Assert.Equal(100, WorldHelper.GetTotalCoins());
        // At level 10 the upgrade button and its cost label are both removed.
        Assert.Null(Play.Find("Upgrade0"));
        Assert.Null(Play.Find("Upgrade0Cost"));
        Play.Tap("Upgrade1");
        // The 100 coins left do not cover Upgrade1, so neither its level nor the coins change.
        Assert.Equal(3, PlayerPrefs.GetInt("Upgrade1", 1));
        Assert.Equal(100, WorldHelper.GetTotalCoins());
    }

    [Fact]
    public void LevelMapPagesIgnoresTapsWhileLikeTheGameIsUpAndGoesBackToTheMenu()
    {
        Host.Start();
        // With CurrentLevel 12, the first page shows levels 1 to 10 and the second page starts at
        // 11 and has no Level3 slot.
        PlayerPrefs.SetInt("CurrentLevel", 12);
        Host.Load(2);
        Host.Wait(1.2f);
        Assert.Null(Play.Find("Prev"));
        Play.Tap("Next");
        Assert.Equal("11", Play.Text("Level1Nr"));
        Assert.Null(Play.Find("Level3"));
        Assert.Null(Play.Find("Next"));
        Host.Wait(0.6f);
        Play.Tap("Prev");
        Assert.Equal("10", Play.Text("Level10Nr"));
        // While Aktive is set, the Level1 tap is ignored and scene 2 stays loaded.
        LikeTheGame.instance.Aktive = true;
        Play.Tap("Level1");
        Host.Wait(1.2f);
        Assert.Equal(2, Application.loadedLevel);
        LikeTheGame.instance.Aktive = false;
        Play.Tap("Menu");
        Host.Wait(1.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MagnetReachGrowsWithTheUpgrade()
    {
        Play.Level(1);
        Host.Wait(0.9f);
        // With default upgrades, Coin0 is still at x 8 after 0.9 and nothing is collected.
        Assert.Equal(8, Play.Find("Coin0").transform.position.x);
        Assert.Equal(0, WorldHelper.GetItem(0));
        Host.Start();
        PlayerPrefs.SetInt("Upgrade1", 10);
        Host.Load(3);
        Host.Wait(0.9f);
        // With Upgrade1 at 10, the same wait already yields one item.
        Assert.Equal(1, WorldHelper.GetItem(0));
    }

    [Fact]
    public void RestartAfterACrashClearsTheRunAndTheGuiCanNotRestartMeanwhile()
    {
        Play.Level(2);
        Play.RunTo(31);
        Host.Wait(0.3f);
        Assert.Equal(3, WorldHelper.GetItem(0));
        Play.Tap("Pause");
        Host.Wait(0.6f);
        // Restart from the pause menu does not reset the run at once; the player is still past 30
        // until SafetyRestart is tapped.
        Play.Tap("Restart");
        Assert.True(WorldHelper.PlayerPos.x > 30);
        Play.Tap("Pause");
        Host.Wait(0.6f);
        Play.Tap("SafetyRestart");
        Host.Frame();
        // One frame after SafetyRestart, the items, player position and timer are back at zero,
        // Coin0 is back and both menus are closed.
        Assert.Equal(0, WorldHelper.GetItem(0));
        Assert.InRange(WorldHelper.PlayerPos.x, 0, 0.5f);
        Assert.InRange(Play.Find("Level").GetComponent<Timer>().GetTimer, 0, 0.1f);
        Assert.NotNull(Play.Find("Coin0"));
        Assert.Null(Play.Find("Safety"));
        Assert.Null(Play.Find("PauseMenu"));
    }

    [Fact]
    public void AWorseWinKeepsTheBetterStarsAndCoinsAddUp()
    {
        Host.Start();
        PlayerPrefs.SetInt("levelStars1", 3);
        PlayerPrefs.SetInt("CurrentLevel", 5);
        WorldHelper.ChangeCoin(10);
        WorldHelper.LevelPicked = 1;
        Host.Load(3);
        // Running to 60 finishes level 1; the saved 3 stars and CurrentLevel 5 stay, and the coins
        // grow from 10 to 13.
        Play.RunTo(60);
        Assert.Equal(3, PlayerPrefs.GetInt("levelStars1", 0));
        Assert.Equal(5, PlayerPrefs.GetInt("CurrentLevel", 0));
        Assert.Equal(13, WorldHelper.GetTotalCoins());
    }

    [Fact]
    public void StopAndGoAndFadeInBringTheNewSongUp()
    {
        Play.Menu();
        AudioSource[] sources = Play.Musik();
        // With StopAndGo, the other source is at half volume after 0.5 while the new one stays
        // silent, and it reaches full volume by 2.2.
        MusikPlayer.MPlayer.PlaySong("Menu", "Musik", MusikPlayerState.StopAndGo, true);
        Host.Wait(0.5f);
        Assert.InRange(sources[1].volume, 0.4f, 0.6f);
        Assert.Equal(0, sources[0].volume);
        Host.Wait(1.7f);
        Assert.Equal(1, sources[0].volume);
        // With FeadInNew, the new source stays at full volume while the other is at half.
        MusikPlayer.MPlayer.PlaySong("Menu", "Musik", MusikPlayerState.FeadInNew, true);
        Host.Wait(0.5f);
        Assert.InRange(sources[1].volume, 0.4f, 0.6f);
        Assert.Equal(1, sources[0].volume);
    }
}

/*
 * Tests drive Main_for_amulets through the Player host. Each Launch stores a coin count, builds a
 * fresh Player and runs one empty frame; the test then taps buttons and checks the shown objects,
 * counter texts and stored keys. Prefs are cleared only when a test starts, so within one test
 * each new launch sees the amulet number and part stored by earlier ones.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class AmuletTests : AppTest
{
    /// <summary>
    /// fields are extra name=value arguments such as "InfoInt=8".
    /// </summary>
    static Player Launch(int coins, params string[] fields)
    {
        PlayerPrefs.SetInt("coins", coins);
        Player player = new Player(new[] { "Main_for_amulets" }.Concat(fields).ToArray());
        // The empty frame runs Update once before any button, so the launch state is already
        // shown.
        player.Frame("");
        return player;
    }

    [Fact]
    public void CoinsDrawAnAmuletAndOpenItsParts()
    {
        // With 4 coins the draw is refused: only noChakra shows, no amulet number is stored and
        // the counter still reads 4.
        Player player = Launch(4);
        player.Frame("randomAmulet");
        Assert.Equal(new[] { "noChakra" }, player.Shown());
        Assert.Equal(0, PlayerPrefs.GetInt("numberd"));
        Assert.Equal("4", player.Get<Main_for_amulets>().coinsCounter2.text);

        player = Launch(5);
        player.Frame("randomAmulet");
        // The amulet number is random, so the expected names are built from the stored value.
        int n = PlayerPrefs.GetInt("numberd");
        Assert.Equal(new[] { "Amulet" + n, "firstPartOfAmulet" + n, "yourAmulet" + n, "fireAnimation", "updateDragon1" }, player.Shown());
        Assert.Equal(1, PlayerPrefs.GetInt("bool" + n + "d"));
        Assert.Equal(1, PlayerPrefs.GetInt("part"));
        // The wait outlasts the timed Destroy of fireAnimation, after which activeSelf reports it
        // inactive.
        Thread.Sleep(2200);
        Assert.DoesNotContain("fireAnimation", player.Shown());

        // Upgrades take 10 and then 15 coins, and part goes 1, 2, 3. After the third part, no
        // updateDragon button shows.
        player = Launch(10);
        player.Frame("updateAmulet1");
        Assert.Equal(2, PlayerPrefs.GetInt("part"));
        Assert.Contains("updateDragon2", player.Shown());
        player = Launch(15);
        player.Frame("updateAmulet2");
        Assert.Equal(3, PlayerPrefs.GetInt("part"));
        // Where keeps the order of Shown, so the parts must appear in field order.
        Assert.Equal(new[] { "Amulet" + n, "firstPartOfAmulet" + n, "secondPartOfAmulet" + n, "thirdPartOfAmulet" + n }, player.Shown().Where(name => name.EndsWith("Amulet" + n)));
        Assert.DoesNotContain(player.Shown(), name => name.StartsWith("updateDragon"));
    }

    [Fact]
    public void UpgradesBelowTheirThresholdsShowNoChakra()
    {
        // One coin below each threshold, 9 and 14, shows noChakra and leaves part at 1.
        PlayerPrefs.SetInt("numberd", 2);
        PlayerPrefs.SetInt("part", 1);
        Player player = Launch(9);
        player.Frame("updateAmulet1");
        Assert.Contains("noChakra", player.Shown());
        player = Launch(14);
        player.Frame("updateAmulet2");
        Assert.Contains("noChakra", player.Shown());
        Assert.Equal(1, PlayerPrefs.GetInt("part"));
    }

    [Fact]
    public void LaterLaunchShowsTheStoredAmuletAndParts()
    {
        PlayerPrefs.SetInt("numberd", 3);
        PlayerPrefs.SetInt("part", 2);
        PlayerPrefs.SetInt("coins", 7);
        // Built without Launch, so defineAmulet can be activated before the first Update runs.
        Player player = new Player("Main_for_amulets");
        player.Get<Main_for_amulets>().defineAmulet.SetActive(true);
        player.Frame("");
        Assert.Equal(new[] { "Amulet3", "firstPartOfAmulet3", "secondPartOfAmulet3", "updateDragon2" }, player.Shown());
        Assert.Equal("7", player.Get<Main_for_amulets>().coinsCounter1.text);
    }

    [Fact]
    public void MenuButtonsSwitchPopupsAndScenes()
    {
        // InfoInt and ComeBackScene become the scenes that buttonInfo and
        // buttonForComeBackMainScene load, 8 and 2.
        Player player = Launch(0, "InfoInt=8", "ComeBackScene=2");
        player.Frame("buttonOpenAmuletMenu");
        Assert.Equal(new[] { "amuletMenu" }, player.Shown());
        player.Frame("randomAmulet");
        player.Frame("buttonExitAmuletMenu");
        Assert.Equal(new[] { "coinsCounterGO", "openAmuletMenu" }, player.Shown());

        Main_for_amulets amulets = player.Get<Main_for_amulets>();
        // Each popup is opened by hand, and each exit button must hide its own popup again.
        foreach (GameObject popup in new[] { amulets.noChakra, amulets.yourAmulet1, amulets.yourAmulet2, amulets.yourAmulet3 })
        {
            popup.SetActive(true);
        }
        foreach (string button in new[] { "buttonExitChakra", "buttonExitYourAmulet1", "buttonExitYourAmulet2", "buttonExitYourAmulet3", "buttonInfo", "buttonForComeBackMainScene" })
        {
            player.Frame(button);
        }
        Assert.Equal(new[] { "coinsCounterGO", "openAmuletMenu" }, player.Shown());
        Assert.Equal(new[] { "LoadScene 8", "LoadScene 2" }, Printed());
    }

    [Fact]
    public void DailyRewardOnceADayAndAgainAfterTesting()
    {
        // Text_pregnancy=4 is the scene forSecondScene loads on every tap. The first tap stores
        // today as yy-MM-dd in DataSave. After two taps, coins and rate have each risen once, and
        // testing allows one more reward.
        Player player = Launch(3, "Text_pregnancy=4");
        player.Frame("forSecondScene");
        Assert.Equal(Today, PlayerPrefs.GetString("DataSave"));
        player.Frame("forSecondScene");
        Assert.Equal(4, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("rate"));

        player.Frame("testing");
        player.Frame("forSecondScene");
        Assert.Equal(5, PlayerPrefs.GetInt("coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("rate"));
        Assert.Equal(new[] { "LoadScene 4", "LoadScene 4", "LoadScene 4" }, Printed());
    }

    [Fact]
    public void CompletedRewardedVideoAddsSixCoins()
    {
        // The StartApp stub completes a loaded rewarded video at once, so ShowRewVideo takes 1
        // coin to 7. adShow then adds six more and hides noChakra.
        Player player = Launch(1);
        player.Frame("ShowRewVideo");
        Assert.Equal(7, PlayerPrefs.GetInt("coins"));
        player.Get<Main_for_amulets>().noChakra.SetActive(true);
        player.Frame("adShow");
        Assert.Equal(13, PlayerPrefs.GetInt("coins"));
        Assert.DoesNotContain("noChakra", player.Shown());
    }
}

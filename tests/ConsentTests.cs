/*
 * Tests the consent and intro scripts through Player. They tap Privacy_polici, Button_1st and
 * Chekonfirstenter buttons, then read the LoadScene, OpenURL and Quit lines the stubs print and
 * the limon and fixblack prefs. Building a Player alone runs Awake and Start, which stands for a
 * later launch.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class ConsentTests : AppTest
{
    [Fact]
    public void ConsentGateStoresAgreementAndRoutesTheNextLaunch()
    {
        Player player = new Player("Privacy_polici");
        // A first launch with empty prefs prints nothing.
        Assert.Empty(Printed());

        // NotAgree opens YesOrNo, NotAgreeNo closes it, and NotAgreeYes quits.
        player.Frame("NotAgree");
        Assert.True(player.Get<Privacy_polici>().YesOrNo.activeSelf);
        player.Frame("NotAgreeNo");
        Assert.False(player.Get<Privacy_polici>().YesOrNo.activeSelf);
        player.Frame("Link");
        player.Frame("NotAgreeYes");
        Assert.Equal(new[] { "OpenURL https://privacy.example/policy", "Quit" }, Printed());
        player.Frame("Agree");
        Assert.Equal(1, PlayerPrefs.GetInt("limon"));
        Assert.Equal(new[] { "LoadScene 7" }, Printed());

        // Agree stored limon 1, so the next launch goes straight to scene 7.
        new Player("Privacy_polici");
        Assert.Equal(new[] { "LoadScene 7" }, Printed());
    }

    [Fact]
    public void IntroButtonsLoadTheirScenesAndNextSkipsTheIntroLater()
    {
        // The int settings are the scenes each button loads. Exit loads scene 6 and prints no
        // Quit.
        Player player = new Player("Button_1st", "Chekonfirstenter", "zeroscene=1", "firstsceneback=2", "firstscenenext=4", "forexit=6");
        player.Frame("forZeroScene");
        player.Frame("forFirstSceneBack");
        player.Frame("Exit");
        player.Frame("Link");
        Assert.Equal(new[] { "LoadScene 1", "LoadScene 2", "LoadScene 6", "OpenURL https://social.example/profile" }, Printed());

        player.Frame("forFirstSceneNext");
        Assert.Equal(2, PlayerPrefs.GetInt("limon"));
        Assert.Equal(new[] { "LoadScene 4" }, Printed());

        // With limon at 2, Chekonfirstenter loads scene 3 and Privacy_polici loads scene 9.
        new Player("Chekonfirstenter");
        new Player("Privacy_polici");
        Assert.Equal(new[] { "LoadScene 3", "LoadScene 9" }, Printed());
    }

    [Fact]
    public void IntroCheckStaysBeforeTheIntroIsDone()
    {
        PlayerPrefs.SetInt("limon", 1);
        new Player("Chekonfirstenter");
        Assert.Empty(Printed());
    }

    [Fact]
    public void RussianLanguageRoutesInAwake()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // The stub's systemLanguage reads CurrentUICulture. The finally block restores it so later
        // tests keep their culture.
        CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
        try
        {
            PlayerPrefs.SetInt("fixblack", 5);
            new Player("Privacy_polici");
            Assert.Equal(0, PlayerPrefs.GetInt("fixblack"));
            Assert.Equal(new[] { "LoadScene 1" }, Printed());

            PlayerPrefs.SetInt("limon", 2);
            new Player("Privacy_polici");
            Assert.Equal(new[] { "LoadScene 3", "LoadScene 9" }, Printed());
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }
}

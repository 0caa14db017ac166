/*
 * Tests Mein_for_prediction, which draws one of 35 predictions shown through the fields text1 to
 * text35. They check the bool flags marking used predictions, the number and DataSave keys, and
 * the scene and rating buttons. A stale DataSave stands for a new day.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PredictionTests : AppTest
{
    [Fact]
    public void NewDayDrawsOnePredictionAndKeepsItForTheDay()
    {
        PlayerPrefs.SetInt("coins", 4);
        Player player = new Player("Mein_for_prediction");
        player.Frame("");
        // Single fails unless exactly one object shows. The prediction number is read from the
        // field name after "text".
        int n = int.Parse(Assert.Single(player.Shown()).Substring("text".Length));
        Assert.Equal(1, PlayerPrefs.GetInt("bool" + n));
        Assert.Equal(n, PlayerPrefs.GetInt("number"));
        Assert.Equal(Today, PlayerPrefs.GetString("DataSave"));
        Assert.Equal("4", player.Get<Mein_for_prediction>().coinstext.text);

        player.Frame("");
        Assert.Equal(new[] { "text" + n }, player.Shown());
        // A later launch on the same day shows the same prediction instead of drawing again, so
        // exactly one of the 35 flags is set.
        Player nextLaunch = new Player("Mein_for_prediction");
        nextLaunch.Frame("");
        Assert.Equal(new[] { "text" + n }, nextLaunch.Shown());
        Assert.Equal(1, Enumerable.Range(1, 35).Sum(i => PlayerPrefs.GetInt("bool" + i)));
    }

    [Fact]
    public void UsedPredictionIsNeverDrawn()
    {
        // With predictions 1 to 34 marked used, each of 600 new-day launches may show only text35.
        // The repeats give the random draw many chances to pick a used one.
        for (int i = 1; i <= 34; i++)
        {
            PlayerPrefs.SetInt("bool" + i, 1);
        }
        for (int launch = 0; launch < 600; launch++)
        {
            PlayerPrefs.SetString("DataSave", "10");
            Player player = new Player("Mein_for_prediction");
            player.Frame("");
            Assert.All(player.Shown(), shown => Assert.Equal("text35", shown));
        }
        Assert.Equal(35, PlayerPrefs.GetInt("number"));
    }

    [Fact]
    public void DrawOnAUsedPredictionDrawsAgainInTheNextFrame()
    {
        for (int i = 1; i <= 34; i++)
        {
            PlayerPrefs.SetInt("bool" + i, 1);
        }
        for (int launch = 0; launch < 20; launch++)
        {
            // The draw can land on a used prediction and show nothing, so frames repeat, up to
            // 1000, until one shows. It must then be text35, with DataSave moved to today.
            PlayerPrefs.SetInt("bool35", 0);
            PlayerPrefs.SetInt("number", 7);
            PlayerPrefs.SetString("DataSave", "10");
            Player player = new Player("Mein_for_prediction");
            for (int frame = 0; frame < 1000 && player.Shown().Count == 0; frame++)
            {
                player.Frame("");
            }
            Assert.Equal(new[] { "text35" }, player.Shown());
            Assert.Equal(Today, PlayerPrefs.GetString("DataSave"));
        }
    }

    [Fact]
    public void EscapeAndNextButtonLoadTheirScenes()
    {
        // The first empty frame loads nothing; the Escape frame then loads EscBack's scene 2.
        Player player = new Player("Mein_for_prediction", "EscBack=2", "NextOScene=5");
        player.Frame("");
        Assert.Empty(Printed());
        player.Frame("Escape");
        player.Frame("forFifthScene");
        Assert.Equal(new[] { "LoadScene 2", "LoadScene 5" }, Printed());
    }

    [Fact]
    public void RatingBadHidesThePromptAndRatingGoodForGood()
    {
        // A rate count of 3 shows the prompt. RatingBad hides it, and RatingGood stores rateoff 1,
        // opens the store page and keeps the prompt off at the next launch.
        PlayerPrefs.SetInt("rate", 3);
        Player player = new Player("Mein_for_prediction");
        player.Frame("RatingBad");
        Assert.False(player.Get<Mein_for_prediction>().ratingGo.activeSelf);

        player = new Player("Mein_for_prediction");
        Assert.True(player.Get<Mein_for_prediction>().ratingGo.activeSelf);
        player.Frame("RatingGood");
        Assert.Equal(1, PlayerPrefs.GetInt("rateoff"));
        Assert.Equal(new[] { "OpenURL https://play.google.com/store/apps/details?id=com.example.dailyapp" }, Printed());
        Assert.False(new Player("Mein_for_prediction").Get<Mein_for_prediction>().ratingGo.activeSelf);
    }

    /// <summary>
    /// The prompt is active at rate 3, 10 and 20 while rateoff is 0, not at 4, and never once
    /// rateoff is 1.
    /// </summary>
    [Theory]
    [InlineData(3, 0, true)]
    [InlineData(10, 0, true)]
    [InlineData(20, 0, true)]
    [InlineData(4, 0, false)]
    [InlineData(20, 1, false)]
    public void RatingPromptShowsOnlyAtItsCounts(int rate, int rateoff, bool shown)
    {
        PlayerPrefs.SetInt("rate", rate);
        PlayerPrefs.SetInt("rateoff", rateoff);
        Assert.Equal(shown, new Player("Mein_for_prediction").Get<Mein_for_prediction>().ratingGo.activeSelf);
    }
}

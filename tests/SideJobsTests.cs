/*
 * Checks the crash-counter achievement, the best score kept by the leaderboard, and the
 * interstitial that follows repeated game overs, each from a fresh Play.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class SideJobsTests
{
    [Fact]
    public void OnlyACrashAtSpeedCountsTowardsCrashMaster()
    {
        var play = new Play("CrashNumber=499");
        // The first crash comes right after the start and must not count; the second comes after
        // 1.5 s of driving and lifts 499 to 500, which reveals the achievement name and hides the
        // counter.
        string output = play.Run("show", "release space", "hit NormalWall", "show",
            "press space", "release space", "wait 1.5", "hit NormalWall", "show");
        string[] shows = output.Split("timeScale=");
        Assert.Contains("crashNumber \"499/500\"", shows[1]);
        Assert.Contains("achievementName \"??????\"", shows[2]);
        Assert.Contains("crashNumber \"499/500\"", shows[2]);
        Assert.Contains("achievementName \"#Crash Master\"", shows[3]);
        Assert.DoesNotContain("crashNumber", shows[3]);
        Assert.Equal("500", play.Prefs()["CrashNumber"]);
    }

    [Fact]
    public void LeaderboardKeepsTheBestReportedScore()
    {
        string output = new Play().Run("click GameController GotoLeaderboard", "release space", "enter checkPoint",
            "enter checkPoint", "enter Coin", "hit NormalWall", "press space", "release space", "hit NormalWall",
            "click GameController GotoLeaderboard");
        // Before any game over the board is empty; the 25 from the first run stays even though the
        // second run crashes at once.
        Assert.Equal(new[] { "Leaderboard score: none", "Leaderboard score: 25" },
            output.Split('\n').Where(l => l.StartsWith("Leaderboard score")).ToArray());
    }

    [Fact]
    public void EighthGameOverShowsAnInterstitialAndPlayGoesOn()
    {
        var run = Enumerable.Repeat(new[] { "release space", "hit NormalWall", "press space" }, 8).SelectMany(c => c);
        string output = new Play().Run(run.Concat(new[] { "release space", "show" }).ToArray());
        Assert.Single(Regex.Matches(output, "ADs: interstitial shown"));
        string beforeAd = output.Substring(0, output.IndexOf("ADs: interstitial shown"));
        // Eight crash sounds come before the single ad, so it arrives at the eighth game over, and
        // the last show proves that play went on.
        Assert.Equal(8, Regex.Matches(beforeAd, "sound: crashAudio").Count);
        Assert.Contains("GameInfo", output.Substring(output.IndexOf("timeScale=")));
    }
}

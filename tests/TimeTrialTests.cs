/*
 * Plays time mode through Play: a lap runs from releasing space to entering the checkpoint, and is
 * shown with a comma but saved as BestTime with a dot.
 */
using Xunit;

public class TimeTrialTests
{
    [Fact]
    public void FirstFinishedLapBecomesTheBestTime()
    {
        var play = new Play();
        string output = play.Run("click GameController GotoTimeMode", "show", "release space", "wait 1.5",
            "enter checkPoint", "show", "wait 3", "show", "click GameController GotoLeaderboard",
            "press space", "release space", "show");
        string[] shows = output.Split("timeScale=");
        // With no saved time, the best shows Infinity.
        Assert.Contains("bestScore \"Infinity\"", shows[1]);
        Assert.Contains("Score \"1,52\"", shows[2]);
        Assert.StartsWith("0.", shows[2]);
        Assert.Contains("Score \"1,52\"", shows[3]);
        // Slow motion at the checkpoint leaves timeScale below 1; with TimeManager's defaults,
        // 0.05 climbs by 0.5 per unscaled second and reaches 1 after 1.9 s, inside the 3 s wait.
        Assert.StartsWith("1\n", shows[3]);
        Assert.Contains("Leaderboard time: 1.52", output);
        Assert.Contains("bestScore \"1,52\"", shows[4]);
        Assert.Equal("1.52", play.Prefs()["BestTime"]);
    }

    [Fact]
    public void OnlyAFasterLapOverOneSecondIsSaved()
    {
        var slower = new Play("BestTime=1.2");
        // A 2 s lap is slower than the saved 1.2, and a 0.5 s lap is under one second; neither is
        // written.
        slower.Run("click GameController GotoTimeMode", "release space", "wait 2", "enter checkPoint");
        Assert.Equal("1.2", slower.Prefs()["BestTime"]);

        var tooShort = new Play();
        tooShort.Run("click GameController GotoTimeMode", "release space", "wait 0.5", "enter checkPoint");
        Assert.False(tooShort.Prefs().ContainsKey("BestTime"));
    }

    [Fact]
    public void ACommaCultureSavesTheSameTime()
    {
        // German culture writes decimals with a comma, yet the saved value keeps the dot.
        var play = new Play { Locale = "de_DE.UTF-8" };
        play.Run("click GameController GotoTimeMode", "release space", "wait 1.5", "enter checkPoint");
        Assert.Equal("1.52", play.Prefs()["BestTime"]);
    }

    [Fact]
    public void ACrashShowsFailsAndSavesNoTime()
    {
        var play = new Play();
        // Hitting the wall before release shows nothing; after a started run it shows FAILS and
        // saves no time.
        string output = play.Run("click GameController GotoTimeMode", "hit TimeWall", "show",
            "release space", "wait 1.5", "hit TimeWall", "show");
        string[] shows = output.Split("timeScale=");
        Assert.DoesNotContain("FAILS", shows[1]);
        Assert.Contains("Score \"FAILS\"", shows[2]);
        Assert.False(play.Prefs().ContainsKey("BestTime"));
    }
}

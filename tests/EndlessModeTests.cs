/*
 * One main-scene run from empty prefs: two short drifts, a 0.7 s perfect drift, two checkpoints
 * and a coin, a crash and a restart, then a second process that reads back what was saved.
 */
using Xunit;

public class EndlessModeTests
{
    [Fact]
    public void RunScoresDriftsCheckpointsAndCoinsThenSavesAtTheWall()
    {
        var play = new Play();
        string output = play.Run("release space", "wait 0.3",
            "press mouse0", "wait 0.4", "release mouse0", "press mouse0", "wait 0.4", "release mouse0", "show",
            "press mouse0", "wait 0.7", "release mouse0", "show",
            "enter checkPoint", "enter checkPoint", "enter Coin", "hit NormalWall", "wait 1", "show",
            "press space", "release space", "show");
        string[] shows = output.Split("timeScale=");
        Assert.Contains("Score \"0\"", shows[1]);
        // The newline pins the whole alpha value: the garage button is hidden in play and shown at
        // game over.
        Assert.Contains("UI_Garage alpha=0\n", shows[2]);
        Assert.Contains("PerfectDriftText \"PERFECT DRIFT\"", shows[2]);
        Assert.Contains("Score \"5\"", shows[2]);
        Assert.Contains("Score \"30\"", shows[3]);
        Assert.Contains("UI_Garage alpha=1\n", shows[3]);
        Assert.Contains("restartBtn", shows[3]);
        Assert.Contains("bestScore \"30\"", shows[4]);
        Assert.Contains("Score \"0\"", shows[4]);
        Assert.Contains("GameInfo", shows[4]);
        Assert.Equal("30", play.Prefs()["BestScore"]);
        Assert.Equal("1", play.Prefs()["PlayerCoin"]);
        // A new process in the same folder, so the best score and the coins come back from
        // PlayerPrefs.txt.
        string again = play.Run("show");
        Assert.Contains("bestScore \"30\"", again);
        Assert.Contains("CoinCount \"1\"", again);
    }
}

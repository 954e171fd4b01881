/*
 * Each test runs challenge mode through Play from prefs that lock exactly one car, so the
 * challenge is about that car. The tests then check the challenge panel, the result screen with
 * its ≧ or ≦ sign, the saved unlock key, and the garage afterwards.
 */
using System.Linq;
using Xunit;

public class ChallengeModeTests
{
    /// <summary>
    /// The names are in index order, so Cars[i] builds the prefs key of car i, whose sprite is car
    /// i: Eleven is car11.
    /// </summary>
    static readonly string[] Cars = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine",
        "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };

    // Every car unlocked but this one, so that the random challenge is its own
    static Play LockedOnly(string locked)
    {
        return new Play(Cars.Select(c => "car" + c + "Unlock=" + (c == locked ? 0 : 1)).ToArray());
    }

    [Fact]
    public void WonChallengeUnlocksAndSavesItsCar()
    {
        var play = LockedOnly("Eleven");
        // A win: the run starts on release space, four checkpoints score 30 and the wall ends it;
        // the last steps return to the main scene and go on to the garage.
        string output = play.Run("click GameController ChallengeScene", "show", "release space",
            "enter checkPoint", "enter checkPoint", "enter checkPoint", "enter checkPoint", "hit ChallengeWall", "show",
            "click ChallengeControl LoadMainScene", "click GameController garageScene", "show");
        // Piece n holds the nth show and whatever was printed after it, up to the next show.
        string[] shows = output.Split("timeScale=");
        Assert.Contains("ChallengeCarSprite sprite=car11", shows[1]);
        Assert.Contains("Car sprite=car11", shows[1]);
        Assert.Contains("ChallengeInfoLeft \"GET\"", shows[1]);
        Assert.Contains("ChallengeCondition \"25\"", shows[1]);
        Assert.Contains("ChallengeInfoRight \"SCORES TO WIN\"", shows[1]);
        // 30 meets the condition of 25, so the winner text shows and the restart button does not.
        Assert.Contains("Result \"30\"", shows[2]);
        Assert.Contains("Condition \"≧ 25\"", shows[2]);
        Assert.Contains("WinnerText", shows[2]);
        Assert.DoesNotContain("restartBtn", shows[2]);
        Assert.Equal("1", play.Prefs()["carElevenUnlock"]);
        Assert.Contains("unLocked11 sprite=car11", shows[3]);
        // Twenty of twenty, since the won car was the only locked one.
        Assert.Contains("carCountText \"20 / 20\"", shows[3]);
    }

    [Theory]
    [InlineData("Six", "PERFECT DRIFT TO WIN", "press mouse0", "wait 0.7", "release mouse0", "press mouse0", "wait 0.7", "release mouse0")]
    [InlineData("Fourteen", "COINS TO WIN", "enter Coin", "enter checkPoint", "enter Coin", "enter checkPoint", "enter Coin",
        "enter checkPoint", "enter Coin", "enter checkPoint", "enter Coin")]
    public void PerfectDriftAndCoinConditionsMetUnlockTheCar(string car, string condition, params string[] run)
    {
        var play = LockedOnly(car);
        // Each row's steps meet its condition: two 0.7 s mouse holds for perfect drifts, or five
        // coins with checkpoints between them.
        string output = play.Run(new[] { "click GameController ChallengeScene", "show", "release space" }
            .Concat(run).Concat(new[] { "hit ChallengeWall", "show" }).ToArray());
        Assert.Contains("ChallengeInfoRight \"" + condition + "\"", output);
        Assert.Contains("Condition \"≧ ", output);
        Assert.Equal("1", play.Prefs()["car" + car + "Unlock"]);
    }

    [Fact]
    public void ChallengeModeOpensWithEveryCarUnlocked()
    {
        // "none" matches no car, so every key is 1, and the challenge must still open with a
        // condition.
        string output = LockedOnly("none").Run("click GameController ChallengeScene", "show");
        Assert.Contains("ChallengeCondition", output);
    }

    [Fact]
    public void FailedChallengeUnlocksNothingAndRestartsWithANewOne()
    {
        var play = LockedOnly("Eleven");
        string output = play.Run("click GameController ChallengeScene", "release space", "enter checkPoint",
            "enter checkPoint", "hit ChallengeWall", "show", "press space", "release space", "show");
        string[] shows = output.Split("timeScale=");
        // Two checkpoints give 10, short of 25, so the sign turns to ≦, the restart button shows,
        // the winner text does not, and the car stays locked.
        Assert.Contains("Result \"10\"", shows[1]);
        Assert.Contains("Condition \"≦ 25\"", shows[1]);
        Assert.Contains("restartBtn", shows[1]);
        Assert.DoesNotContain("WinnerText", shows[1]);
        Assert.Equal("0", play.Prefs()["carElevenUnlock"]);
        // After the restart the only locked car is chosen again, with a condition of 25 and an
        // empty result.
        Assert.Contains("ChallengeCondition \"25\"", shows[2]);
        Assert.Contains("Result \"\"", shows[2]);
    }
}

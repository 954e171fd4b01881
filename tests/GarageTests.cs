/*
 * Buys and chooses car 11 from a set coin balance, then checks the garage screens, the saved prefs
 * and the car of the next run.
 */
using Xunit;

public class GarageTests
{
    [Fact]
    public void BuyingAndChoosingACarDrivesItInTheNextRun()
    {
        var play = new Play("PlayerCoin=100");
        string output = play.Run("click GameController garageScene", "show",
            "click GarageController purchaseCarEleven", "click GarageController chooseCareleven", "show",
            "click GarageController LoadMainScene", "show");
        string[] shows = output.Split("timeScale=");
        Assert.Contains("CoinCounter \"100\"", shows[1]);
        Assert.Contains("carCountText \"1 / 20\"", shows[1]);
        // The trailing space ends the object name; a line appears only for an active object, so
        // its absence means the icon is hidden.
        Assert.Contains("chooseIcon0 ", shows[1]);
        Assert.Contains("LockIcon11 ", shows[1]);
        Assert.Contains("costText11 \"75\"", shows[1]);
        // The sound printed during the purchase lands in the piece after the first show.
        Assert.Contains("sound: moneyInAudio", shows[1]);
        // 100 less the price of 75 leaves 25.
        Assert.Contains("CoinCounter \"25\"", shows[2]);
        Assert.Contains("unLocked11 sprite=car11", shows[2]);
        Assert.DoesNotContain("LockIcon11 ", shows[2]);
        Assert.DoesNotContain("costText11 ", shows[2]);
        Assert.Contains("chooseIcon11 ", shows[2]);
        Assert.DoesNotContain("chooseIcon0 ", shows[2]);
        Assert.Contains("Car sprite=car11", shows[3]);
        Assert.Equal("25", play.Prefs()["PlayerCoin"]);
        Assert.Equal("1", play.Prefs()["carElevenUnlock"]);
        Assert.Equal("11", play.Prefs()["CurrentCar"]);
    }

    [Fact]
    public void TooFewCoinsOnlyWarns()
    {
        // One coin short of the price of 75.
        var play = new Play("PlayerCoin=74");
        string output = play.Run("click GameController garageScene", "click GarageController purchaseCarEleven", "show");
        Assert.Contains("sound: warningAudio", output);
        Assert.DoesNotContain("moneyInAudio", output);
        Assert.Contains("CoinCounter \"74\"", output);
        Assert.Contains("LockIcon11 ", output);
        // The prefs file still holds only its first line, so nothing was saved.
        Assert.Equal(new[] { "PlayerCoin=74" }, System.IO.File.ReadAllLines(play.Folder + "/PlayerPrefs.txt"));
    }
}

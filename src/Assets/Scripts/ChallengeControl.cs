/*
 * Runs a challenge screen that offers one still-locked car as a prize and shows the target needed
 * to win it. newChallenge rolls an index from 0 to 19 and keeps it only if that car's unlock flag
 * in CarModelSetting is 0. A kept roll sets one of three static targets (score, coins or perfect
 * drifts) and fills the panel texts and sprites; a roll of an unlocked car makes it roll again.
 * ChallengeStarted clears the result area when a run begins. ChallengeOvered, called after the
 * run, compares the matching GameControl counter with the target and shows both; on a win it sets
 * the car's flag and calls the save on PlayerPrefsControl.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

/// <summary>
/// The kind of target each index gets in newChallenge must match the counter ChallengeOvered checks
/// for that same index. If they differ, the comparison reads a threshold left over from an earlier
/// challenge.
/// </summary>
public class ChallengeControl : MonoBehaviour
{
    // Button
    public GameObject nextChallengeBtn;
    // Button
    public GameObject ChallengeCarSprite;
    // Challenge mode start panel
    public GameObject startBtn;
    /// <summary>
    /// Shown only after a won challenge. Start hides it, and newChallenge gives it the same sprite
    /// as ChallengeCarSprite, so the win screen shows the car that was offered.
    /// </summary>
    public GameObject WinnerCarSprite;
    public GameObject WinnerText;
    // ChallengePanelInfo
    public GameObject ChallengeInfoPanel;
    /// <summary>
    /// The next three texts are read together as one sentence: a verb on the left, the target
    /// number in the middle and the goal on the right, for example "GET" "20" "COINS TO WIN".
    /// </summary>
    public Text ChallengeInfo;
    public Text ChallengeInfoLeft;
    public Text ChallengeCondition;
    public Text ChallengeInfoRight;

    // Score
    public Text Score;
    // ResultUI
    public Text Result;
    /// <summary>
    /// ChallengeOvered fills Result with the player's count and this field with a comparison sign
    /// plus the target. ChallengeStarted empties both.
    /// </summary>
    public Text Condition;
    //Choose Sprite in challenge mode
    public Sprite[] ChallengeSprites;
    // Record last challenge car randomly
    public static int currentChallenge;
    public static int lastChallenge;
    //DataField
    public static int UnlockPerfectDrift;
    public static int UnlockCoins;
    public static int UnlockScores;

    // Use this for initialization
    void Start()
    {
        // first challenge
        newChallenge();
        // challenge sprite Condition color changed
        ChangeConditionColor();
        // Sprite controller
        WinnerCarSprite.SetActive(false);
        // Both win elements are hidden each time the scene starts. Only a successful
        // ChallengeOvered shows them again.
        WinnerText.SetActive(false);
        // Initialize Score
        Score.text = "0";

    }

    // Update is called once per frame
    void Update()
    {

    }
    // Back to main scene
    public void LoadMainScene()
    {
        // The scene is loaded by name, so the build must contain a scene called exactly
        // "MainScene". Static values such as currentChallenge and the targets stay set after the
        // switch.
        SceneManager.LoadScene("MainScene");
    }
    // Condition Color With Color Theme Mode
    public void ChangeConditionColor()
    {
        // If Player choose Blue Mode
        if (GameControl.colorChoise == 0)
        {
            // Only ChallengeCondition and Result take the theme colour. A colorChoise outside 0–4
            // matches no branch, so both keep their current colour.
            ChallengeCondition.color = new Color32(109, 207, 246, 255);
            Result.color = new Color32(109, 207, 246, 255);
        }// If Player choose Green Mode
        else if (GameControl.colorChoise == 1)
        {
            ChallengeCondition.color = new Color32(141, 198, 63, 255);
            Result.color = new Color32(141, 198, 63, 255);
        }
        // If Player choose Yellow Mode
        else if (GameControl.colorChoise == 2)
        {
            ChallengeCondition.color = new Color32(255, 222, 23, 255);
            Result.color = new Color32(255, 222, 23, 255);
        }
        // If Player choose SpringGreen Mode
        else if (GameControl.colorChoise == 3)
        {
            ChallengeCondition.color = new Color32(43, 182, 115, 255);
            Result.color = new Color32(43, 182, 115, 255);
        }
        // If Player choose Pink Mode
        else if (GameControl.colorChoise == 4)
        {
            ChallengeCondition.color = new Color32(255, 102, 102, 255);
            Result.color = new Color32(255, 102, 102, 255);
        }
    }
    /// <summary>
    /// Called when a run begins. It blanks the result texts left from a previous attempt and hides
    /// the start button.
    /// </summary>
    public void ChallengeStarted()
    {
        Result.text = string.Empty;
        Condition.text = string.Empty;
        startBtn.SetActive(false);
    }

    /// <summary>
    /// The index groups below split 0–19 into five perfect-drift challenges, five coin challenges
    /// and ten score challenges, the same split newChallenge uses when it sets targets. The win
    /// test uses &gt;=, so a count equal to the target is a win.
    /// </summary>
    public void ChallengeOvered()
    {
        // PerfectDrift
        if (currentChallenge == 1 || currentChallenge == 4 ||
            currentChallenge == 6 || currentChallenge == 12 || currentChallenge == 15)
        {
            // This method only reads the counter GameControl kept during the run. It never resets
            // it.
            Result.text = GameControl.perfectDriftCount.ToString();
            //CompleteChallenge and unlock CoinCondition
            if (GameControl.perfectDriftCount >= UnlockPerfectDrift)
            {
                // On a win Condition shows "≧" before the target, and on a loss "≦". The sign and
                // number are shown next to the player's count in Result.
                Condition.text = "≧ " + UnlockPerfectDrift;
                //ImageUnlocked
                WinnerCarSprite.SetActive(true);
                WinnerText.SetActive(true);
                //Controll each cars Unlocked
                if (currentChallenge == 1)
                {
                    // Only the in-memory static flag changes here. Once it is 1, every later
                    // newChallenge skips this index, because its branch requires the flag to be 0.
                    CarModelSetting.carOneUnlock = 1;
                }
                else if (currentChallenge == 4)
                {
                    CarModelSetting.carFourUnlock = 1;
                }
                else if (currentChallenge == 6)
                {
                    CarModelSetting.carSixUnlock = 1;
                }
                else if (currentChallenge == 12)
                {
                    CarModelSetting.carTwelveUnlock = 1;
                }
                else if (currentChallenge == 15)
                {
                    CarModelSetting.carFifteenUnlock = 1;
                }

                // The restart button is hidden only on a win; a failed attempt leaves it as it
                // was. The save call that follows writes the flag just set, and until it runs the
                // unlock exists only in memory.
                GameObject.Find("GameController").GetComponent<GameControl>().HideRestartBtn();
                //Save the cars checkBox with playerPrefs
                GameObject.Find("GameController").GetComponent<PlayerPrefsControl>().SaveUnlockedCar();

            }
            //ChallengeFailed
            else if (GameControl.perfectDriftCount <= UnlockPerfectDrift)
            {
                // Reached whenever the drift count is below the target. No flag changes, so a
                // later newChallenge can offer the same car again.
                Condition.text = "≦ " + UnlockPerfectDrift;
            }
        }
        // Coin
        else if (currentChallenge == 3 || currentChallenge == 14 ||
                 currentChallenge == 16 || currentChallenge == 18 || currentChallenge == 19)
        {
            // Example for challenge 14 (UnlockCoins = 5): with coinCount 7, Result shows "7",
            // Condition shows "≧ 5" and car fourteen is unlocked. With coinCount 3, Condition
            // shows "≦ 5" and nothing else changes.
            Result.text = GameControl.coinCount.ToString();
            //CompleteChallenge and unlock CoinCondition
            if (GameControl.coinCount >= UnlockCoins)
            {
                // The coin count compared here rises by one for each object tagged "Coin" the car
                // touches, as CarsControl's trigger handler shows.
                Condition.text = "≧ " + UnlockCoins;
                //ImageUnlocked
                WinnerCarSprite.SetActive(true);
                WinnerText.SetActive(true);
                //Controll each cars Unlocked
                if (currentChallenge == 3)
                {
                    CarModelSetting.carThreeUnlock = 1;
                }
                else if (currentChallenge == 14)
                {
                    CarModelSetting.carFourteenUnlock = 1;
                }
                else if (currentChallenge == 16)
                {
                    CarModelSetting.carSixteenUnlock = 1;
                }
                else if (currentChallenge == 18)
                {
                    CarModelSetting.carEighteenUnlock = 1;
                }
                else if (currentChallenge == 19)
                {
                    CarModelSetting.carNineteenUnlock = 1;
                }

                // Same win steps as the drift group: hide restart, then save the unlock flags.
                GameObject.Find("GameController").GetComponent<GameControl>().HideRestartBtn();
                //Save the cars checkBox with playerPrefs
                GameObject.Find("GameController").GetComponent<PlayerPrefsControl>().SaveUnlockedCar();

            }
            //ChallengeFailed
            else if (GameControl.coinCount <= UnlockCoins)
            {
                // Reached whenever coinCount is below UnlockCoins. The car stays locked and may be
                // rolled again.
                Condition.text = "≦ " + UnlockCoins;
            }


        }
        // Scores
        else if (currentChallenge == 0 || currentChallenge == 2 || currentChallenge == 5 ||
                 currentChallenge == 7 || currentChallenge == 8 || currentChallenge == 9
                 || currentChallenge == 10 || currentChallenge == 11 || currentChallenge == 13 || currentChallenge == 17)
        {
            // From CarsControl, each checkpoint pass outside time mode adds 10 and each coin adds
            // 15. A target of 75 is therefore met, for example, by three checkpoints and three
            // coins: 30 + 45 = 75.
            Result.text = GameControl.playerScore.ToString();
            //CompleteChallenge and unlock CoinCondition
            if (GameControl.playerScore >= UnlockScores)
            {
                // Ten indices share this score group. The flag set below is chosen only by the
                // index, because all of them compare against the same UnlockScores.
                Condition.text = "≧ " + UnlockScores;
                //ImageUnlocked
                WinnerCarSprite.SetActive(true);
                WinnerText.SetActive(true);
                //Controll each cars Unlocked
                if (currentChallenge == 0)
                {
                    CarModelSetting.carZeroUnlock = 1;
                }
                else if (currentChallenge == 2)
                {
                    CarModelSetting.carTwoUnlock = 1;
                }
                else if (currentChallenge == 5)
                {
                    CarModelSetting.carFiveUnlock = 1;
                }
                else if (currentChallenge == 7)
                {
                    CarModelSetting.carSevenUnlock = 1;
                }
                else if (currentChallenge == 8)
                {
                    CarModelSetting.carEightUnlock = 1;
                }
                else if (currentChallenge == 9)
                {
                    CarModelSetting.carNineUnlock = 1;
                }
                else if (currentChallenge == 10)
                {
                    CarModelSetting.carTenUnlock = 1;
                }
                else if (currentChallenge == 11)
                {
                    CarModelSetting.carElevenUnlock = 1;
                }
                else if (currentChallenge == 13)
                {
                    CarModelSetting.carThirteenUnlock = 1;
                }
                else if (currentChallenge == 17)
                {
                    CarModelSetting.carSeventeenUnlock = 1;
                }

                // Hide restart and save, as in the other two groups, so a won score challenge is
                // kept across sessions.
                GameObject.Find("GameController").GetComponent<GameControl>().HideRestartBtn();
                //Save the cars checkBox with playerPrefs
                GameObject.Find("GameController").GetComponent<PlayerPrefsControl>().SaveUnlockedCar();

            }
            //ChallengeFailed
            else if (GameControl.playerScore <= UnlockScores)
            {
                // Reached whenever playerScore is below UnlockScores. It only writes the text.
                Condition.text = "≦ " + UnlockScores;
            }

        }
    }
    /// <summary>
    /// First reloads the unlock flags so the branch checks see saved progress. Random.Range with
    /// ints excludes the upper bound, so the roll is 0–19. A roll whose car is unlocked falls to
    /// the last branch; Array.IndexOf returns -1 only when no flag is 0, so the method calls itself
    /// again while any car is locked. Each retry repeats the reload and the challengingCarSprite
    /// call. With one locked car, a roll hits it 1 time in 20. If every flag is nonzero, no branch
    /// runs and the targets and texts keep their previous values.
    /// </summary>
    public void newChallenge()
    {
        // onece challenge opened refresh unlockedCarCondition
        GameObject.Find("GameController").GetComponent<PlayerPrefsControl>().LoadUnlockedCar();
        // Randomly Choose Challenge mode between 20 cars
        currentChallenge = UnityEngine.Random.Range(0, 20);
        // Refresh ChallengeSprite with currentChallenge int
        GameObject.Find("GameController").GetComponent<GameControl>().challengingCarSprite();
        // misson index0 == carZero if had been unlocked return to randomChoice
        if (currentChallenge == 0 && CarModelSetting.carZeroUnlock == 0)
        {
            // Each branch sets only its own kind of target. It uses the challenge number as the
            // index into ChallengeSprites for both images, so the array needs at least 20 entries
            // in index order.
            UnlockScores = 75;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[0];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[0];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockScores.ToString();
            ChallengeInfoRight.text = " SCORES TO WIN";
        }
        // misson index1 == carOne if had been unlocked return to randomChoice
        else if (currentChallenge == 1 && CarModelSetting.carOneUnlock == 0)
        {
            // In CarsControl, releasing input after holding it for at least 0.7 seconds calls
            // GameControl.PerfectDrift; GameControl tracks the perfectDriftCount checked against
            // this target.
            UnlockPerfectDrift = 6;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[1];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[1];
            ChallengeInfoLeft.text = "COMPLETE";
            ChallengeCondition.text = UnlockPerfectDrift.ToString();
            ChallengeInfoRight.text = "PERFECT DRIFT TO WIN";
        }
        // misson index2 == carTwo if had been unlocked return to randomChoice
        else if (currentChallenge == 2 && CarModelSetting.carTwoUnlock == 0)
        {
            UnlockScores = 75;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[2];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[2];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockScores.ToString();
            ChallengeInfoRight.text = "SCORES TO WIN";
        }
        // misson index3 == carThree if had been unlocked return to randomChoice
        else if (currentChallenge == 3 && CarModelSetting.carThreeUnlock == 0)
        {
            // Coin challenges read UnlockCoins, which ChallengeOvered compares with
            // GameControl.coinCount.
            UnlockCoins = 20;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[3];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[3];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockCoins.ToString();
            ChallengeInfoRight.text = "COINS TO WIN";
        }
        // misson index4 == carFour if had been unlocked return to randomChoice
        else if (currentChallenge == 4 && CarModelSetting.carFourUnlock == 0)
        {
            // Index 4 is in the perfect-drift group of ChallengeOvered, so it sets
            // UnlockPerfectDrift rather than a score.
            UnlockPerfectDrift = 10;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[4];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[4];
            ChallengeInfoLeft.text = "COMPLETE";
            ChallengeCondition.text = UnlockPerfectDrift.ToString();
            ChallengeInfoRight.text = "PERFECT DRIFT TO WIN";
        }
        // misson index5 == carFive if had been unlocked return to randomChoice
        else if (currentChallenge == 5 && CarModelSetting.carFiveUnlock == 0)
        {
            UnlockScores = 75;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[5];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[5];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockScores.ToString();
            ChallengeInfoRight.text = "SCORES TO WIN";
        }
        // misson index6 == carSix if had been unlocked return to randomChoice
        else if (currentChallenge == 6 && CarModelSetting.carSixUnlock == 0)
        {
            // Index 6 sets a drift target of 2, the same as index 15. Two qualifying releases in
            // one run are enough.
            UnlockPerfectDrift = 2;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[6];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[6];
            ChallengeInfoLeft.text = "COMPLETE";
            ChallengeCondition.text = UnlockPerfectDrift.ToString();
            ChallengeInfoRight.text = "PERFECT DRIFT TO WIN";
        }
        // misson index7 == carSeven if had been unlocked return to randomChoice
        else if (currentChallenge == 7 && CarModelSetting.carSevenUnlock == 0)
        {
            // Index 7 is the only score challenge with a target of 50. For example, five
            // checkpoints (50) or two coins plus two checkpoints (30 + 20) reach it.
            UnlockScores = 50;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[7];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[7];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockScores.ToString();
            ChallengeInfoRight.text = "SCORES TO WIN";
        }
        // misson index8 == carEight if had been unlocked return to randomChoice
        else if (currentChallenge == 8 && CarModelSetting.carEightUnlock == 0)
        {
            UnlockScores = 75;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[8];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[8];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockScores.ToString();
            ChallengeInfoRight.text = "SCORES TO WIN";
        }
        // misson index9 == carNine if had been unlocked return to randomChoice
        else if (currentChallenge == 9 && CarModelSetting.carNineUnlock == 0)
        {
            UnlockScores = 75;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[9];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[9];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockScores.ToString();
            ChallengeInfoRight.text = "SCORES TO WIN";
        }
        // misson index10 == carTen if had been unlocked return to randomChoice
        else if (currentChallenge == 10 && CarModelSetting.carTenUnlock == 0)
        {
            // A target of 175 needs, for example, ten coins and three checkpoints: 150 + 30 = 180,
            // which passes; ten coins and two checkpoints give 170, which fails.
            UnlockScores = 175;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[10];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[10];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockScores.ToString();
            ChallengeInfoRight.text = "SCORES TO WIN";
        }
        // misson index11 == carEleven if had been unlocked return to randomChoice
        else if (currentChallenge == 11 && CarModelSetting.carElevenUnlock == 0)
        {
            // The lowest score target, 25, is met by one coin and one checkpoint: 15 + 10 = 25.
            // The >= test counts this equality as a win.
            UnlockScores = 25;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[11];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[11];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockScores.ToString();
            ChallengeInfoRight.text = "SCORES TO WIN";
        }
        // misson index12 == carTwelve if had been unlocked return to randomChoice
        else if (currentChallenge == 12 && CarModelSetting.carTwelveUnlock == 0)
        {
            // Index 12 is in the drift group in ChallengeOvered, so this value is what its >= test
            // compares against.
            UnlockPerfectDrift = 8;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[12];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[12];
            ChallengeInfoLeft.text = "COMPLETE";
            ChallengeCondition.text = UnlockPerfectDrift.ToString();
            ChallengeInfoRight.text = "PERFECT DRIFT TO WIN";
        }
        // misson index13 == carThirteen if had been unlocked return to randomChoice
        else if (currentChallenge == 13 && CarModelSetting.carThirteenUnlock == 0)
        {
            UnlockScores = 175;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[13];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[13];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockScores.ToString();
            ChallengeInfoRight.text = "SCORES TO WIN";
        }
        // misson index14 == carFourteen if had been unlocked return to randomChoice
        else if (currentChallenge == 14 && CarModelSetting.carFourteenUnlock == 0)
        {
            // Indices 14, 16, 18 and 19 all ask for 5 coins. Only index 3 asks for 20.
            UnlockCoins = 5;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[14];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[14];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockCoins.ToString();
            ChallengeInfoRight.text = "COINS TO WIN";
        }
        // misson index15 == carFifteen if had been unlocked return to randomChoice
        else if (currentChallenge == 15 && CarModelSetting.carFifteenUnlock == 0)
        {
            UnlockPerfectDrift = 2;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[15];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[15];
            ChallengeInfoLeft.text = "COMPLETE ";
            ChallengeCondition.text = UnlockPerfectDrift.ToString();
            ChallengeInfoRight.text = "PERFECT DRIFT TO WIN";
        }
        // misson index16 == carSixteen if had been unlocked return to randomChoice
        else if (currentChallenge == 16 && CarModelSetting.carSixteenUnlock == 0)
        {
            UnlockCoins = 5;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[16];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[16];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockCoins.ToString();
            ChallengeInfoRight.text = "COINS TO WIN";
        }
        // misson index17 == carSeventeen if had been unlocked return to randomChoice
        else if (currentChallenge == 17 && CarModelSetting.carSeventeenUnlock == 0)
        {
            // Index 17 uses the same 175 score target as indices 10 and 13.
            UnlockScores = 175;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[17];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[17];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockScores.ToString();
            ChallengeInfoRight.text = "SCORES TO WIN";
        }
        // misson index18 == carEighteen if had been unlocked return to randomChoice
        else if (currentChallenge == 18 && CarModelSetting.carEighteenUnlock == 0)
        {
            UnlockCoins = 5;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[18];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[18];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockCoins.ToString();
            ChallengeInfoRight.text = "COINS TO WIN";
        }
        //  misson index19 == carNineteen if had been unlocked return to randomChoice
        else if (currentChallenge == 19 && CarModelSetting.carNineteenUnlock == 0)
        {
            // Index 19 is the last per-car branch. If the roll missed every locked car, control
            // goes on to the re-roll check after it.
            UnlockCoins = 5;
            // ChallengeSpriteController
            ChallengeCarSprite.GetComponent<Image>().sprite = ChallengeSprites[19];
            WinnerCarSprite.GetComponent<Image>().sprite = ChallengeSprites[19];
            ChallengeInfoLeft.text = "GET";
            ChallengeCondition.text = UnlockCoins.ToString();
            ChallengeInfoRight.text = "COINS TO WIN";
        }
        else if (Array.IndexOf(new[] { CarModelSetting.carZeroUnlock, CarModelSetting.carOneUnlock, CarModelSetting.carTwoUnlock,
            CarModelSetting.carThreeUnlock, CarModelSetting.carFourUnlock, CarModelSetting.carFiveUnlock, CarModelSetting.carSixUnlock,
            CarModelSetting.carSevenUnlock, CarModelSetting.carEightUnlock, CarModelSetting.carNineUnlock, CarModelSetting.carTenUnlock,
            CarModelSetting.carElevenUnlock, CarModelSetting.carTwelveUnlock, CarModelSetting.carThirteenUnlock,
            CarModelSetting.carFourteenUnlock, CarModelSetting.carFifteenUnlock, CarModelSetting.carSixteenUnlock,
            CarModelSetting.carSeventeenUnlock, CarModelSetting.carEighteenUnlock, CarModelSetting.carNineteenUnlock }, 0) >= 0)
        {
            // Recurrence statement, randomly challenge cars had been unlocked.
            newChallenge();
        }
    }

}

/*
 * Runs one game scene in main, time or challenge mode. It loads the saved car, best score or best
 * time, and coins, then shows one random coin, picks a random runway colour and resets the static
 * score counters. `Update` polls the keyboard: releasing Space starts the active mode, and
 * pressing Space after a game over reloads that mode's scene. The start, game-over and finish
 * methods flip the static `isGamestart`/`isGameover` flags, save progress and trigger
 * `DOTweenHelper` animations through `SendMessage` by method-name string. Every game-over path
 * also feeds a shared death counter that requests an interstitial ad every eighth time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameControl : MonoBehaviour
{

    public GameObject runway;
    public GameObject restartBtn;
    public GameObject PerfectDriftText;
    public GameObject GameInfo;
    public GameObject startBtn;
    public GameObject topscore_icon;
    public GameObject[] CoinObj;
    public GameObject Car;
    public Sprite[] CarSprite;
    public Text Score;
    public Text bestScore;
    public Text CoinCount;
    public Text Appversion;
    /// <summary>
    /// Static, so these keep their values across `SceneManager.LoadScene`; `resetScore` and `Start`
    /// reset them explicitly.
    /// </summary>
    public static int circleCount,perfectDriftCount,coinCount,BestScore;
    public static int Coin;
    public static bool isGamestart,isGameover;
    public static int colorChoise;
    public int carSprite;
    public static float playerTime, BestTime;
    public Text achievementName;
    public Text crashNumber;
    public bool IsTimeMode = false;
    public bool IsChallengeMode = false;
    public bool IsMianMode = false;
    /// <summary>
    /// Static, so the count survives restarts and is shared by all three modes within one run of
    /// the app.
    /// </summary>
    private static int Deaths = 0;
    /// <summary>
    /// While true, the three restart methods return before reloading any scene.
    /// </summary>
    public static bool restartLock = false;
    public GameObject carmarkLeft;
    public GameObject carmarkRight;

    public const int ShowAdAfterDeaths = 8;

    public static int playerScore = 0;

    // Use this for initialization
    void Start()
    {
        // The saved index selects from `CarSprite`, so it must be less than `CarSprite.Length`.
        carSprite = GetComponent<PlayerPrefsControl> ().LoadcurrentCar ();
        Car.GetComponent<SpriteRenderer>().sprite = CarSprite[carSprite];
        // Replaces the inspector array with every object tagged "Coin"; this has to happen before
        // `RespawnCoin` indexes into it.
        CoinObj = GameObject.FindGameObjectsWithTag ("Coin");
        RespawnCoin();

        //UI
        if (IsTimeMode == false)
        {
            BestScore = GameObject.Find("GameController").GetComponent<PlayerPrefsControl>().LoadBestScore();
            bestScore.text = BestScore.ToString();
        }else{
            BestTime = GameObject.Find("GameController").GetComponent<PlayerPrefsControl>().LoadBestTime();
            // Displays the time with a comma as the decimal mark; `TimeFinish` turns the comma
            // back into a dot before parsing.
            bestScore.text = BestTime.ToString().Replace('.', ',');
        }
        Appversion.text = "V" + Application.version;
        Coin = GetComponent<PlayerPrefsControl>().LoadPlayerCoin();
        CoinCount.text = Coin.ToString();

        // `isGameover` is not reset here; the restart methods clear it.
        isGamestart = false;
        changeRWcolor();
        resetScore ();
        restartBtn.SetActive (false);
        PerfectDriftText.SetActive (false);
        GameInfo.SetActive(false);
        RefreshCrashNumberUI();
    }

    // Update is called once per frame
    void Update()
    {
        // In time mode `Score.text` is left alone here: `TimeFinish` parses it and `TimeGameover`
        // overwrites it.
        if (isGamestart == true && IsTimeMode == false)
        {
            Score.text = playerScore.ToString(); //Pos Score Text
        }

        // Refreshed every frame, so any change to the static `Coin` shows without an explicit UI
        // call.
        CoinCount.text = Coin.ToString();

        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        //PC startGame
        if (Input.GetKeyDown(KeyCode.Escape) == false && Input.GetKeyUp(KeyCode.Space) 
            && Input.GetMouseButton(0) == false && Input.GetMouseButton(1) == false){
                if( IsMianMode == true && isGamestart == false && isGameover == false ){
                    GameStart();
                }
                if( IsTimeMode == true && isGamestart == false && isGameover == false ){
                    TimeGameStart();
                }
                if( IsChallengeMode == true && isGamestart == false && isGameover == false ){
                    ChallengeGameStart();
                }
        }

        //PC replayGame
        if (Input.GetKeyDown(KeyCode.Escape) == false && Input.GetKeyDown(KeyCode.Space)  
            && Input.GetMouseButton(0) == false && Input.GetMouseButton(1) == false){
                if( IsMianMode == true && isGamestart == false && isGameover == true ){
                    restart();
                }
                if( IsTimeMode == true && isGamestart == false && isGameover == true ){
                    restartTime();
                }
                if( IsChallengeMode == true && isGamestart == false && isGameover == true ){
                    restartChallenge();
                }
        }
    }

    public void TimeGameStart(){
        GameInfo.SetActive(true);
        isGamestart = true;
        startBtn.SetActive(false);
        // Puts time back to normal speed in case an earlier state left `timeScale` lowered.
        Time.timeScale = 1f;
        GameEvents.instance.OnDisableADs();
        GameEvents.instance.OnOnlineScoreEnable();
        GameObject.Find("DOTweenHelper").SendMessage("TimeButtonFadeOut");
        GameObject.Find("DOTweenHelper").SendMessage("VersionFadeOut");

        // Lets the survival timer run; `TimeGameover` and `TimeFinish` lock it again.
        SurvivalTimer.isLock = false;
    }

    public void GameStart()
    {
        GameInfo.SetActive(true);
        isGamestart = true;
        startBtn.SetActive(false);
        Time.timeScale = 1f; //Game play Again
        GameEvents.instance.OnDisableADs();
        GameEvents.instance.OnOnlineScoreEnable();
        GameObject.Find("DOTweenHelper").SendMessage("ButtonFadeOut");
        GameObject.Find("DOTweenHelper").SendMessage("VersionFadeOut");
        GameObject.Find("DOTweenHelper").SendMessage("CrashNumberFadeOut");
    }

    public void ChallengeGameStart()
    {
        isGamestart = true;
        GameObject.Find("ChallengeControl").GetComponent<ChallengeControl>().ChallengeStarted();
        Time.timeScale = 1f; //Game play Again
        GameEvents.instance.OnDisableADs();
        GameEvents.instance.OnOnlineScoreEnable();
        GameObject.Find("DOTweenHelper").SendMessage("BackBtnFadeOut");
        GameObject.Find("DOTweenHelper").SendMessage("VersionFadeOut");
        GameObject.Find("DOTweenHelper").SendMessage("ChallengeFadeOut");
    }

    public void Gameover()
    {
        isGamestart = false;
        isGameover = true;
        restartBtn.SetActive(true);
        PerfectDriftText.SetActive(false);
        GameInfo.SetActive(false);

        // The comparison is >=, so equalling the best score also calls `SaveBestScore`.
        if (playerScore >= BestScore)
        {
            GameObject.Find("GameController").GetComponent<PlayerPrefsControl>().SaveBestScore();
        }
        GetComponent<PlayerPrefsControl>().SavePlayerCoin();
        GameObject.Find("DOTweenHelper").SendMessage("ButtonFadeIn");
        GameObject.Find("DOTweenHelper").SendMessage("VersionFadeIn");
        GameObject.Find("DOTweenHelper").SendMessage("CrashNumberFadeIn");
        GameObject.Find("DOTweenHelper").SendMessage("RestartBtnFadeIn");

        GameEvents.instance.OnGameOvered(0, playerScore);
        // Example: the eighth game over brings `Deaths` to 8, which sets the pause flag, requests
        // the ad and resets the counter, so the next ad comes eight game overs later.
        Deaths++;
        if (Deaths >= ShowAdAfterDeaths)
        {
            ADControl.instance.IsPauseFromShowADs = true;
            GameEvents.instance.OnShowInterstitialADs();
            Deaths = 0;
        }
    }

    public void ChallengeGameover()
    {
        isGamestart = false;
        isGameover = true;
        restartBtn.SetActive(true);
        PerfectDriftText.SetActive(false);

        GetComponent<PlayerPrefsControl>().SavePlayerCoin();
        // Challenge mode clears the score text instead of leaving the last value showing.
        Score.text = string.Empty;
        GameObject.Find("ChallengeControl").GetComponent<ChallengeControl>().ChallengeOvered();
        GameObject.Find("DOTweenHelper").SendMessage("BackBtnFadeIn");
        GameObject.Find("DOTweenHelper").SendMessage("VersionFadeIn");
        GameObject.Find("DOTweenHelper").SendMessage("RestartBtnFadeIn");

        GameEvents.instance.OnGameOvered(0, playerScore);
        Deaths++;
        if (Deaths >= ShowAdAfterDeaths)
        {
            ADControl.instance.IsPauseFromShowADs = true;
            GameEvents.instance.OnShowInterstitialADs();
            Deaths = 0;
        }
    }

    public void TimeGameover()
    {
        isGamestart = false;
        isGameover = true;
        restartBtn.SetActive(true);
        PerfectDriftText.SetActive(false);
        GameInfo.SetActive(false);
        GetComponent<PlayerPrefsControl>().SavePlayerCoin();
        GameObject.Find("DOTweenHelper").SendMessage("TimeButtonFadeIn");
        GameObject.Find("DOTweenHelper").SendMessage("VersionFadeIn");
        GameObject.Find("DOTweenHelper").SendMessage("RestartBtnFadeIn");
        SurvivalTimer.isLock = true;
        // Once the timer is locked, the score label shows this word in place of a time.
        Score.text = "FAILS";

        GameEvents.instance.OnGameOvered(1, 50f);
        Deaths++;
        if (Deaths >= ShowAdAfterDeaths)
        {
            ADControl.instance.IsPauseFromShowADs = true;
            GameEvents.instance.OnShowInterstitialADs();
            Deaths = 0;
        }
    }

    public void TimeFinish()
    {
        isGamestart = false;
        isGameover = true;
        restartBtn.SetActive(true);
        PerfectDriftText.SetActive(false);
        GameInfo.SetActive(false);
        // Example: "12,34" becomes "12.34" and parses to 12.34 under the invariant culture.
        // `Score.text` must hold a number here, because `float.Parse` throws on other text.
        playerTime = float.Parse(Score.text.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
        // A lower time is better; a time of 1 s or less is never saved as the best.
        if (playerTime < BestTime && playerTime > 1f)
        {
            GameObject.Find("GameController").GetComponent<PlayerPrefsControl>().SaveBestTime();
        }
        GetComponent<PlayerPrefsControl>().SavePlayerCoin();
        GameObject.Find("DOTweenHelper").SendMessage("TimeButtonFadeIn");
        GameObject.Find("DOTweenHelper").SendMessage("VersionFadeIn");
        GameObject.Find("DOTweenHelper").SendMessage("RestartBtnFadeIn");
        SurvivalTimer.isLock = true;

        GameEvents.instance.OnGameOvered(1, playerTime);
        Deaths++;
        if (Deaths >= ShowAdAfterDeaths)
        {
            ADControl.instance.IsPauseFromShowADs = true;
            GameEvents.instance.OnShowInterstitialADs();
            Deaths = 0;
        }
    }

    public void HideRestartBtn(){
        restartBtn.SetActive(false);
    }

    public void challengingCarSprite(){
        // The current challenge index selects the car sprite, so `CarSprite` needs an entry for
        // every challenge.
        Car.GetComponent<SpriteRenderer>().sprite = CarSprite[ChallengeControl.currentChallenge];
    }

    public void PerfectDrift()
    {
        PerfectDriftText.SetActive(true);
        GameInfo.SetActive(false);
        GameObject.Find("AudioController").GetComponent<AudioControl>().playPerfectDrift();
        perfectDriftCount ++;
        // Each perfect drift adds 5 points on top of the regular score.
        playerScore += 5;
        // `WaitForSeconds` uses scaled time, so the text stays visible for 1 s of game time.
        StartCoroutine (PerfectDriftTextHide ());
        GameObject.Find("DOTweenHelper").SendMessage("ShowPerfectDrift");
    }

    public void restart()
    {
        // Runs before the lock check, so the tire marks change even when the reload is blocked.
        TireMarksControl.instance.ChangeCarMark(carmarkLeft, carmarkRight);

        if (restartLock == true)
            return;

        // `LoadScene` takes effect on the next frame, so the static flags set after this call are
        // already in place when the new scene's `Start` runs.
        SceneManager.LoadScene("MainScene");
        GameEvents.instance.OnDisableADs();
        GameEvents.instance.OnOnlineScoreDisable();
        isGameover = false;
    }

    public void restartTime(){
        TireMarksControl.instance.ChangeCarMark(carmarkLeft, carmarkRight);

        if (restartLock == true)
            return;

        SceneManager.LoadScene("TimeMode");
        GameEvents.instance.OnDisableADs();
        GameEvents.instance.OnOnlineScoreDisable();
        isGameover = false;
    }

    public void restartChallenge()
    {
        TireMarksControl.instance.ChangeCarMark(carmarkLeft, carmarkRight);

        if (restartLock == true)
            return;

        SceneManager.LoadScene("ChallengeMode");
        GameEvents.instance.OnDisableADs();
        GameEvents.instance.OnOnlineScoreDisable();
        isGameover = false;
    }

    public void garageScene(){
        // Leaving for the garage clears the tire marks instead of changing them.
        TireMarksControl.instance.ClearCarMark();
        SceneManager.LoadScene("Garage");
    }

    public void GotoMainScene(){
        SceneManager.LoadScene("MainScene");
    }

    public void ChallengeScene(){
        SceneManager.LoadScene("ChallengeMode");
    }

    public void resetScore()
    {
        playerScore = 0;
        // Starts at -1 rather than 0, unlike the other counters.
        circleCount = -1;
        perfectDriftCount = 0;
        coinCount = 0;
    }

    public void RespawnCoin()
    {
        foreach (GameObject c in CoinObj)
        {
            c.SetActive(false);
        }

        // The integer `Random.Range` excludes its maximum, so the index is 0 to 19 and `CoinObj`
        // needs at least 20 entries. Hiding every coin first leaves exactly one visible.
        int coinChoise = Random.Range(0, 20);
        CoinObj[coinChoise].SetActive(true);
    }

    public void changeRWcolor()
    {
        // The integer range gives 0 to 4. Each branch applies one of five fixed colours to the
        // runway, score text, perfect-drift text and top-score icon, so all four always match.
        colorChoise = Random.Range (0, 5);
        if (colorChoise == 0) {
            runway.GetComponent<SpriteRenderer> ().color = new Color32 (109, 207, 246, 255);
            Score.color = new Color32 (109, 207, 246, 255);
            PerfectDriftText.GetComponent<Text> ().color = new Color32 (109, 207, 246, 255);
            topscore_icon.GetComponent<Image> ().color = new Color32 (109, 207, 246, 255);
        } else if (colorChoise == 1) {
            runway.GetComponent<SpriteRenderer> ().color = new Color32 (141, 198, 63, 255);
            Score.color = new Color32 (141, 198, 63, 255);
            PerfectDriftText.GetComponent<Text> ().color = new Color32 (141, 198, 63, 255);
            topscore_icon.GetComponent<Image> ().color = new Color32 (141, 198, 63, 255);
        } else if (colorChoise == 2) {
            runway.GetComponent<SpriteRenderer> ().color = new Color32 (255, 222, 23, 255);
            Score.color = new Color32 (255, 222, 23, 255);
            PerfectDriftText.GetComponent<Text> ().color = new Color32 (255, 222, 23, 255);
            topscore_icon.GetComponent<Image> ().color = new Color32 (255, 222, 23, 255);
        } else if (colorChoise == 3) {
            runway.GetComponent<SpriteRenderer> ().color = new Color32 (43, 182, 115, 255);
            Score.color = new Color32 (43, 182, 115, 255);
            PerfectDriftText.GetComponent<Text> ().color = new Color32 (43, 182, 115, 255);
            topscore_icon.GetComponent<Image> ().color = new Color32 (43, 182, 115, 255);
        } else if (colorChoise == 4) {
            runway.GetComponent<SpriteRenderer> ().color = new Color32 (255, 102, 102, 255);
            Score.color = new Color32 (255, 102, 102, 255);
            PerfectDriftText.GetComponent<Text> ().color = new Color32 (255, 102, 102, 255);
            topscore_icon.GetComponent<Image> ().color = new Color32 (255, 102, 102, 255);
        }
    }

    IEnumerator PerfectDriftTextHide ()
    {
        yield return new WaitForSeconds(1.0f);
        PerfectDriftText.SetActive(false);
    }

    public void GotoFB()
    {
        Application.OpenURL("https://www.facebook.com/SampleStudioGames/");
    }

    public void GotoLeaderboard()
    {
        // Both calls run on every click: one shows the leaderboard, the other raises the click
        // event.
        GooglePGS.instance.ShowScore();
        GameEvents.instance.OnScoreClicked();
    }

    public void GotoTimeMode()
    {
        SceneManager.LoadScene("TimeMode");
    }

    public void RefreshCrashNumberUI(){
        // Scenes without a crash counter skip this; `achievementName` is not null-checked, so it
        // must be assigned whenever `crashNumber` is.
        if(crashNumber != null)
        {
            var count = GameObject.Find("GameController").GetComponent<PlayerPrefsControl>().GetCrashNumber();
            // Example: a count of 120 shows "120/500". At 500 or more, the achievement name
            // appears and the counter is hidden.
            crashNumber.text = count + "/500";
            if (count >= 500)
            {
                achievementName.text = "#Crash Master";
                crashNumber.gameObject.SetActive(false);
            }
            else
            {
                achievementName.text = "??????";
            }
        }
    }
}

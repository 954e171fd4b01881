/*
 * Fades and scale-pops the menu and HUD elements with DOTween; `Start` launches a looping pulse on
 * the game-info text, and `Update` pauses that pulse once the game starts. The public methods come
 * in FadeOut/FadeIn pairs, and `GameControl` calls them by method name through `SendMessage` on
 * the "DOTweenHelper" object, so renaming one silently stops it being reached. Tweens marked
 * `SetUpdate(true)` run on unscaled time, so they still play while `Time.timeScale` is 0; the
 * others follow the game clock.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class DOTweenHelper : MonoBehaviour {

    public Text UI_Version;
    public Text UI_Copyright;
    public Image UI_welrezaIcon;
    public Text UI_GameInfo;
    public Image UI_Leaderboards;
    public Image UI_FB;
    public Image UI_Garage;
    public Image UI_Achievement;
    public Image UI_Time;
    public Image UI_BackBtn;
    public GameObject UI_PerfectDrift;
    public Text achievementName;
    public Text crashNumber;
    public Image AchievementBG_01;
    public Image AchievementBG_02;
    public Image AchievementBG_03;
    public Text RestartBtn;
    public CanvasGroup ChallengeCG;
    public CanvasGroup AboutUS;

    /// <summary>
    /// Kept so `Update` can pause the endless pulse started in `Start`.
    /// </summary>
    private Tweener tweener_UI_GameInfo;

    // Use this for initialization 
    void Start () {
        // A loop count of -1 repeats forever; Yoyo swings alpha to 0.3 and back, 0.8 s each way,
        // on unscaled time.
        tweener_UI_GameInfo = UI_GameInfo.DOFade(0.3f, 0.8f).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo).SetUpdate(true);
        tweener_UI_GameInfo.Play();
    }

    public void ChallengeFadeOut(){
        ChallengeCG.DOFade(0f, 0.5f);
    }

    public void ChallengeFadeIn(){
        ChallengeCG.DOFade(1f, 0.5f);
    }

    public void ShowPerfectDrift(){
        // The zero-duration scale to 0 resets the object, so every call pops it from nothing up to
        // full size over 0.3 s.
        UI_PerfectDrift.transform.DOScale(0, 0f);
        UI_PerfectDrift.transform.DOScale(1, 0.3f);
    }

    public void ButtonFadeOut() {
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(
            UI_Time.DOFade(0f, 0.2f));
        // `PrependInterval` inserts at the very start of the sequence, not between fades. The four
        // prepends add a 0.2 s lead-in, and the five 0.2 s fades then run back to back: 1.2 s in
        // total.
        mySequence.PrependInterval(0.05f);
        mySequence.Append(
            UI_Achievement.DOFade(0f, 0.2f));
        mySequence.PrependInterval(0.05f);
        mySequence.Append(
            UI_Garage.DOFade(0f, 0.2f));
        mySequence.PrependInterval(0.05f);
        mySequence.Append(
            UI_FB.DOFade(0f, 0.2f));
        mySequence.PrependInterval(0.05f);
        mySequence.Append(
            UI_Leaderboards.DOFade(0f, 0.2f))
            .SetUpdate(true);
        mySequence.Play();
    }

    /// <summary>
    /// Mirrors `ButtonFadeOut` in reverse order: Leaderboards first, Time last, with the same 0.2 s
    /// lead-in.
    /// </summary>
    public void ButtonFadeIn(){
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(
            UI_Leaderboards.DOFade(1f, 0.2f));
        mySequence.PrependInterval(0.05f);
        mySequence.Append(
            UI_FB.DOFade(1f, 0.2f));
        mySequence.PrependInterval(0.05f);
        mySequence.Append(
            UI_Garage.DOFade(1f, 0.2f));
        mySequence.PrependInterval(0.05f);
        mySequence.Append(
            UI_Achievement.DOFade(1f, 0.2f));
        mySequence.PrependInterval(0.05f);
        mySequence.Append(
            UI_Time.DOFade(1f, 0.2f))
            .SetUpdate(true);
        mySequence.Play();
    }

    /// <summary>
    /// Time mode fades only these two buttons: a 0.05 s lead-in, then two 0.2 s fades.
    /// </summary>
    public void TimeButtonFadeOut(){
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(
            UI_FB.DOFade(0f, 0.2f));
        mySequence.PrependInterval(0.05f);
        mySequence.Append(
            UI_Leaderboards.DOFade(0f, 0.2f))
            .SetUpdate(true);
        mySequence.Play();
    }

    public void TimeButtonFadeIn(){
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(
            UI_Leaderboards.DOFade(1f, 0.2f));
        mySequence.PrependInterval(0.05f);
        mySequence.Append(
            UI_FB.DOFade(1f, 0.2f))
            .SetUpdate(true);
        mySequence.Play();
    }

    public void VersionFadeOut(){
        // Without `SetUpdate`, these fades follow `Time.timeScale`, unlike `VersionFadeIn`.
        UI_welrezaIcon.DOFade(0f, 0.8f);
        UI_Version.DOFade(0f, 0.8f);
        UI_Copyright.DOFade(0f, 0.8f);
    }

    public void VersionFadeIn(){
        UI_welrezaIcon.DOFade(1f, 0.5f).SetUpdate(true);
        UI_Version.DOFade(1f, 0.5f).SetUpdate(true);
        UI_Copyright.DOFade(1f, 0.5f).SetUpdate(true);
    }

    public void RestartBtnFadeOut(){
        RestartBtn.DOFade(0f, 0.8f);
    }

    public void RestartBtnFadeIn(){
        // Snapping alpha to 0 first makes the 1.2 s fade always start from fully transparent,
        // whatever the current alpha.
        RestartBtn.DOFade(0f, 0f).SetUpdate(true);
        RestartBtn.DOFade(1f, 1.2f).SetUpdate(true);
    }

    public void BackBtnFadeOut(){
        UI_BackBtn.DOFade(0f, 0.8f);
    }

    public void BackBtnFadeIn(){
        UI_BackBtn.DOFade(1f, 0.8f);
    }

    public void CrashNumberFadeOut(){
        achievementName.DOFade(0f, 0.8f);
        crashNumber.DOFade(0f, 0.8f);
        AchievementBG_01.DOFade(0f, 0.8f);
        AchievementBG_02.DOFade(0f, 0.8f);
        AchievementBG_03.DOFade(0f, 0.8f);
    }

    public void CrashNumberFadeIn(){
        achievementName.DOFade(1f, 0.8f);
        crashNumber.DOFade(1f, 0.8f);
        AchievementBG_01.DOFade(1f, 0.8f);
        AchievementBG_02.DOFade(1f, 0.8f);
        AchievementBG_03.DOFade(1f, 0.8f);
    }

    public void AboutUSFadeOut(){
        // The object is deactivated once the fade ends. `AboutUSFadeIn` does not reactivate it, so
        // the caller must call `SetActive(true)` before fading it back in.
        AboutUS.DOFade(0f,0.4f).SetUpdate(true).OnComplete(()=> {
            AboutUS.gameObject.SetActive(false);
        });
    }

    public void AboutUSFadeIn() {
        AboutUS.DOFade(1f, 0.8f).SetUpdate(true);
    }

    // Update is called once per frame
    void Update () {
        // Runs every frame while the game is started; nothing in this class resumes the pulse.
        if(GameControl.isGamestart == true){
            tweener_UI_GameInfo.Pause();
        }
    }
}

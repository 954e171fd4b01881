using System;
using UnityEngine;

// One instance kept across scenes: the game raises these events, the ad and leaderboard services listen
public class GameEvents : MonoBehaviour
{
    public static GameEvents instance;

    public event Action onDisableADs;
    public event Action onOnlineScoreEnable;
    public event Action onOnlineScoreDisable;
    // mode 0: a score of the endless or challenge mode; 1: time-trial seconds
    public event Action<int, float> onGameOvered;
    public event Action onShowInterstitialADs;
    public event Action onScoreClicked;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void OnDisableADs()
    {
        if (onDisableADs != null) onDisableADs();
    }

    public void OnOnlineScoreEnable()
    {
        if (onOnlineScoreEnable != null) onOnlineScoreEnable();
    }

    public void OnOnlineScoreDisable()
    {
        if (onOnlineScoreDisable != null) onOnlineScoreDisable();
    }

    public void OnGameOvered(int mode, float score)
    {
        if (onGameOvered != null) onGameOvered(mode, score);
    }

    public void OnShowInterstitialADs()
    {
        if (onShowInterstitialADs != null) onShowInterstitialADs();
    }

    public void OnScoreClicked()
    {
        if (onScoreClicked != null) onScoreClicked();
    }
}

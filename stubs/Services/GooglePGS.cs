// Plain stand-in for Google Play Games (a sign-in and leaderboard service is not rebuilt): while online
// score is enabled it keeps the best reported score of each board in memory; ShowScore prints both.
using System.Collections.Generic;
using UnityEngine;

public class GooglePGS : MonoBehaviour
{
    public static GooglePGS instance;
    private bool online;
    // mode 0: highest score; mode 1: lowest time
    private Dictionary<int, float> boards = new Dictionary<int, float>();

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        GameEvents.instance.onOnlineScoreEnable += () => online = true;
        GameEvents.instance.onOnlineScoreDisable += () => online = false;
        GameEvents.instance.onGameOvered += ReportScore;
    }

    void ReportScore(int mode, float score)
    {
        if (!online)
            return;
        float best;
        if (!boards.TryGetValue(mode, out best) || (mode == 0 ? score > best : score < best))
            boards[mode] = score;
    }

    public void ShowScore()
    {
        Debug.Log("Leaderboard score: " + (boards.ContainsKey(0) ? boards[0].ToString() : "none"));
        Debug.Log("Leaderboard time: " + (boards.ContainsKey(1) ? boards[1].ToString() : "none"));
    }
}

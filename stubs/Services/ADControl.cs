// Plain stand-in for the ad network (an ad service is not rebuilt): it prints what it would show,
// and an interstitial closes at once.
using UnityEngine;

public class ADControl : MonoBehaviour
{
    public static ADControl instance;
    // True while an interstitial covers the game
    public bool IsPauseFromShowADs;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        GameEvents.instance.onDisableADs += DisableADs;
        GameEvents.instance.onShowInterstitialADs += ShowInterstitialADs;
    }

    void DisableADs()
    {
        Debug.Log("ADs: banner hidden");
    }

    void ShowInterstitialADs()
    {
        Debug.Log("ADs: interstitial shown");
        IsPauseFromShowADs = false;
    }
}

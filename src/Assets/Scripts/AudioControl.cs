/*
 * Other scripts call one of these methods to start a sound, each on a separate source, so several
 * sounds can play at once and restarting one does not cut off the others; only the brake sound can
 * also be stopped early.
 */
using UnityEngine;

// Each sound of the game on its own AudioSource
public class AudioControl : MonoBehaviour
{
    public AudioSource moneyInAudio;
    public AudioSource warningAudio;
    public AudioSource brakeAudio;
    public AudioSource crashAudio;
    public AudioSource getscoreAudio;
    public AudioSource getCoinAudio;
    public AudioSource perfectDriftAudio;

    public void playMoneyIn()
    {
        moneyInAudio.Play();
    }

    public void playWarning()
    {
        warningAudio.Play();
    }

    public void playBrake()
    {
        brakeAudio.Play();
    }

    public void stopBrake()
    {
        brakeAudio.Stop();
    }

    public void playCrash()
    {
        crashAudio.Play();
    }

    public void playGetscore()
    {
        getscoreAudio.Play();
    }

    public void playGetCoin()
    {
        getCoinAudio.Play();
    }

    public void playPerfectDrift()
    {
        perfectDriftAudio.Play();
    }
}

/*
 * Maps the game's saved progress to PlayerPrefs keys: coins, best score, best time, chosen car,
 * crash count and one unlock flag per car. The save methods take no arguments and read the current
 * values from static fields of GameControl and CarModelSetting, so the caller must update those
 * fields before saving. Most load methods return the stored value for the caller to apply, but
 * LoadUnlockedCar writes straight into CarModelSetting. Every getter supplies a default for a key
 * never saved, so a fresh install starts with zero coins and zero crashes, car zero selected, and
 * car zero alone unlocked.
 */
using UnityEngine;

// Saves and loads the player's progress with PlayerPrefs
public class PlayerPrefsControl : MonoBehaviour
{
    public int LoadPlayerCoin()
    {
        return PlayerPrefs.GetInt("PlayerCoin", 0);
    }

    public void SavePlayerCoin()
    {
        // Stores whatever GameControl.Coin holds at the moment of the call, so a purchase or
        // reward must change that field first.
        PlayerPrefs.SetInt("PlayerCoin", GameControl.Coin);
    }

    public int LoadBestScore()
    {
        return PlayerPrefs.GetInt("BestScore", 0);
    }

    public void SaveBestScore()
    {
        // There is no comparison here: the caller must check that the new score beats
        // LoadBestScore, because a lower score would be written over the best one just the same.
        PlayerPrefs.SetInt("BestScore", GameControl.playerScore);
    }

    // No time saved yet: any finished lap beats it
    public float LoadBestTime()
    {
        return PlayerPrefs.GetFloat("BestTime", float.PositiveInfinity);
    }

    public void SaveBestTime()
    {
        // As with the score, the value is written as it is, so the caller must check that it is
        // lower than LoadBestTime before saving.
        PlayerPrefs.SetFloat("BestTime", GameControl.playerTime);
    }

    public int LoadcurrentCar()
    {
        return PlayerPrefs.GetInt("CurrentCar", 0);
    }

    public void SavecurrentCar()
    {
        // Saves the index of the car held in CarModelSetting.PlayerCurrentCar, which
        // LoadcurrentCar returns as 0 until the first save.
        PlayerPrefs.SetInt("CurrentCar", CarModelSetting.PlayerCurrentCar);
    }

    public int GetCrashNumber()
    {
        return PlayerPrefs.GetInt("CrashNumber", 0);
    }

    public void AddCrashNumber()
    {
        // Reads the stored count and writes it back one higher, so a count of 3 becomes 4; the
        // count is kept only in PlayerPrefs and never in a field of this class.
        PlayerPrefs.SetInt("CrashNumber", GetCrashNumber() + 1);
    }

    // Car zero is unlocked unless saved otherwise
    public void LoadUnlockedCar()
    {
        CarModelSetting.carZeroUnlock = PlayerPrefs.GetInt("carZeroUnlock", 1);
        // Each key string matches its field name, twenty cars from zero to nineteen; adding a car
        // needs a line here and a line in SaveUnlockedCar that use the same key.
        CarModelSetting.carOneUnlock = PlayerPrefs.GetInt("carOneUnlock", 0);
        CarModelSetting.carTwoUnlock = PlayerPrefs.GetInt("carTwoUnlock", 0);
        CarModelSetting.carThreeUnlock = PlayerPrefs.GetInt("carThreeUnlock", 0);
        CarModelSetting.carFourUnlock = PlayerPrefs.GetInt("carFourUnlock", 0);
        CarModelSetting.carFiveUnlock = PlayerPrefs.GetInt("carFiveUnlock", 0);
        CarModelSetting.carSixUnlock = PlayerPrefs.GetInt("carSixUnlock", 0);
        CarModelSetting.carSevenUnlock = PlayerPrefs.GetInt("carSevenUnlock", 0);
        CarModelSetting.carEightUnlock = PlayerPrefs.GetInt("carEightUnlock", 0);
        CarModelSetting.carNineUnlock = PlayerPrefs.GetInt("carNineUnlock", 0);
        CarModelSetting.carTenUnlock = PlayerPrefs.GetInt("carTenUnlock", 0);
        CarModelSetting.carElevenUnlock = PlayerPrefs.GetInt("carElevenUnlock", 0);
        CarModelSetting.carTwelveUnlock = PlayerPrefs.GetInt("carTwelveUnlock", 0);
        CarModelSetting.carThirteenUnlock = PlayerPrefs.GetInt("carThirteenUnlock", 0);
        CarModelSetting.carFourteenUnlock = PlayerPrefs.GetInt("carFourteenUnlock", 0);
        CarModelSetting.carFifteenUnlock = PlayerPrefs.GetInt("carFifteenUnlock", 0);
        CarModelSetting.carSixteenUnlock = PlayerPrefs.GetInt("carSixteenUnlock", 0);
        CarModelSetting.carSeventeenUnlock = PlayerPrefs.GetInt("carSeventeenUnlock", 0);
        CarModelSetting.carEighteenUnlock = PlayerPrefs.GetInt("carEighteenUnlock", 0);
        CarModelSetting.carNineteenUnlock = PlayerPrefs.GetInt("carNineteenUnlock", 0);
    }

    public void SaveUnlockedCar()
    {
        // Writes all twenty flags on every call, including the ones that have not changed.
        PlayerPrefs.SetInt("carZeroUnlock", CarModelSetting.carZeroUnlock);
        PlayerPrefs.SetInt("carOneUnlock", CarModelSetting.carOneUnlock);
        PlayerPrefs.SetInt("carTwoUnlock", CarModelSetting.carTwoUnlock);
        PlayerPrefs.SetInt("carThreeUnlock", CarModelSetting.carThreeUnlock);
        PlayerPrefs.SetInt("carFourUnlock", CarModelSetting.carFourUnlock);
        PlayerPrefs.SetInt("carFiveUnlock", CarModelSetting.carFiveUnlock);
        PlayerPrefs.SetInt("carSixUnlock", CarModelSetting.carSixUnlock);
        PlayerPrefs.SetInt("carSevenUnlock", CarModelSetting.carSevenUnlock);
        PlayerPrefs.SetInt("carEightUnlock", CarModelSetting.carEightUnlock);
        PlayerPrefs.SetInt("carNineUnlock", CarModelSetting.carNineUnlock);
        PlayerPrefs.SetInt("carTenUnlock", CarModelSetting.carTenUnlock);
        PlayerPrefs.SetInt("carElevenUnlock", CarModelSetting.carElevenUnlock);
        PlayerPrefs.SetInt("carTwelveUnlock", CarModelSetting.carTwelveUnlock);
        PlayerPrefs.SetInt("carThirteenUnlock", CarModelSetting.carThirteenUnlock);
        PlayerPrefs.SetInt("carFourteenUnlock", CarModelSetting.carFourteenUnlock);
        PlayerPrefs.SetInt("carFifteenUnlock", CarModelSetting.carFifteenUnlock);
        PlayerPrefs.SetInt("carSixteenUnlock", CarModelSetting.carSixteenUnlock);
        PlayerPrefs.SetInt("carSeventeenUnlock", CarModelSetting.carSeventeenUnlock);
        PlayerPrefs.SetInt("carEighteenUnlock", CarModelSetting.carEighteenUnlock);
        PlayerPrefs.SetInt("carNineteenUnlock", CarModelSetting.carNineteenUnlock);
    }
}

/*
 * Runs a car shop screen with twenty cars, indexed 0 to 19, each bound to a static unlock flag and
 * to the same index in five parallel UI lists. Start loads the saved selection, coins and unlock
 * flags through a sibling PlayerPrefsControl component, then builds each car's lock, cost and
 * unlocked icons and an "n / 20" count from the flags. Each purchase method checks
 * GameControl.Coin against a fixed price and, only when it can pay, deducts it, shows the car as
 * unlocked, sets its flag and saves coins and unlocks. Each choose method sets PlayerCurrentCar,
 * saves it and hides every selection marker, and Update re-shows the marker for the current index
 * on the next frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Sequence on a screen: Start must run before any purchase or choose handler, because it fills the
/// static flags and the coin text that those handlers build on. Every list index used here runs
/// from 0 to 19, so each of the five lists needs at least twenty entries in that same car order, or
/// an ArgumentOutOfRangeException is thrown.
/// </summary>
public class CarModelSetting : MonoBehaviour {
    /// <summary>
    /// Unlock flags are read as 1 for unlocked and 0 for locked, and Start acts only on those two
    /// values. Car zero starts at 1 and no purchase method exists for it, so it begins unlocked
    /// unless LoadUnlockedCar sets it otherwise.
    /// </summary>
    public static int carZeroUnlock = 1;
    /// <summary>
    /// This flag and the rest below it start at the int default of 0, which Start shows as locked
    /// until LoadUnlockedCar or a purchase sets it to 1. Being static, all of them are shared by
    /// every instance and outlive a scene load.
    /// </summary>
    public static int carOneUnlock ;
    public static int carTwoUnlock ;
    public static int carThreeUnlock ;
    public static int carFourUnlock ;
    public static int carFiveUnlock ;
    public static int carSixUnlock ;
    public static int carSevenUnlock ;
    public static int carEightUnlock ;
    public static int carNineUnlock ;
    public static int carTenUnlock ;
    public static int carElevenUnlock ;
    public static int carTwelveUnlock ;
    public static int carThirteenUnlock ;
    public static int carFourteenUnlock ;
    public static int carFifteenUnlock ;
    public static int carSixteenUnlock ;
    public static int carSeventeenUnlock ;
    public static int carEighteenUnlock ;
    public static int carNineteenUnlock;
    // Current Car
    public static int PlayerCurrentCar;
    //In-Game Coins Counter
    public Text CoinCounter;

    /// <summary>
    /// Shows how many of the twenty flags equal 1, written by Start as "n / 20"; the purchase
    /// methods do not update it.
    /// </summary>
    public Text carCountText;
    /// <summary>
    /// Counts the flags found equal to 1 during Start, which turns it into carCountText.
    /// </summary>
    private int carNumber;

    /// <summary>
    /// Lock overlay for each car, shown when its flag is 0 and hidden when it is 1 or once the car
    /// is bought.
    /// </summary>
    public List<GameObject> LockIcon = new List<GameObject>();
    /// <summary>
    /// Unlocked state for each car, the opposite of LockIcon: shown only for cars whose flag is 1.
    /// </summary>
    public List<GameObject> unLocked = new List<GameObject>();
    /// <summary>
    /// Selection marker per car; at most one is shown, at PlayerCurrentCar, once Update has run.
    /// </summary>
    public List<GameObject> chooseIcon = new List<GameObject>();
    /// <summary>
    /// Price icon per car, hidden once the car is unlocked; Start leaves it as set in the scene for
    /// a locked car.
    /// </summary>
    public List<GameObject> costIcon = new List<GameObject>();
    /// <summary>
    /// Price label per car, hidden together with costIcon when the flag is 1 or a purchase
    /// succeeds.
    /// </summary>
    public List<GameObject> costText = new List<GameObject>();


    // Use this for initialization
    void Start() {
        // Starts the count from zero so the total below reflects only the flags checked in this
        // pass.
        carNumber = 0;
        // Stores the saved selection in the static PlayerCurrentCar, which Update then uses as an
        // index into chooseIcon, so it must fall between 0 and chooseIcon.Count - 1.
        PlayerCurrentCar = GetComponent<PlayerPrefsControl>().LoadcurrentCar();
        // Shows the saved coin total; the purchase methods later refresh this text from
        // GameControl.Coin.
        CoinCounter.text = GetComponent<PlayerPrefsControl>().LoadPlayerCoin().ToString();
        // Called before any flag is read, so the blocks below show whatever flag values stand
        // after this load instead of the static defaults.
        GetComponent<PlayerPrefsControl>().LoadUnlockedCar();
        // Hides every selection marker first, so after the first Update only the marker at
        // PlayerCurrentCar is active.
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }

        // Each of the twenty blocks from here follows the same pattern for its index: a flag of 1
        // hides the lock, price icon and price text, shows the unlocked state and adds one to
        // carNumber; a flag of 0 shows the lock and hides the unlocked state, leaving the price as
        // set in the scene. Any other value changes nothing and is not counted.
        if (carZeroUnlock == 1)
        {
            LockIcon[0].SetActive(false);
            unLocked[0].SetActive(true);
            costIcon[0].SetActive(false);
            costText[0].SetActive(false);
            carNumber += 1;
        }
        else if (carZeroUnlock == 0)
        {
            // Locked branch: the price objects are not touched, so they stay visible if they are
            // active in the scene, which keeps the cost next to a locked car.
            LockIcon[0].SetActive(true);
            unLocked[0].SetActive(false);
        }

        // Same as car zero, but carOneUnlock starts at 0, so car one shows locked unless the load
        // above set it to 1.
        if (carOneUnlock == 1)
        {
            LockIcon[1].SetActive(false);
            unLocked[1].SetActive(true);
            costIcon[1].SetActive(false);
            costText[1].SetActive(false);
            carNumber += 1;
        }
        else if (carOneUnlock == 0)
        {
            LockIcon[1].SetActive(true);
            unLocked[1].SetActive(false);
        }

        if (carTwoUnlock == 1)
        {
            LockIcon[2].SetActive(false);
            unLocked[2].SetActive(true);
            costIcon[2].SetActive(false);
            costText[2].SetActive(false);
            carNumber += 1;
        }
        else if (carTwoUnlock == 0)
        {
            LockIcon[2].SetActive(true);
            unLocked[2].SetActive(false);
        }

        if (carThreeUnlock == 1)
        {
            LockIcon[3].SetActive(false);
            unLocked[3].SetActive(true);
            costIcon[3].SetActive(false);
            costText[3].SetActive(false);
            carNumber += 1;
        }
        else if (carThreeUnlock == 0)
        {
            LockIcon[3].SetActive(true);
            unLocked[3].SetActive(false);
        }

        // Index 4 here matches LockIcon[4], unLocked[4], costIcon[4] and costText[4], and
        // purchaseCarFour writes the same index.
        if (carFourUnlock == 1)
        {
            LockIcon[4].SetActive(false);
            unLocked[4].SetActive(true);
            costIcon[4].SetActive(false);
            costText[4].SetActive(false);
            carNumber += 1;
        }
        else if (carFourUnlock == 0)
        {
            LockIcon[4].SetActive(true);
            unLocked[4].SetActive(false);
        }

        if (carFiveUnlock == 1)
        {
            LockIcon[5].SetActive(false);
            unLocked[5].SetActive(true);
            costIcon[5].SetActive(false);
            costText[5].SetActive(false);
            carNumber += 1;
        }
        else if (carFiveUnlock == 0)
        {
            LockIcon[5].SetActive(true);
            unLocked[5].SetActive(false);
        }

        if (carSixUnlock == 1)
        {
            LockIcon[6].SetActive(false);
            unLocked[6].SetActive(true);
            costIcon[6].SetActive(false);
            costText[6].SetActive(false);
            carNumber += 1;
        }
        else if (carSixUnlock == 0)
        {
            LockIcon[6].SetActive(true);
            unLocked[6].SetActive(false);
        }

        if (carSevenUnlock == 1)
        {
            LockIcon[7].SetActive(false);
            unLocked[7].SetActive(true);
            costIcon[7].SetActive(false);
            costText[7].SetActive(false);
            carNumber += 1;
        }
        else if (carSevenUnlock == 0)
        {
            LockIcon[7].SetActive(true);
            unLocked[7].SetActive(false);
        }

        // Cars seven and eight share a price of 9800 in their purchase methods but have separate
        // flags and separate UI entries.
        if (carEightUnlock == 1)
        {
            LockIcon[8].SetActive(false);
            unLocked[8].SetActive(true);
            costIcon[8].SetActive(false);
            costText[8].SetActive(false);
            carNumber += 1;
        }
        else if (carEightUnlock == 0)
        {
            LockIcon[8].SetActive(true);
            unLocked[8].SetActive(false);
        }

        if (carNineUnlock == 1)
        {
            LockIcon[9].SetActive(false);
            unLocked[9].SetActive(true);
            costIcon[9].SetActive(false);
            costText[9].SetActive(false);
            carNumber += 1;
        }
        else if (carNineUnlock == 0)
        {
            LockIcon[9].SetActive(true);
            unLocked[9].SetActive(false);
        }

        if (carTenUnlock == 1)
        {
            LockIcon[10].SetActive(false);
            unLocked[10].SetActive(true);
            costIcon[10].SetActive(false);
            costText[10].SetActive(false);
            carNumber += 1;
        }
        else if (carTenUnlock == 0)
        {
            LockIcon[10].SetActive(true);
            unLocked[10].SetActive(false);
        }

        if (carElevenUnlock == 1)
        {
            LockIcon[11].SetActive(false);
            unLocked[11].SetActive(true);
            costIcon[11].SetActive(false);
            costText[11].SetActive(false);
            carNumber += 1;
        }
        else if (carElevenUnlock == 0)
        {
            LockIcon[11].SetActive(true);
            unLocked[11].SetActive(false);
        }

        // Flags and list entries are matched only by position, so reordering a list in the scene
        // shifts which car each block controls.
        if (carTwelveUnlock == 1)
        {
            LockIcon[12].SetActive(false);
            unLocked[12].SetActive(true);
            costIcon[12].SetActive(false);
            costText[12].SetActive(false);
            carNumber += 1;
        }
        else if (carTwelveUnlock == 0)
        {
            LockIcon[12].SetActive(true);
            unLocked[12].SetActive(false);
        }

        if (carThirteenUnlock == 1)
        {
            LockIcon[13].SetActive(false);
            unLocked[13].SetActive(true);
            costIcon[13].SetActive(false);
            costText[13].SetActive(false);
            carNumber += 1;
        }
        else if (carThirteenUnlock == 0)
        {
            LockIcon[13].SetActive(true);
            unLocked[13].SetActive(false);
        }

        if (carFourteenUnlock == 1)
        {
            LockIcon[14].SetActive(false);
            unLocked[14].SetActive(true);
            costIcon[14].SetActive(false);
            costText[14].SetActive(false);
            carNumber += 1;
        }
        else if (carFourteenUnlock == 0)
        {
            LockIcon[14].SetActive(true);
            unLocked[14].SetActive(false);
        }

        if (carFifteenUnlock == 1)
        {
            LockIcon[15].SetActive(false);
            unLocked[15].SetActive(true);
            costIcon[15].SetActive(false);
            costText[15].SetActive(false);
            carNumber += 1;
        }
        else if (carFifteenUnlock == 0)
        {
            LockIcon[15].SetActive(true);
            unLocked[15].SetActive(false);
        }

        // Car sixteen follows the same rules; its purchase method charges 95.
        if (carSixteenUnlock == 1)
        {
            LockIcon[16].SetActive(false);
            unLocked[16].SetActive(true);
            costIcon[16].SetActive(false);
            costText[16].SetActive(false);
            carNumber += 1;
        }
        else if (carSixteenUnlock == 0)
        {
            LockIcon[16].SetActive(true);
            unLocked[16].SetActive(false);
        }

        if (carSeventeenUnlock == 1)
        {
            LockIcon[17].SetActive(false);
            unLocked[17].SetActive(true);
            costIcon[17].SetActive(false);
            costText[17].SetActive(false);
            carNumber += 1;
        }
        else if (carSeventeenUnlock == 0)
        {
            LockIcon[17].SetActive(true);
            unLocked[17].SetActive(false);
        }

        if (carEighteenUnlock == 1)
        {
            LockIcon[18].SetActive(false);
            unLocked[18].SetActive(true);
            costIcon[18].SetActive(false);
            costText[18].SetActive(false);
            carNumber += 1;
        }
        else if (carEighteenUnlock == 0)
        {
            LockIcon[18].SetActive(true);
            unLocked[18].SetActive(false);
        }

        // Last block, index 19: each list needs at least twenty entries or this line throws.
        if (carNineteenUnlock == 1)
        {
            LockIcon[19].SetActive(false);
            unLocked[19].SetActive(true);
            costIcon[19].SetActive(false);
            costText[19].SetActive(false);
            carNumber += 1;
        }
        else if (carNineteenUnlock == 0)
        {
            LockIcon[19].SetActive(true);
            unLocked[19].SetActive(false);
        }

        // Writes the count as text; for example, if only cars 0, 3 and 7 have a flag of 1,
        // carNumber ends at 3 and the label reads "3 / 20".
        carCountText.text = carNumber.ToString() + " / 20";
    }

    // Update is called once per frame
    void Update()
    {
        // Re-activates the marker for the current car on every frame. The choose methods hide all
        // markers, and this line shows the new one on the next frame, which makes the selection
        // visible. PlayerCurrentCar outside the list's range would throw here on every frame.
        chooseIcon[PlayerCurrentCar].SetActive(true);
    }

    // Load Main Scene
    public void LoadMainScene()
    {
        // Switches screens by scene name, so a scene called "MainScene" must be in the build's
        // scene list for this to load.
        SceneManager.LoadScene("MainScene");
    }

    //Purchase car effect
    public void purchaseCarOne()
    {
        // Uses >=, so a balance equal to the price is accepted and leaves 0. For example, 100000
        // coins pass this check and leave 200 after the deduction, while 99799 coins take the
        // warning branch and nothing changes.
        if(GameControl.Coin >= 99800)
        {
            // Deducts the price from the shared static balance before any display or save, so the
            // text and the saved coin value both come from the new total.
            GameControl.Coin -= 99800;
            // Refreshes the on-screen balance at once, because Start set this text only once.
            CoinCounter.text = GameControl.Coin.ToString();
            // Repeats Start's unlocked-state changes for index 1, so the screen matches without
            // reloading.
            LockIcon[1].SetActive(false);
            unLocked[1].SetActive(true);
            costIcon[1].SetActive(false);
            costText[1].SetActive(false);
            // Sets the flag after the deduction and before both saves, so SaveUnlockedCar runs
            // with the updated state.
            carOneUnlock = 1;
            // Finds the sound object by name on every call, so an active object named
            // "AudioController" carrying an AudioControl must exist in the scene or this line
            // throws.
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            // Both saves run only in the success branch, so a failed attempt saves nothing.
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            // Not enough coins: only a warning sound plays, and neither the balance, the flag nor
            // the UI changes.
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
        
    }
    /// <summary>
    /// Same steps as purchaseCarOne for index 2 at 149800; for example, a balance of 150000 drops
    /// to 200.
    /// </summary>
    public void purchaseCarTwo()
    {
        if (GameControl.Coin >= 149800)
        {
            GameControl.Coin -= 149800;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[2].SetActive(false);
            unLocked[2].SetActive(true);
            costIcon[2].SetActive(false);
            costText[2].SetActive(false);
            carTwoUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 3 at 65400: a balance of 65400 is enough and leaves exactly 0.
    /// </summary>
    public void purchaseCarThree()
    {
        if (GameControl.Coin >= 65400)
        {
            GameControl.Coin -= 65400;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[3].SetActive(false);
            unLocked[3].SetActive(true);
            costIcon[3].SetActive(false);
            costText[3].SetActive(false);
            carThreeUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 4 at 299800, the highest price among these methods; a balance of 299799 takes the
    /// warning branch.
    /// </summary>
    public void purchaseCarFour()
    {
        if (GameControl.Coin >= 299800)
        {
            GameControl.Coin -= 299800;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[4].SetActive(false);
            unLocked[4].SetActive(true);
            costIcon[4].SetActive(false);
            costText[4].SetActive(false);
            carFourUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 5 at 91400; for example, 100000 coins leave 8600.
    /// </summary>
    public void purchaseCarFive()
    {
        if (GameControl.Coin >= 91400)
        {
            GameControl.Coin -= 91400;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[5].SetActive(false);
            unLocked[5].SetActive(true);
            costIcon[5].SetActive(false);
            costText[5].SetActive(false);
            carFiveUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 6 at 24000; 30000 coins leave 6000.
    /// </summary>
    public void purchaseCarSix()
    {
        if (GameControl.Coin >= 24000)
        {
            GameControl.Coin -= 24000;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[6].SetActive(false);
            unLocked[6].SetActive(true);
            costIcon[6].SetActive(false);
            costText[6].SetActive(false);
            carSixUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 7 at 9800; 10000 coins leave 200.
    /// </summary>
    public void purchaseCarSeven()
    {
        if (GameControl.Coin >= 9800)
        {
            GameControl.Coin -= 9800;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[7].SetActive(false);
            unLocked[7].SetActive(true);
            costIcon[7].SetActive(false);
            costText[7].SetActive(false);
            carSevenUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Same price as car seven, 9800, but it writes index 8 and carEightUnlock, so each has its own
    /// flag.
    /// </summary>
    public void purchaseCarEight()
    {
        if (GameControl.Coin >= 9800)
        {
            GameControl.Coin -= 9800;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[8].SetActive(false);
            unLocked[8].SetActive(true);
            costIcon[8].SetActive(false);
            costText[8].SetActive(false);
            carEightUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 9 at 2150; 2149 coins fail and play the warning.
    /// </summary>
    public void purchaseCarNine()
    {
        if (GameControl.Coin >= 2150)
        {
            GameControl.Coin -= 2150;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[9].SetActive(false);
            unLocked[9].SetActive(true);
            costIcon[9].SetActive(false);
            costText[9].SetActive(false);
            carNineUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 10 at 854; 1000 coins leave 146.
    /// </summary>
    public void purchaseCarTen()
    {
        if (GameControl.Coin >= 854)
        {
            GameControl.Coin -= 854;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[10].SetActive(false);
            unLocked[10].SetActive(true);
            costIcon[10].SetActive(false);
            costText[10].SetActive(false);
            carTenUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 11 at 75, the lowest price here; 75 coins pass and leave 0.
    /// </summary>
    public void purchaseCarEleven()
    {
        if (GameControl.Coin >= 75)
        {
            GameControl.Coin -= 75;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[11].SetActive(false);
            unLocked[11].SetActive(true);
            costIcon[11].SetActive(false);
            costText[11].SetActive(false);
            carElevenUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 12 at 1852; 2000 coins leave 148.
    /// </summary>
    public void purchaseCarTwelve()
    {
        if (GameControl.Coin >= 1852)
        {
            GameControl.Coin -= 1852;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[12].SetActive(false);
            unLocked[12].SetActive(true);
            costIcon[12].SetActive(false);
            costText[12].SetActive(false);
            carTwelveUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 13 at 120; 119 coins fail the &gt;= check.
    /// </summary>
    public void purchaseCarThirteen()
    {
        if (GameControl.Coin >= 120)
        {
            GameControl.Coin -= 120;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[13].SetActive(false);
            unLocked[13].SetActive(true);
            costIcon[13].SetActive(false);
            costText[13].SetActive(false);
            carThirteenUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 14 at 7581; 8000 coins leave 419.
    /// </summary>
    public void purchaseCarFourteen()
    {
        if (GameControl.Coin >= 7581)
        {
            GameControl.Coin -= 7581;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[14].SetActive(false);
            unLocked[14].SetActive(true);
            costIcon[14].SetActive(false);
            costText[14].SetActive(false);
            carFourteenUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 15 at 79; 100 coins leave 21.
    /// </summary>
    public void purchaseCarFifteen()
    {
        if (GameControl.Coin >= 79)
        {
            GameControl.Coin -= 79;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[15].SetActive(false);
            unLocked[15].SetActive(true);
            costIcon[15].SetActive(false);
            costText[15].SetActive(false);
            carFifteenUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 16 at 95; 95 coins pass and leave 0.
    /// </summary>
    public void purchaseCarSixteen()
    {
        if (GameControl.Coin >= 95)
        {
            GameControl.Coin -= 95;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[16].SetActive(false);
            unLocked[16].SetActive(true);
            costIcon[16].SetActive(false);
            costText[16].SetActive(false);
            carSixteenUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 17 at 7581, the same price as car fourteen, but it writes index 17 and
    /// carSeventeenUnlock.
    /// </summary>
    public void purchaseCarSeventeen()
    {
        if (GameControl.Coin >= 7581)
        {
            GameControl.Coin -= 7581;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[17].SetActive(false);
            unLocked[17].SetActive(true);
            costIcon[17].SetActive(false);
            costText[17].SetActive(false);
            carSeventeenUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 18 at 351; 400 coins leave 49.
    /// </summary>
    public void purchaseCarEighteen()
    {
        if (GameControl.Coin >= 351)
        {
            GameControl.Coin -= 351;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[18].SetActive(false);
            unLocked[18].SetActive(true);
            costIcon[18].SetActive(false);
            costText[18].SetActive(false);
            carEighteenUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }
    /// <summary>
    /// Index 19 at 125, the last car; 124 coins fail, 200 leave 75.
    /// </summary>
    public void purchaseCarNineteen()
    {
        if (GameControl.Coin >= 125)
        {
            GameControl.Coin -= 125;
            CoinCounter.text = GameControl.Coin.ToString();
            LockIcon[19].SetActive(false);
            unLocked[19].SetActive(true);
            costIcon[19].SetActive(false);
            costText[19].SetActive(false);
            carNineteenUnlock = 1;
            GameObject.Find("AudioController").GetComponent<AudioControl>().playMoneyIn();

            //Save State
            GetComponent<PlayerPrefsControl>().SavePlayerCoin();
            GetComponent<PlayerPrefsControl>().SaveUnlockedCar();
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playWarning();
        }
    }

    // Shop effect
    public void chooseCarzero()
    {
            // Every choose method sets the selection first and then saves, so SavecurrentCar runs
            // with the new index. The marker loop below hides all icons, including the new one,
            // and the next Update turns the chosen one back on.
            PlayerCurrentCar = 0;
            GetComponent<PlayerPrefsControl>().SavecurrentCar();
            foreach (GameObject go in chooseIcon)
            {
                go.SetActive(false);
            }
    }
    /// <summary>
    /// Same steps as chooseCarzero with index 1; this method reads no unlock flag.
    /// </summary>
    public void chooseCarone()
    {
        
        PlayerCurrentCar = 1;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 2; the marker appears on the next frame via Update.
    /// </summary>
    public void chooseCartwo()
    {
        PlayerCurrentCar = 2;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 3; the stored value must stay within chooseIcon's range because Update indexes it
    /// every frame.
    /// </summary>
    public void chooseCarthree()
    {
        PlayerCurrentCar = 3;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 4.
    /// </summary>
    public void chooseCarfour()
    {
        PlayerCurrentCar = 4;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 5.
    /// </summary>
    public void chooseCarfive()
    {
        PlayerCurrentCar = 5;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 6.
    /// </summary>
    public void chooseCarsix()
    {
        PlayerCurrentCar = 6;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 7.
    /// </summary>
    public void chooseCarseven()
    {
        PlayerCurrentCar = 7;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 8.
    /// </summary>
    public void chooseCareight()
    {
        PlayerCurrentCar = 8;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 9.
    /// </summary>
    public void chooseCarnine()
    {
        PlayerCurrentCar = 9;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 10.
    /// </summary>
    public void chooseCarten()
    {
        PlayerCurrentCar = 10;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 11.
    /// </summary>
    public void chooseCareleven()
    {
        PlayerCurrentCar = 11;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 12.
    /// </summary>
    public void chooseCartwelve()
    {
        PlayerCurrentCar = 12;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 13.
    /// </summary>
    public void chooseCarthirteen()
    {
        PlayerCurrentCar = 13;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 14.
    /// </summary>
    public void chooseCarfourteen()
    {
        PlayerCurrentCar = 14;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 15.
    /// </summary>
    public void chooseCarfifteen()
    {
        PlayerCurrentCar = 15;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 16.
    /// </summary>
    public void chooseCarsixteen()
    {
        PlayerCurrentCar = 16;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 17.
    /// </summary>
    public void chooseCarseventeen()
    {
        PlayerCurrentCar = 17;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 18.
    /// </summary>
    public void chooseCareighteen()
    {
        PlayerCurrentCar = 18;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Index 19, the highest index; chooseIcon needs at least twenty entries for Update to show its
    /// marker.
    /// </summary>
    public void chooseCarnineteen()
    {
        PlayerCurrentCar = 19;
        GetComponent<PlayerPrefsControl>().SavecurrentCar();
        foreach (GameObject go in chooseIcon)
        {
            go.SetActive(false);
        }
    }
}

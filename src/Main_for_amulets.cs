/*
 * Drives an amulet-collection screen whose progress lives entirely in PlayerPrefs. Button handlers
 * write keys such as coins, numberd and part, and Update re-reads them every frame to refresh both
 * coin labels and switch on the matching amulet and part objects. A random roll grants one of
 * three amulets, upgrades raise the part level from 1 to 3, and a once-per-day scene change adds a
 * coin. StartApp ads are set up in Start and shown on demand.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using StartApp;

public class Main_for_amulets : MonoBehaviour
{

    public int ratingInt;
    /// <summary>
    /// Static so VideoListenerImplementation, which holds no reference to this component, can read
    /// it; Update reloads it from the coins key every frame.
    /// </summary>
    public static int Coins;
    public static int fixReklAndBlackFone;
    public int randomNumber;
    public int InfoInt;
    public int ComeBackScene;
    public int Text_pregnancy;
    /// <summary>
    /// Rolled amulet (1-3) read from numberd; any other value leaves defineAmulet untouched by
    /// Update.
    /// </summary>
    public int amuletDetect;
    public GameObject Amulet1;
    public GameObject Amulet2;
    public GameObject Amulet3;
    public GameObject firstPartOfAmulet1;
    public GameObject secondPartOfAmulet1;
    public GameObject thirdPartOfAmulet1;
    public GameObject firstPartOfAmulet2;
    public GameObject secondPartOfAmulet2;
    public GameObject thirdPartOfAmulet2;
    public GameObject firstPartOfAmulet3;
    public GameObject secondPartOfAmulet3;
    public GameObject thirdPartOfAmulet3;
    /// <summary>
    /// Flags from bool1d, bool2d and bool3d; 1 means that amulet was already granted, which blocks
    /// randomAmulet from granting it again.
    /// </summary>
    public int setAmulet1;
    public int setAmulet2;
    public int setAmulet3;
    public int rating;
    /// <summary>
    /// Today's date as yy-MM-dd, compared with dataSave so forSecondScene rewards at most once per
    /// day.
    /// </summary>
    public string dataToday;
    public string dataSave;

    public Text coinsCounter1;
    public Text coinsCounter2;
    public GameObject coinsCounterGO;
    public GameObject openAmuletMenu;
    public GameObject amuletMenu;
    public GameObject defineAmulet;
    public GameObject yourAmulet1;
    public GameObject yourAmulet2;
    public GameObject yourAmulet3;
    public GameObject fireAnimation;
    public GameObject noChakra;
    public GameObject updateDragon1;
    public GameObject updateDragon2;
    /// <summary>
    /// Upgrade level read from the part key; it decides how many part objects Update shows.
    /// </summary>
    public int howManyPartOfDragonIsOpen;

    /// <summary>
    /// Initializes the ad SDK, loads an ad, attaches the reward listener, then preloads a rewarded
    /// video so ShowRewVideo and adShow have one ready.
    /// </summary>
    void Start()
    {
		StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        StartApp.StartAppWrapper.VideoListener listener = new VideoListenerImplementation();
        StartApp.StartAppWrapper.setVideoListener(listener);
        StartApp.StartAppWrapper.loadAd(StartApp.StartAppWrapper.AdMode.REWARDED_VIDEO);
    }

    /// <summary>
    /// Shows an ad through the wrapper, then queues a new rewarded-video load for the next press.
    /// </summary>
    public void ShowRewVideo()
    {
        StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd(StartApp.StartAppWrapper.AdMode.REWARDED_VIDEO);
    }

    /// <summary>
    /// Polling instead of caching means any key a handler writes shows up on the next frame.
    /// Objects are only ever activated here, so hiding is left to the button handlers.
    /// </summary>
    void Update()
    {
        ratingInt = PlayerPrefs.GetInt("rate");
        dataSave = PlayerPrefs.GetString("DataSave");
        dataToday = DateTime.Today.ToString("yy-MM-dd");

        setAmulet1 = PlayerPrefs.GetInt("bool1d");
        setAmulet2 = PlayerPrefs.GetInt("bool2d");
        setAmulet3 = PlayerPrefs.GetInt("bool3d");
        amuletDetect = PlayerPrefs.GetInt("numberd");
        Coins =  PlayerPrefs.GetInt("coins");
        coinsCounter1.text = Coins.ToString();
        coinsCounter2.text = Coins.ToString();
        howManyPartOfDragonIsOpen = PlayerPrefs.GetInt("part");

        // Example: numberd 2 with part 2 hides the picker and shows Amulet2, its first two parts
        // and updateDragon2. Part 3 shows all three parts and no upgrade button.
        if(amuletDetect == 1)
        {
            defineAmulet.SetActive(false);
            if(howManyPartOfDragonIsOpen == 1)
            {
                Amulet1.SetActive(true);
                firstPartOfAmulet1.SetActive(true);
                updateDragon1.SetActive(true);
            }
            else if(howManyPartOfDragonIsOpen == 2)
            {
                Amulet1.SetActive(true);
                firstPartOfAmulet1.SetActive(true);
                secondPartOfAmulet1.SetActive(true);
                updateDragon2.SetActive(true);
            }
            else if(howManyPartOfDragonIsOpen == 3)
            {
                Amulet1.SetActive(true);
                firstPartOfAmulet1.SetActive(true);
                secondPartOfAmulet1.SetActive(true);
                thirdPartOfAmulet1.SetActive(true);
            }
        }
        else if(amuletDetect == 2)
        {
            defineAmulet.SetActive(false);
            if(howManyPartOfDragonIsOpen == 1) 
            {
                Amulet2.SetActive(true);
                firstPartOfAmulet2.SetActive(true);
                updateDragon1.SetActive(true);
            }
            else if(howManyPartOfDragonIsOpen == 2)
            {
                Amulet2.SetActive(true);
                firstPartOfAmulet2.SetActive(true);
                secondPartOfAmulet2.SetActive(true);
                updateDragon2.SetActive(true);
            }
            else if(howManyPartOfDragonIsOpen == 3)
            {
                Amulet2.SetActive(true);
                firstPartOfAmulet2.SetActive(true);
                secondPartOfAmulet2.SetActive(true);
                thirdPartOfAmulet2.SetActive(true);
            }
        }
        else if(amuletDetect == 3)
        {
            defineAmulet.SetActive(false);
            if(howManyPartOfDragonIsOpen == 1) 
            {
                Amulet3.SetActive(true);
                firstPartOfAmulet3.SetActive(true);
                updateDragon1.SetActive(true);
            }
            else if(howManyPartOfDragonIsOpen == 2)
            {
                Amulet3.SetActive(true);
                firstPartOfAmulet3.SetActive(true);
                secondPartOfAmulet3.SetActive(true);
                updateDragon2.SetActive(true);
            }
            else if(howManyPartOfDragonIsOpen == 3)
            {
                Amulet3.SetActive(true);
                firstPartOfAmulet3.SetActive(true);
                secondPartOfAmulet3.SetActive(true);
                thirdPartOfAmulet3.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Callback handed to the ad wrapper; because it has no link to the component instance, it goes
    /// through the static Coins.
    /// </summary>
    public class VideoListenerImplementation : StartApp.StartAppWrapper.VideoListener
    {
        public void onVideoCompleted()
        {
            Debug.Log("sgdfg");
            // Adds 6 to the count Update last loaded; the labels show the new total on the next
            // frame.
            PlayerPrefs.SetInt("coins", Coins+6);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Rolls for an amulet when at least 5 coins are held; with fewer, it opens the noChakra panel
    /// instead.
    /// </summary>
    public void randomAmulet()
    {
        if(Coins >= 5)
        {
            defineAmulet.SetActive(false);

            fireAnimation.SetActive(true);
            // Plays the fire effect and removes its object after 2.1 seconds.
            Destroy(fireAnimation, 2.1f);

            // The integer overload of Range excludes the upper bound, so the roll is 1, 2 or 3.
            randomNumber = UnityEngine.Random.Range(1,4);

            // If the rolled amulet's flag is already 1, no branch runs: the picker is hidden and
            // the fire plays, but nothing is granted or saved.
            if(randomNumber == 1 && setAmulet1 == 0)
            {
                Amulet1.SetActive(true);

                // Marking the amulet granted and making it the current one means Update keeps
                // showing it on later frames and launches.
                PlayerPrefs.SetInt("bool1d", 1);
                PlayerPrefs.Save();

                PlayerPrefs.SetInt("numberd", 1);
                PlayerPrefs.Save();

                yourAmulet1.SetActive(true);
                if(Coins >= 5)
                { 
                    firstPartOfAmulet1.SetActive(true);
                    updateDragon1.SetActive(true);

                    // Level 1 makes Update keep the first part and updateDragon1 active from now
                    // on.
                    PlayerPrefs.SetInt("part", 1);
                    PlayerPrefs.Save();
                }
                else if(Coins >= 10)
                { 
                    secondPartOfAmulet1.SetActive(true);
                    updateDragon2.SetActive(true);

                    PlayerPrefs.SetInt("part", 2);
                    PlayerPrefs.Save();
                }
                else if(Coins >= 15)
                { 
                    thirdPartOfAmulet1.SetActive(true);

                    PlayerPrefs.SetInt("part", 3);
                    PlayerPrefs.Save();
                }
            }
            else if(randomNumber == 2 && setAmulet2 == 0)
            {
                Amulet2.SetActive(true);

                PlayerPrefs.SetInt("bool2d", 1);
                PlayerPrefs.Save();

                PlayerPrefs.SetInt("numberd", 2);
                PlayerPrefs.Save();

                yourAmulet2.SetActive(true);
                if(Coins >= 5)
                { 
                    firstPartOfAmulet2.SetActive(true);
                    updateDragon1.SetActive(true);

                    PlayerPrefs.SetInt("part", 1);
                    PlayerPrefs.Save();
                }
                else if(Coins >= 10)
                { 
                    secondPartOfAmulet2.SetActive(true);
                    updateDragon2.SetActive(true);
                }
                else if(Coins >= 15)
                { 
                    thirdPartOfAmulet2.SetActive(true);
                }
            }
            else if(randomNumber == 3 && setAmulet3 == 0)
            {
                Amulet3.SetActive(true);

                PlayerPrefs.SetInt("bool3d", 1);
                PlayerPrefs.Save();

                PlayerPrefs.SetInt("numberd", 3);
                PlayerPrefs.Save();

                yourAmulet3.SetActive(true);
                if(Coins >= 5)
                { 
                    firstPartOfAmulet3.SetActive(true);
                    updateDragon1.SetActive(true);

                    PlayerPrefs.SetInt("part", 1);
                    PlayerPrefs.Save();
                }
                else if(Coins >= 10)
                { 
                    secondPartOfAmulet3.SetActive(true);
                    updateDragon2.SetActive(true);
                }
                else if(Coins >= 15)
                { 
                    thirdPartOfAmulet3.SetActive(true);
                }
            }
        }
        else
        {
            noChakra.SetActive(true);
        }
    }

    /// <summary>
    /// Upgrade to level 2 when 10 or more coins are held. The second-part objects of all three
    /// amulets are switched on, and saving part 2 makes Update show the second part of the amulet
    /// numberd names.
    /// </summary>
    public void updateAmulet1()
    {
        if(Coins >= 10)
        {
            secondPartOfAmulet1.SetActive(true);
            updateDragon2.SetActive(true);

            secondPartOfAmulet2.SetActive(true);
            updateDragon2.SetActive(true);
            
            secondPartOfAmulet3.SetActive(true);
            updateDragon2.SetActive(true);

            PlayerPrefs.SetInt("part", 2);
            PlayerPrefs.Save();
        }
        else if(Coins < 10)
        {
            noChakra.SetActive(true);
        }
    }

    /// <summary>
    /// Upgrade to level 3 at 15 or more coins; both upgrade buttons are hidden, and since Update
    /// re-shows them only for levels 1 and 2, they stay hidden.
    /// </summary>
    public void updateAmulet2()
    {
        if(Coins >= 15)
        {
            thirdPartOfAmulet1.SetActive(true);

            thirdPartOfAmulet2.SetActive(true);

            thirdPartOfAmulet3.SetActive(true);

            updateDragon2.SetActive(false);
            updateDragon1.SetActive(false);

            PlayerPrefs.SetInt("part", 3);
            PlayerPrefs.Save();
        }
        else if(Coins < 15)
        {
            noChakra.SetActive(true);
        }
    }

    /// <summary>
    /// Opening the menu hides the open button and the coin counter; buttonExitAmuletMenu reverses
    /// all three and also closes noChakra.
    /// </summary>
    public void buttonOpenAmuletMenu()
    {
        amuletMenu.SetActive(true);
        openAmuletMenu.SetActive(false);
        coinsCounterGO.SetActive(false);
    }
    public void buttonExitAmuletMenu()
    {
        amuletMenu.SetActive(false);
        openAmuletMenu.SetActive(true);
        coinsCounterGO.SetActive(true);
        noChakra.SetActive(false);
    }

    public void buttonExitChakra()
    {
        noChakra.SetActive(false);
    }

    public void buttonExitYourAmulet1()
    {
        yourAmulet1.SetActive(false);
    }
    public void buttonExitYourAmulet2()
    {
        yourAmulet2.SetActive(false);
    }
    public void buttonExitYourAmulet3()
    {
        yourAmulet3.SetActive(false);
    }

    /// <summary>
    /// Grants 1 coin and 1 rate point at most once per calendar day, then loads the Text_pregnancy
    /// scene index in either case.
    /// </summary>
    public void forSecondScene()
    {
        // The first call on a new day sees a differing stored date and rewards; writing today's
        // date makes later calls that day skip this block.
        if (dataToday != dataSave)
        {
            PlayerPrefs.SetInt("coins", Coins+1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("rate", ratingInt + 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetString("DataSave", dataToday);
            PlayerPrefs.Save();
        }
        SceneManager.LoadScene(Text_pregnancy);
    }

    /// <summary>
    /// Works like ShowRewVideo, but also closes the noChakra panel.
    /// </summary>
    public void adShow()
	{
		StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd(StartApp.StartAppWrapper.AdMode.REWARDED_VIDEO);
        noChakra.SetActive(false);
	}

    public void buttonInfo()
    {
        SceneManager.LoadScene(InfoInt);
    }

    public void buttonForComeBackMainScene()
    {
        SceneManager.LoadScene(ComeBackScene);
    }
    
    /// <summary>
    /// Writes a string that can never match the yy-MM-dd date, so the next forSecondScene call
    /// grants the daily reward again.
    /// </summary>
    public void testing()
    {
        PlayerPrefs.SetString("DataSave", "10");
        PlayerPrefs.Save();
    }
}

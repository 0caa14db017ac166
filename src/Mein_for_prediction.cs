/*
 * Shows one daily prediction out of 35 and keeps a number from being recorded again once its flag
 * is set. Update reads the coin count, the 35 used-flags, the last pick and the stored date from
 * PlayerPrefs every frame. On a day that differs from the stored date it calls prediction, which
 * draws a number. On the same day it reactivates the object of the stored pick. The fixBool field
 * gates both paths, so once a pick succeeds in this session Update stops choosing or redisplaying.
 * Start decides once per scene load whether to show the rating panel, whose buttons call RatingBad
 * and RatingGood.
 */
using System;
using Facebook.Unity;
using StartApp;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Mein_for_prediction : MonoBehaviour
{
    /// <summary>
    /// Build index loaded when Escape is released in Update.
    /// </summary>
    public int EscBack;
    /// <summary>
    /// Build index loaded by forFifthScene.
    /// </summary>
    public int NextOScene;
    /// <summary>
    /// Copy of the "coins" PlayerPrefs value, refreshed every frame only to fill coinstext.
    /// </summary>
    public int coinsc;
    public Text coinstext;
    /// <summary>
    /// Last value drawn in prediction; after a draw it lies between 1 and 35.
    /// </summary>
    public int randomNumber;
    /// <summary>
    /// Value of the "rate" key read in Start; this class reads it but never writes it.
    /// </summary>
    public int ratingInt;
    /// <summary>
    /// Value of the "rateoff" key; RatingGood sets it to 1, which keeps Start from showing ratingGo
    /// again.
    /// </summary>
    public int ratingoffInt;
    /// <summary>
    /// Rating panel, activated by Start and hidden by RatingBad.
    /// </summary>
    public GameObject ratingGo;
    /// <summary>
    /// text1 to text35 are the 35 prediction objects; textN is the one shown when "number" is N,
    /// and its flag lives under the key "boolN".
    /// </summary>
    public GameObject text1;
    public GameObject text2;
    public GameObject text3;
    public GameObject text4;
    public GameObject text5;
    public GameObject text6;
    public GameObject text7;
    public GameObject text8;
    public GameObject text9;
    public GameObject text10;
    public GameObject text11;
    public GameObject text12;
    public GameObject text13;
    public GameObject text14;
    public GameObject text15;
    public GameObject text16;
    public GameObject text17;
    public GameObject text18;
    public GameObject text19;
    public GameObject text20;
    public GameObject text21;
    public GameObject text22;
    public GameObject text23;
    public GameObject text24;
    public GameObject text25;
    public GameObject text26;
    public GameObject text27;
    public GameObject text28;
    public GameObject text29;
    public GameObject text30;
    public GameObject text31;
    public GameObject text32;
    public GameObject text33;
    public GameObject text34;
    public GameObject text35;
    /// <summary>
    /// textInt1 to textInt35 mirror the keys "bool1" to "bool35" and are reloaded every frame; 0,
    /// also the GetInt default for a missing key, means that prediction has not been picked yet,
    /// and 1 means it has.
    /// </summary>
    public int textInt1;
    public int textInt2;
    public int textInt3;
    public int textInt4;
    public int textInt5;
    public int textInt6;
    public int textInt7;
    public int textInt8;
    public int textInt9;
    public int textInt10;
    public int textInt11;
    public int textInt12;
    public int textInt13;
    public int textInt14;
    public int textInt15;
    public int textInt16;
    public int textInt17;
    public int textInt18;
    public int textInt19;
    public int textInt20;
    public int textInt21;
    public int textInt22;
    public int textInt23;
    public int textInt24;
    public int textInt25;
    public int textInt26;
    public int textInt27;
    public int textInt28;
    public int textInt29;
    public int textInt30;
    public int textInt31;
    public int textInt32;
    public int textInt33;
    public int textInt34;
    public int textInt35;

    /// <summary>
    /// Today's local date as "yy-MM-dd", rebuilt every frame and compared only for equality with
    /// dataSave.
    /// </summary>
    public string dataToday;
    /// <summary>
    /// Date of the last successful pick, read from "DataSave"; before any pick the key is absent,
    /// so the comparison fails and the new-day path runs.
    /// </summary>
    public string dataSave;
    /// <summary>
    /// Set by prediction after a successful pick and never cleared in this class; while true,
    /// Update skips both the new-day and the redisplay path for the rest of this object's life.
    /// </summary>
    public bool fixBool;
    /// <summary>
    /// Index of the last pick, from the "number" key; 0 when nothing has been stored, which matches
    /// no text object.
    /// </summary>
    public int predictDetect;

    // Start is called before the first frame update
    private void Start()
    {
        // GetInt returns 0 for missing keys, so a fresh install reads rate 0 and rateoff 0 and
        // shows no panel.
        ratingoffInt = PlayerPrefs.GetInt("rateoff");
        ratingInt = PlayerPrefs.GetInt("rate");

        // The panel appears only when rate is exactly 3, 10 or 20 and rateoff is still 0; for
        // example rate 10 with rateoff 0 shows it, while rate 11, or rate 10 with rateoff 1, does
        // not. The check runs once per scene load.
        if (ratingInt == 3 && ratingoffInt == 0 || ratingInt == 10 && ratingoffInt == 0 || ratingInt == 20 && ratingoffInt == 0)
        {
            ratingGo.SetActive(true);
        }
    }


    // Update is called once per frame
    private void Update()
    {
        // PlayerPrefs are polled every frame, so coin or flag values written elsewhere show up on
        // the next frame without any call into this class.
        coinsc = PlayerPrefs.GetInt("coins");
        coinstext.text = coinsc.ToString();

        // The flags are reloaded here, before the prediction call below, so a draw made from
        // Update checks the values read at the start of this frame; a flag that prediction writes
        // is seen from the next frame.
        textInt1 = PlayerPrefs.GetInt("bool1");
        textInt2 = PlayerPrefs.GetInt("bool2");
        textInt3 = PlayerPrefs.GetInt("bool3");
        textInt4 = PlayerPrefs.GetInt("bool4");
        textInt5 = PlayerPrefs.GetInt("bool5");
        textInt6 = PlayerPrefs.GetInt("bool6");
        textInt7 = PlayerPrefs.GetInt("bool7");
        textInt8 = PlayerPrefs.GetInt("bool8");
        textInt9 = PlayerPrefs.GetInt("bool9");
        textInt10 = PlayerPrefs.GetInt("bool10");
        textInt11 = PlayerPrefs.GetInt("bool11");
        textInt12 = PlayerPrefs.GetInt("bool12");
        textInt13 = PlayerPrefs.GetInt("bool13");
        textInt14 = PlayerPrefs.GetInt("bool14");
        textInt15 = PlayerPrefs.GetInt("bool15");
        textInt16 = PlayerPrefs.GetInt("bool16");
        textInt17 = PlayerPrefs.GetInt("bool17");
        textInt18 = PlayerPrefs.GetInt("bool18");
        textInt19 = PlayerPrefs.GetInt("bool19");
        textInt20 = PlayerPrefs.GetInt("bool20");
        textInt21 = PlayerPrefs.GetInt("bool21");
        textInt22 = PlayerPrefs.GetInt("bool22");
        textInt23 = PlayerPrefs.GetInt("bool23");
        textInt24 = PlayerPrefs.GetInt("bool24");
        textInt25 = PlayerPrefs.GetInt("bool25");
        textInt26 = PlayerPrefs.GetInt("bool26");
        textInt27 = PlayerPrefs.GetInt("bool27");
        textInt28 = PlayerPrefs.GetInt("bool28");
        textInt29 = PlayerPrefs.GetInt("bool29");
        textInt30 = PlayerPrefs.GetInt("bool30");
        textInt31 = PlayerPrefs.GetInt("bool31");
        textInt32 = PlayerPrefs.GetInt("bool32");
        textInt33 = PlayerPrefs.GetInt("bool33");
        textInt34 = PlayerPrefs.GetInt("bool34");
        textInt35 = PlayerPrefs.GetInt("bool35");
        // Read every frame so the same-day branch below can restore the stored pick after a
        // relaunch.
        predictDetect = PlayerPrefs.GetInt("number");

        dataSave = PlayerPrefs.GetString("DataSave");
        // DateTime.Today is local time, so the new-day path opens at local midnight.
        dataToday = DateTime.Today.ToString("yy-MM-dd");
        // Frames on a new day, until one makes a pick: pick today's prediction and persist it.
        if (!fixBool && dataToday != dataSave)
        {
            prediction();
        }
        else if (!fixBool && dataToday == dataSave)
        {
            // Same-day path, used after a relaunch: shows the object stored under "number", so 7
            // turns on text7. It runs every frame while fixBool is false; a value of 0 or outside
            // 1 to 35 shows nothing.
            if (predictDetect == 1)
            {
                text1.SetActive(true);
            }
            else if (predictDetect == 2)
            {
                text2.SetActive(true);
            }
            else if (predictDetect == 3)
            {
                text3.SetActive(true);
            }
            else if (predictDetect == 4)
            {
                text4.SetActive(true);
            }
            else if (predictDetect == 5)
            {
                text5.SetActive(true);
            }
            else if (predictDetect == 6)
            {
                text6.SetActive(true);
            }
            else if (predictDetect == 7)
            {
                text7.SetActive(true);
            }
            else if (predictDetect == 8)
            {
                text8.SetActive(true);
            }
            else if (predictDetect == 9)
            {
                text9.SetActive(true);
            }
            else if (predictDetect == 10)
            {
                text10.SetActive(true);
            }
            else if (predictDetect == 11)
            {
                text11.SetActive(true);
            }
            else if (predictDetect == 12)
            {
                text12.SetActive(true);
            }
            else if (predictDetect == 13)
            {
                text13.SetActive(true);
            }
            else if (predictDetect == 14)
            {
                text14.SetActive(true);
            }
            else if (predictDetect == 15)
            {
                text15.SetActive(true);
            }
            else if (predictDetect == 16)
            {
                text16.SetActive(true);
            }
            else if (predictDetect == 17)
            {
                text17.SetActive(true);
            }
            else if (predictDetect == 18)
            {
                text18.SetActive(true);
            }
            else if (predictDetect == 19)
            {
                text19.SetActive(true);
            }
            else if (predictDetect == 20)
            {
                text20.SetActive(true);
            }
            else if (predictDetect == 21)
            {
                text21.SetActive(true);
            }
            else if (predictDetect == 22)
            {
                text22.SetActive(true);
            }
            else if (predictDetect == 23)
            {
                text23.SetActive(true);
            }
            else if (predictDetect == 24)
            {
                text24.SetActive(true);
            }
            else if (predictDetect == 25)
            {
                text25.SetActive(true);
            }
            else if (predictDetect == 26)
            {
                text26.SetActive(true);
            }
            else if (predictDetect == 27)
            {
                text27.SetActive(true);
            }
            else if (predictDetect == 28)
            {
                text28.SetActive(true);
            }
            else if (predictDetect == 29)
            {
                text29.SetActive(true);
            }
            else if (predictDetect == 30)
            {
                text30.SetActive(true);
            }
            else if (predictDetect == 31)
            {
                text31.SetActive(true);
            }
            else if (predictDetect == 32)
            {
                text32.SetActive(true);
            }
            else if (predictDetect == 33)
            {
                text33.SetActive(true);
            }
            else if (predictDetect == 34)
            {
                text34.SetActive(true);
            }
            else if (predictDetect == 35)
            {
                text35.SetActive(true);
            }
        }

        // GetKeyUp fires once on release, so one press of Escape loads the EscBack scene once.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            SceneManager.LoadScene(EscBack);
        }
    }


    /// <summary>
    /// Draws one number and records it. A branch runs only when the drawn number's flag is still 0;
    /// otherwise nothing is recorded.
    /// </summary>
    public void prediction()
    {
        // The int overload of Random.Range excludes its upper bound, so the draw is 1 to 35, one
        // value per text object. Each value is equally likely, whether or not its flag is already
        // set.
        randomNumber = Random.Range(1, 36);
        // Each branch pairs the drawn number with its own flag. With 7 drawn and textInt7 at 0,
        // text7 appears, "bool7" becomes 1, "number" becomes 7 and fixBool is set. With 7 drawn
        // and textInt7 at 1, no branch matches and this call changes nothing.
        if (randomNumber == 1 && textInt1 == 0)
        {
            text1.SetActive(true);
            // A flag of 1 keeps this number from being recorded by any later draw, on this day or
            // any later one.
            PlayerPrefs.SetInt("bool1", 1);
            PlayerPrefs.Save();

            // Storing the index lets the same-day path in Update show the same object again after
            // the app restarts.
            PlayerPrefs.SetInt("number", 1);
            PlayerPrefs.Save();

            // Setting fixBool stops Update from calling prediction again in this session and lets
            // the date store below run.
            fixBool = true;
        }
        else if (randomNumber == 2 && textInt2 == 0)
        {
            text2.SetActive(true);
            PlayerPrefs.SetInt("bool2", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 2);
            PlayerPrefs.Save();

            fixBool = true;
        }
        else if (randomNumber == 3 && textInt3 == 0)
        {
            text3.SetActive(true);
            PlayerPrefs.SetInt("bool3", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 3);
            PlayerPrefs.Save();

            fixBool = true;
        }
        else if (randomNumber == 4 && textInt4 == 0)
        {
            text4.SetActive(true);
            PlayerPrefs.SetInt("bool4", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 4);
            PlayerPrefs.Save();

            fixBool = true;
        }
        else if (randomNumber == 5 && textInt5 == 0)
        {
            text5.SetActive(true);
            PlayerPrefs.SetInt("bool5", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 5);
            PlayerPrefs.Save();

            fixBool = true;
        }
        else if (randomNumber == 6 && textInt6 == 0)
        {
            text6.SetActive(true);
            PlayerPrefs.SetInt("bool6", 1);
            PlayerPrefs.Save();
            
            PlayerPrefs.SetInt("number", 6);
            PlayerPrefs.Save();

            fixBool = true;
        }
        else if (randomNumber == 7 && textInt7 == 0)
        {
            text7.SetActive(true);
            PlayerPrefs.SetInt("bool7", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 7);
            PlayerPrefs.Save();

            fixBool = true;
        }
        else if (randomNumber == 8 && textInt8 == 0)
        {
            text8.SetActive(true);
            PlayerPrefs.SetInt("bool8", 1);
            PlayerPrefs.Save();
            
            PlayerPrefs.SetInt("number", 8);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 9 && textInt9 == 0)
        {
            text9.SetActive(true);
            PlayerPrefs.SetInt("bool9", 1);
            PlayerPrefs.Save();
            
            PlayerPrefs.SetInt("number", 9);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 10 && textInt10 == 0)
        {
            text10.SetActive(true);
            PlayerPrefs.SetInt("bool10", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 10);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 11 && textInt11 == 0)
        {
            text11.SetActive(true);
            PlayerPrefs.SetInt("bool11", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 11);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 12 && textInt12 == 0)
        {
            text12.SetActive(true);
            PlayerPrefs.SetInt("bool12", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 12);
            PlayerPrefs.Save();

            fixBool = true;
        }
        else if (randomNumber == 13 && textInt13 == 0)
        {
            text13.SetActive(true);
            PlayerPrefs.SetInt("bool13", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 13);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 14 && textInt14 == 0)
        {
            text14.SetActive(true);
            PlayerPrefs.SetInt("bool14", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 14);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 15 && textInt15 == 0)
        {
            text15.SetActive(true);
            PlayerPrefs.SetInt("bool15", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 15);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 16 && textInt16 == 0)
        {
            text16.SetActive(true);
            PlayerPrefs.SetInt("bool16", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 16);
            PlayerPrefs.Save();

            fixBool = true;
           
        }
        else if (randomNumber == 17 && textInt17 == 0)
        {
            text17.SetActive(true);
            PlayerPrefs.SetInt("bool17", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 17);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 18 && textInt18 == 0)
        {
            text18.SetActive(true);
            PlayerPrefs.SetInt("bool18", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 18);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 19 && textInt19 == 0)
        {
            text19.SetActive(true);
            PlayerPrefs.SetInt("bool19", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 19);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 20 && textInt20 == 0)
        {
            text20.SetActive(true);
            PlayerPrefs.SetInt("bool20", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 20);
            PlayerPrefs.Save();

            fixBool = true;
          
        }
        else if (randomNumber == 21 && textInt21 == 0)
        {
            text21.SetActive(true);
            PlayerPrefs.SetInt("bool21", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 21);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 22 && textInt22 == 0)
        {
            text22.SetActive(true);
            PlayerPrefs.SetInt("bool22", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 22);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 23 && textInt23 == 0)
        {
            text23.SetActive(true);
            PlayerPrefs.SetInt("bool23", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 23);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 24 && textInt24 == 0)
        {
            text24.SetActive(true);
            PlayerPrefs.SetInt("bool24", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 24);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 25 && textInt25 == 0)
        {
            text25.SetActive(true);
            PlayerPrefs.SetInt("bool25", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 25);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 26 && textInt26 == 0)
        {
            text26.SetActive(true);
            PlayerPrefs.SetInt("bool26", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 26);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 27 && textInt27 == 0)
        {
            text27.SetActive(true);
            PlayerPrefs.SetInt("bool27", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 27);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 28 && textInt28 == 0)
        {
            text28.SetActive(true);
            PlayerPrefs.SetInt("bool28", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 28);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 29 && textInt29 == 0)
        {
            text29.SetActive(true);
            PlayerPrefs.SetInt("bool29", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 29);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 30 && textInt30 == 0)
        {
            text30.SetActive(true);
            PlayerPrefs.SetInt("bool30", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 30);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 31 && textInt31 == 0)
        {
            text31.SetActive(true);
            PlayerPrefs.SetInt("bool31", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 31);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 32 && textInt32 == 0)
        {
            text32.SetActive(true);
            PlayerPrefs.SetInt("bool32", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 32);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 33 && textInt33 == 0)
        {
            text33.SetActive(true);
            PlayerPrefs.SetInt("bool33", 1);
            PlayerPrefs.Save();
            
            PlayerPrefs.SetInt("number", 33);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 34 && textInt34 == 0)
        {
            text34.SetActive(true);
            PlayerPrefs.SetInt("bool34", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 34);
            PlayerPrefs.Save();

            fixBool = true;
            
        }
        else if (randomNumber == 35 && textInt35 == 0)
        {
            // Last possible value. Once all 35 flags are 1, no branch can match, so fixBool stays
            // false and Update draws again every frame without storing a date.
            text35.SetActive(true);
            PlayerPrefs.SetInt("bool35", 1);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("number", 35);
            PlayerPrefs.Save();

            fixBool = true;
            
        }

        
        // Storing today's date after a pick sends later frames and later launches on the same day
        // down the redisplay path instead of a new pick. A miss stores nothing, so the next frame
        // draws again.
        if (fixBool)
        {
            // Uses the dataToday field that Update fills each frame; prediction does not compute
            // the date itself.
            PlayerPrefs.SetString("DataSave", dataToday);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Loads the scene whose build index is set in NextOScene; nothing is saved before the switch.
    /// </summary>
    public void forFifthScene()
    {
        SceneManager.LoadScene(NextOScene);
    }






    #region Rating

    /// <summary>
    /// Only hides the panel; rateoff stays 0, so the panel returns on a later Start whenever rate
    /// is 3, 10 or 20.
    /// </summary>
    public void RatingBad()
    {
        ratingGo.SetActive(false);
    }

    /// <summary>
    /// Opens the store page and sets rateoff to 1, so Start never shows the panel again; this
    /// method does not deactivate ratingGo.
    /// </summary>
    public void RatingGood()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dailyapp");
        PlayerPrefs.SetInt("rateoff", 1);
        PlayerPrefs.Save();
    }

    #endregion




}

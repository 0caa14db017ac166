/*
 * Routes the player at launch according to a stored consent stage in "limon", and otherwise shows
 * a consent screen. Awake resets "fixblack" and reads the stage; with a Russian system language it
 * jumps to scene 3 or 1. Start jumps to scene 9 for stage 2 or more, or to 7 for stage 1. Agree
 * stores stage 1, and declining asks for confirmation before quitting.
 */
using Facebook.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using Screen = UnityEngine.Device.Screen;

public class Privacy_polici : MonoBehaviour
{
    public GameObject YesOrNo;

    public int saveScene;





    public void Awake()
    {
        PlayerPrefs.SetInt("fixblack", 0);
        PlayerPrefs.Save();

        saveScene = PlayerPrefs.GetInt("limon");

        if (Application.systemLanguage == SystemLanguage.Russian)
        {
            if (saveScene >= 2)
            {
                SceneManager.LoadScene(3);
            }
            else
            {
                SceneManager.LoadScene(1);
            }
   
        }



    }



    public void Start()
    {
        if (saveScene >= 2)
        {
            SceneManager.LoadScene(9);
        }
        else if (saveScene == 1)
        {
            SceneManager.LoadScene(7);
        }
    }



    public void Agree()
    {
        
        PlayerPrefs.SetInt("limon", 1);
        PlayerPrefs.Save();

        SceneManager.LoadScene(7);
    }

    public void NotAgree()
    {
        YesOrNo.SetActive(true);
    }

    public void Link()
    {
        Application.OpenURL("https://privacy.example/policy");

    }

    public void NotAgreeYes()
    {
        Application.Quit();
    }

    public void NotAgreeNo()
    {
        YesOrNo.SetActive(false);
    }




}

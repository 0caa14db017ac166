/*
 * Button handlers that load scenes by build index from fields set in the inspector, plus one that
 * opens an external page in the browser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Button_1st : MonoBehaviour
{
    public int zeroscene;
    public int firstsceneback;
    public int firstscenenext;
    public int forexit;

    public void forZeroScene()
    {
        SceneManager.LoadScene(zeroscene);
    }

    public void forFirstSceneBack()
    {
        SceneManager.LoadScene(firstsceneback);
    }

    public void forFirstSceneNext()
    {
        // Storing 2 makes Chekonfirstenter skip ahead at its next start; Save flushes it before
        // the scene changes.
        PlayerPrefs.SetInt("limon", 2);
        PlayerPrefs.Save();
        SceneManager.LoadScene(firstscenenext);
    }

    public void Exit()
    {
        SceneManager.LoadScene(forexit);
    }

    public void Link()
    {
        Application.OpenURL("https://social.example/profile");
    }
}

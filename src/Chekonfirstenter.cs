/*
 * At startup, jumps to build index 3 once the stored "limon" value is 2 or more.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Chekonfirstenter : MonoBehaviour
{
    public int saveScene;
    void Start()
    {
        saveScene = PlayerPrefs.GetInt("limon");
        if (saveScene >= 2)
        {
            SceneManager.LoadScene(3);
        }
    }
}

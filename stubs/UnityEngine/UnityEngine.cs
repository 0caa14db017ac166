// Stand-in for the Unity engine (UnityEngine), which no registry serves: only the members that
// src/ calls, plus the few that the example and the tests use. There is no window, browser or
// scene file here, so scene loads, links and quitting print one line to standard output.
using System;
using System.Globalization;

namespace UnityEngine
{
    public class Object
    {
        DateTime? goneAt;

        public static void Destroy(Object obj, float t)
        {
            obj.goneAt = DateTime.UtcNow.AddSeconds(t);
        }

        protected bool gone
        {
            get { return goneAt <= DateTime.UtcNow; }
        }
    }

    public class GameObject : Object
    {
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public string name { get; set; }

        public bool activeSelf
        {
            get { return active && !gone; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            return component;
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public enum SystemLanguage
    {
        Russian,
        Unknown
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.Unknown;
            }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        /// <summary>
        /// The key that the host released in this frame; the host sets it back to None when the
        /// frame ends.
        /// </summary>
        public static KeyCode releasedKey;

        public static bool GetKeyUp(KeyCode key)
        {
            return key == releasedKey;
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Console.WriteLine("LoadScene " + sceneBuildIndex);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.Device
{
    // Only named by a using alias in Privacy_polici.cs.
    public static class Screen
    {
    }
}

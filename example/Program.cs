// Plays the Unity player's part for the scripts in src/: it builds the components named on the
// command line, then runs one frame for each line of standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The constructor builds every component named in args and runs Awake and then Start on them
// before any input line is read.
Player player = new Player(args);
string line;
// Each input line, an empty one included, drives exactly one Frame. The loop ends at end of input.
while ((line = Console.ReadLine()) != null)
{
    player.Frame(line);
}

public class Player
{
    /// <summary>
    /// These flags let Run find lifecycle methods that are not public. Button lookups in Frame pass
    /// no flags, so they see only public methods.
    /// </summary>
    const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

    public Player(params string[] args)
    {
        MethodInfo addComponent = typeof(GameObject).GetMethod("AddComponent");
        // Arguments without '=' are class names looked up in the assembly holding Privacy_polici.
        // An unknown name or a non-MonoBehaviour prints "no class" and is skipped, so the rest
        // still run.
        foreach (string arg in args.Where(arg => !arg.Contains('=')))
        {
            Type type = typeof(Privacy_polici).Assembly.GetType(arg);
            if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
            {
                Console.WriteLine("no class " + arg);
                continue;
            }
            // Each component goes onto a new GameObject named after its class, in command-line
            // order. That order decides which component gets a tap in Frame and the order of the
            // shown names.
            components.Add((MonoBehaviour)addComponent.MakeGenericMethod(type).Invoke(new GameObject(arg), null));
        }
        foreach (MonoBehaviour component in components)
        {
            // Only public fields are filled. Each GameObject field gets a new inactive object
            // named after the field, so every popup starts hidden and Shown reports field names.
            // Each Text field gets an empty Text.
            foreach (FieldInfo field in component.GetType().GetFields())
            {
                if (field.FieldType == typeof(GameObject))
                {
                    GameObject fieldObject = new GameObject(field.Name);
                    fieldObject.SetActive(false);
                    field.SetValue(component, fieldObject);
                }
                else if (field.FieldType == typeof(Text))
                {
                    field.SetValue(component, new Text());
                }
            }
            // Settings run before Awake, so Awake and Start see them. Every component with a
            // public int field of that name gets the value, e.g. "zeroscene=1". Other names or
            // types are ignored, and a non-numeric value makes int.Parse throw.
            foreach (string arg in args.Where(arg => arg.Contains('=')))
            {
                string[] pair = arg.Split('=', 2);
                FieldInfo field = component.GetType().GetField(pair[0]);
                if (field != null && field.FieldType == typeof(int))
                {
                    field.SetValue(component, int.Parse(pair[1]));
                }
            }
        }
        Run("Awake");
        Run("Start");
    }

    public T Get<T>() where T : MonoBehaviour
    {
        // First throws when no component of type T was built.
        return components.OfType<T>().First();
    }

    /// <summary>
    /// One frame: a tap on the button whose public method the line names, or the release of
    /// Escape, or nothing for an empty line; then Update, then what is shown.
    /// </summary>
    public void Frame(string line)
    {
        // Escape counts as released for this frame only: GetKeyUp(Escape) is true during this
        // Update, and the key is reset just after it.
        if (line == "Escape")
        {
            Input.releasedKey = KeyCode.Escape;
        }
        else if (line != "")
        {
            // Only the first component, in command-line order, with a public parameterless method
            // of that name gets the tap. Others with the same method are not called.
            MonoBehaviour target = components.FirstOrDefault(component => component.GetType().GetMethod(line, Type.EmptyTypes) != null);
            if (target == null)
            {
                Console.WriteLine("no method " + line);
            }
            else
            {
                target.GetType().GetMethod(line, Type.EmptyTypes).Invoke(target, null);
            }
        }
        // Update runs after the tap, so it sees what the button changed in the same frame.
        Run("Update");
        Input.releasedKey = KeyCode.None;

        IEnumerable<string> texts = components.SelectMany(component => component.GetType().GetFields()
            .Where(field => field.FieldType == typeof(Text)).Select(field => field.Name + "=" + ((Text)field.GetValue(component)).text));
        Console.WriteLine("shown: " + string.Join(" ", Shown()));
        Console.WriteLine("text: " + string.Join(" ", texts));
    }

    /// <summary>
    /// The names of the GameObject fields whose objects are active.
    /// </summary>
    public List<string> Shown()
    {
        // Fields holding null fail the pattern and are skipped. An object is also left out once
        // the time given to its Destroy has passed.
        return components.SelectMany(component => component.GetType().GetFields()
            .Where(field => field.GetValue(component) is GameObject shown && shown.activeSelf).Select(field => field.Name)).ToList();
    }

    void Run(string methodName)
    {
        foreach (MonoBehaviour component in components)
        {
            // A component without the method is skipped through the null-conditional call.
            component.GetType().GetMethod(methodName, Instance, Type.EmptyTypes)?.Invoke(component, null);
        }
    }
}

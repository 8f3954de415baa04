// Does the engine's part for the scripts in src/, on the stand-in engine in stubs/UnityEngine: loads each
// scene with what it holds, sends the scripts their messages, runs coroutines and hands on mouse clicks.
// Reads one command a line from standard input: "click X Y" (screen pixels) or "enter TAG".
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static string scene;
    public static MenuLevelLock menu;
    public static MonoBehaviour unlocker;

    public static void Main()
    {
        Load("menu news");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 3 && words[0] == "click")
                Click(float.Parse(words[1]), float.Parse(words[2]));
            else if (words.Length == 2 && words[0] == "enter" && unlocker != null)
                Run(Enter(words[1]));
            else if (words.Length > 0)
                Console.WriteLine("unknown command here: " + line);
        }
    }

    /// <summary>
    /// "menu news": the menu, a camera and eight stage colliders in a row, stage N from x = 100(N-1) to
    /// 100N and y = 250 to 350 on an 800 by 600 screen. "new lvN": stage N's unlocker on its end trigger.
    /// </summary>
    public static void Load(string name)
    {
        Console.WriteLine("scene: " + name);
        scene = name;
        menu = null;
        unlocker = null;
        Physics.colliders.Clear();
        if (name == "menu news")
        {
            Camera.main = new Camera { position = new Vector3(0, 0, -10), orthographicSize = 3, pixelWidth = 800, pixelHeight = 600 };
            menu = new MenuLevelLock();
            for (int n = 1; n <= 8; n++)
            {
                Field("level" + n + "Unlocked").SetValue(menu, new SpriteRenderer());
                Field("level" + n + "Locked").SetValue(menu, new SpriteRenderer());
                GameObject stage = new GameObject("Level" + n + "Collider");
                Field("level" + n + "Collider").SetValue(menu, stage);
                Physics.colliders.Add(new BoxCollider { gameObject = stage, center = new Vector3(n - 4.5f, 0, 0), size = new Vector3(1, 1, 1) });
            }
            menu.Main();
        }
        else if (name.StartsWith("new lv"))
        {
            unlocker = (MonoBehaviour)Activator.CreateInstance(typeof(MenuLevelLock).Assembly.GetType("Level" + name.Substring(6) + "_Unlocker"));
            unlocker.gameObject = new GameObject("End");
        }
        Frame();
    }

    /// <summary>Runs one frame, then loads the scene that a script asked for in it.</summary>
    public static void Frame()
    {
        if (menu != null)
        {
            menu.Update();
            string stages = "stages:";
            for (int n = 1; n <= 8; n++)
                stages += " " + n + (((SpriteRenderer)Field("level" + n + "Unlocked").GetValue(menu)).enabled ? " open" : " locked");
            Console.WriteLine(stages);
        }
        Input.leftButtonDown = false;
        string next = Application.requestedLevel;
        Application.requestedLevel = null;
        if (next != null) Load(next);
    }

    /// <summary>The menu's public field of that name.</summary>
    public static FieldInfo Field(string name) { return typeof(MenuLevelLock).GetField(name); }

    public static void Click(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.leftButtonDown = true;
        Frame();
    }

    /// <summary>Sends OnTriggerEnter2D for an object tagged tag and returns the coroutine it starts.</summary>
    public static IEnumerator Enter(string tag)
    {
        Collider2D other = new Collider2D { gameObject = new GameObject(tag) { tag = tag } };
        return (IEnumerator)unlocker.GetType().GetMethod("OnTriggerEnter2D").Invoke(unlocker, new object[] { other });
    }

    /// <summary>Runs the coroutine to its end, waiting out each WaitForSeconds when wait is set, then ends the frame.</summary>
    public static void Run(IEnumerator coroutine, bool wait = true)
    {
        while (coroutine.MoveNext())
            if (wait && coroutine.Current is WaitForSeconds seconds) Thread.Sleep((int)(seconds.seconds * 1000));
        Frame();
    }
}

/*
 * Drives the game without a player, turning text commands into simulated mouse and key input and
 * fixed 1/30 s frames. Start resets shared state, picks level 1 and loads scene 0. After that,
 * every tap, key press or wait ends in Frame, which steps Engine once and prints a line when
 * Application.loadedLevel changed during that step. Output goes to Out, which discards everything
 * until a caller replaces it.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Host
{
    public const float Step = 1f / 30;
    public static TextWriter Out = TextWriter.Null;

    public static void Start()
    {
        Scenes.Register();
        Engine.Reset();
        KTranslation.Staticlangs = null;
        KTranslation.CurrentLang = 0;
        WorldHelper.LevelPicked = 1;
        Load(0);
    }

    public static void Load(int scene)
    {
        Application.LoadLevel(scene);
        Frame();
    }

    public static void Frame()
    {
        int level = Application.loadedLevel;
        Engine.Frame(Step);
        if (level != Application.loadedLevel)
        {
            Out.WriteLine("scene " + Application.loadedLevel + " loaded");
        }
    }

    public static void Wait(float seconds)
    {
        // Rounds up to whole frames: a wait of 0.05 runs two frames (t = 0 and t ≈ 0.033). Zero or
        // a negative value runs none, and the loop stops early once Engine.Quitted is set.
        for (float t = 0; t < seconds && !Engine.Quitted; t += Step)
        {
            Frame();
        }
    }

    public static bool Tap(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            return false;
        }
        KButton button = go.GetComponent<KButton>();
        Camera cam = button != null && button.cam != null ? button.cam : Camera.main;
        Press(cam.WorldToScreenPoint(go.transform.position));
        return true;
    }

    public static void Tap()
    {
        Press(new Vector3(10, 10, 0));
    }

    static void Press(Vector3 screen)
    {
        // A tap spans two frames. The first sees the button go down, because SetMouse raises the
        // down flag only when the button was not already held. The second sees it released.
        Input.SetMouse(screen, true);
        Frame();
        Input.SetMouse(screen, false);
        Frame();
    }

    public static void Key(KeyCode key)
    {
        Input.PressKey(key);
        Frame();
    }

    public static void Command(string line)
    {
        // Splits at the first space only, so "tap Play Button" gives the verb "tap" and the
        // argument "Play Button". An empty line gives one empty word, which matches no branch and
        // prints nothing, not even the help line.
        string[] words = line.Trim().Split(new char[] { ' ' }, 2);
        string arg = words.Length > 1 ? words[1].Trim() : null;
        KeyCode key;
        float seconds;
        if (words[0] == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            Wait(seconds);
        }
        else if (words[0] == "tap" && arg == null)
        {
            Tap();
        }
        else if (words[0] == "tap")
        {
            if (!Tap(arg))
            {
                Out.WriteLine("no active object named " + arg);
            }
        }
        else if (words[0] == "key" && Enum.TryParse(arg, out key))
        {
            Key(key);
        }
        else if (words[0] == "show")
        {
            Show();
        }
        else if (words[0].Length > 0)
        {
            Out.WriteLine("commands: wait S, tap NAME, tap, key K, show");
        }
    }

    public static void Show()
    {
        Out.WriteLine("scene " + Application.loadedLevel);
        foreach (tk2dTextMesh text in UnityEngine.Object.FindObjectsOfType<tk2dTextMesh>())
        {
            Out.WriteLine("text " + text.name + ": " + text.text);
        }
        string buttons = "";
        foreach (KButton button in UnityEngine.Object.FindObjectsOfType<KButton>())
        {
            buttons += " " + button.name;
        }
        Out.WriteLine("buttons:" + buttons);
        Out.WriteLine("coins: " + WorldHelper.GetTotalCoins());
        if (Application.loadedLevel == 3)
        {
            Out.WriteLine("kart: " + WorldHelper.PlayerPos + " speed " + WorldHelper.player.CurrentSpeed);
        }
    }
}

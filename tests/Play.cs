/*
 * Static helpers let the xunit tests drive the game: they start the host, load a scene or a picked
 * level, tap objects by name, read text meshes and music sources, and step frames until the player
 * passes an x position. Every test shares static singletons and PlayerPrefs, so the assembly
 * attribute turns off parallel test runs.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    public static void Menu()
    {
        Host.Start();
        Host.Wait(6);
        // The menu counts as reached only when scene 1 is loaded after the six-unit wait.
        Assert.Equal(1, Application.loadedLevel);
        Host.Wait(1.2f);
    }

    public static void Load(int scene)
    {
        Host.Start();
        Host.Load(scene);
        Host.Wait(1.2f);
    }

    public static void Level(int level)
    {
        Host.Start();
        // The level must be picked before scene 3 loads, so it is in place when that scene starts.
        WorldHelper.LevelPicked = level;
        Host.Load(3);
        Host.Frame();
    }

    public static void Tap(string name)
    {
        // The name doubles as the assertion message, so a failed tap shows which object was
        // missing.
        Assert.True(Host.Tap(name), name);
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    public static string Text(string name)
    {
        // The object must exist and carry a tk2dTextMesh, or this throws.
        return Find(name).GetComponent<tk2dTextMesh>().text;
    }

    public static AudioSource[] Musik()
    {
        AudioSource[] sources = MusikPlayer.MPlayer.GetComponentsInChildren<AudioSource>();
        // Index 0 of the child sources is skipped, so at least three are required.
        return new AudioSource[] { sources[1], sources[2] };
    }

    public static void RunTo(float x)
    {
        // The cap of 2000 frames ends the loop even if the player never reaches x.
        for (int i = 0; i < 2000 && WorldHelper.PlayerPos.x < x; i++)
        {
            Host.Frame();
        }
    }
}

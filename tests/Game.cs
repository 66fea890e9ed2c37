using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started through the host, with its own saved values, and what it printed.
/// </summary>
public sealed class Game : IDisposable
{
    static readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "laundry-game-tests-prefs.txt");
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    public Host Host;

    /// <summary>Starts at STATE, with saved values such as "RemoveAds=1 Boat=1".</summary>
    public Game(string state = null, string prefs = "", float aspect = 16f / 9f)
    {
        File.Delete(PrefsFile);
        PlayerPrefs.path = PrefsFile;
        foreach (string pair in prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            PlayerPrefs.SetInt(pair.Split('=')[0], int.Parse(pair.Split('=')[1]));
        }
        Console.SetOut(output);
        Host = new Host(state, aspect);
    }

    /// <summary>Starts again, as a new run, with the values saved to the file.</summary>
    public void Restart(string state)
    {
        PlayerPrefs.path = PrefsFile;
        Host = new Host(state);
    }

    /// <summary>Plays the commands; what they printed.</summary>
    public string Play(params string[] commands)
    {
        int start = output.ToString().Length;
        foreach (string command in commands) Host.Do(command);
        return output.ToString().Substring(start);
    }

    /// <summary>The commands, split at ';', once for each name in place of {0}.</summary>
    public static string[] Each(string commands, params string[] names)
    {
        var all = new System.Collections.Generic.List<string>();
        foreach (string name in names) all.AddRange(string.Format(commands, name).Split(';'));
        return all.ToArray();
    }

    public string Output { get { return output.ToString(); } }
    public GameObject this[string path] { get { return Host.Find(path); } }
    public bool Shows(string path) { return this[path].activeInHierarchy; }
    public GameManager Manager { get { return Singleton<GameManager>.Instance; } }
    public string Menu { get { return Host.Menus.MenuStack.Peek().ToString(); } }

    public void Dispose() { Console.SetOut(console); }
}

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the player afresh, in a language and with its own PlayerPrefs file, and plays a round
/// through its clicks.
/// </summary>
static class Oynat
{
    static StringWriter log;

    public static string Log
    {
        get { return log.ToString(); }
    }

    public static OyunScripti Oyun
    {
        get { return (OyunScripti)Scenes.Script; }
    }

    /// <summary>
    /// The menu, with prefs such as "Kasa=5 Araba1=1".
    /// </summary>
    public static void Start(string culture = "tr-TR", string prefs = "")
    {
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(culture);
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
        Console.SetOut(log = new StringWriter());
        Player.Start();
    }

    public static string Run(params string[] commands)
    {
        return string.Concat(commands.Select(Player.Run));
    }

    public static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    /// <summary>
    /// The text of an object, shown or not.
    /// </summary>
    public static string Text(string name)
    {
        return Engine.Objects.First(o => o.name == name).GetComponentInChildren<Text>().text;
    }

    /// <summary>
    /// The game with the shuffle of a seed, once box kutu is yours.
    /// </summary>
    public static void Basla(int kutu, int seed = 1, string culture = "tr-TR")
    {
        Start(culture);
        UnityEngine.Random.InitState(seed);
        Run("click Oyna", "wait 3.2", "click Kutu" + kutu, "wait 3.1");
    }

    /// <summary>
    /// Opens a box and waits for the banker's offer when one comes.
    /// </summary>
    public static void Ac(int kutu)
    {
        Run("click Kutu" + kutu, "click KutuyuAc", "wait 10.1");
        if (Shown("CanvasTeklif"))
        {
            Run("wait 6.1");
        }
    }

    /// <summary>
    /// The box number of a slot when box kutu is yours.
    /// </summary>
    public static int Numara(int slot, int kutu)
    {
        return slot < kutu - 1 ? slot + 1 : slot + 2;
    }

    /// <summary>
    /// Opens the boxes in turn and turns down every offer, up to the swap question.
    /// </summary>
    public static void Reddet(params int[] kutular)
    {
        foreach (int k in kutular)
        {
            Ac(k);
            if (Shown("VarimYokum"))
            {
                Run("click Yokum", "wait 3.1");
            }
        }
    }
}

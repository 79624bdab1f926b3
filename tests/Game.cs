using System;
using System.IO;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example afresh: the game and the stand-ins keep static state, as Unity does, so
/// each test begins by setting what it relies on.
/// </summary>
static class Game
{
    public static void Start()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.quitting = false;
        Advertisement.videoReady = false;
        Admob.Instance().banners.Clear();
        Level_Loading.nextlevelflag = 0;
        Menu.Level_No = Menu.Freemode = Menu.Car = Menu.check = 0;
        Program.Start();
    }

    /// <summary>Runs the example's commands and gives back what they printed.</summary>
    public static string Run(params string[] commands)
    {
        var printed = new StringWriter();
        var console = Console.Out;
        Console.SetOut(printed);
        try { foreach (var command in commands) Program.Execute(command); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }

    /// <summary>From the menu into level n, in level or free mode.</summary>
    public static void Level(int n, string mode = "OnClickLevelMode")
    {
        Run("Menu." + mode, "Menu.Level " + n, "wait 2.1");
    }

    public static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

    public static string Banner()
    {
        var banner = Admob.Instance().banners["defaultBanner"];
        return banner.size.name + " " + banner.position;
    }
}

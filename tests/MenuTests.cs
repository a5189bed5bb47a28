/*
 * Checks the main menu scene: its labels, currency and logo in the start culture, the language
 * buttons, the loading bar, and the leaderboard and store buttons. It also checks the banner ad
 * and sign-in lines in the log. Most tests drive the player in-process through Oynat. The escape
 * test runs Player.dll as its own process, feeding it commands on standard input and reading its
 * output and exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Theory]
    [InlineData("tr-TR", "Oyna", "1.500.000 TL", "LogoTR")]
    [InlineData("en-US", "Play", "1,500,000 $", "LogoEN")]
    public void M1_MenuOpensInTheSystemLanguage(string culture, string oyna, string kasa, string logo)
    {
        // Kasa is 1500000 in the prefs. The culture picks the labels, the group separator, the
        // currency and the logo.
        Oynat.Start(culture, "Kasa=1500000");
        string screen = Player.Show();
        Assert.Contains("Oyna/Text: \"" + oyna + "\"", screen);
        Assert.Contains("KasaText: \"" + kasa + "\"", screen);
        Assert.Contains("LogoObje: image " + logo, screen);
        Assert.Contains("ArkaPlan: playing", screen);
        // The log shows a banner request and a failed sign-in at start.
        Assert.Contains("Ads: banner YOUR_AD_UNIT_ID (SmartBanner, Bottom) requested", Oynat.Log);
        Assert.Contains("Login failed for some reason", Oynat.Log);
        // Opening the menu again replaces its banner instead of piling another one on it.
        Oynat.Run("click Magaza", "click Geri");
        // Past the first banner shown, its destroy must come before the last banner request, the
        // one made when the menu is opened again. A missing destroy gives -1 and falls out of
        // range.
        int shown = Oynat.Log.IndexOf("Ads: banner YOUR_AD_UNIT_ID shown");
        Assert.InRange(Oynat.Log.IndexOf("Ads: banner YOUR_AD_UNIT_ID destroyed", shown), shown, Oynat.Log.LastIndexOf("Ads: banner YOUR_AD_UNIT_ID (SmartBanner"));
    }

    [Fact]
    public void M2_LanguageButtonsSwitchTheMenu()
    {
        Oynat.Start("tr-TR", "Kasa=2500");
        // The culture stays tr-TR, so the English menu still groups 2500 with a dot, as 2.500 $.
        Oynat.Run("click EnObje");
        string screen = Player.Show();
        Assert.Contains("KasaObje/Text: \"Bank\"", screen);
        Assert.Contains("KasaText: \"2.500 $\"", screen);
        // The button of the language not in use is dimmed to alpha 0.4.
        Assert.Contains("TrObje: image - colour RGBA(255, 255, 255, 0.4)", screen);
        Assert.Contains("LogoObje: image LogoEN", screen);
        Oynat.Run("click TrObje");
        screen = Player.Show();
        Assert.Contains("Magaza/Text: \"Mağaza\"", screen);
        Assert.Contains("EnObje: image - colour RGBA(255, 255, 255, 0.4)", screen);
        // Turkish is stored as Dil 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Dil"));
    }

    [Fact]
    public void M3_OynaLoadsTheGameWithTheButtonsOff()
    {
        Oynat.Start();
        Oynat.Run("click Oyna", "wait 0.3");
        string screen = Player.Show();
        // At 0.3 seconds into loading, the bar stands at 0.3 and the menu music is gone.
        Assert.Contains("LoadingBar: bar 0.3", screen);
        Assert.DoesNotContain("ArkaPlan", screen);
        Assert.False(GameObject.Find("Magaza").GetComponent<Button>().interactable);
        // A click on the disabled store button does nothing, and the game scene, level 1, loads.
        Oynat.Run("click Magaza", "wait 1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void M4_LeaderboardGetsTheKasaThenShows()
    {
        Oynat.Start("tr-TR", "Kasa=4200");
        Oynat.Run("click LiderTablosu");
        int score = Oynat.Log.IndexOf("Play Games: score 4200 for board YOUR_LEADERBOARD_ID");
        // The score must be in the log, at index 0 or more, and before the leaderboard is shown.
        Assert.InRange(score, 0, Oynat.Log.IndexOf("Play Games: leaderboard YOUR_LEADERBOARD_ID shown"));
    }

    [Fact]
    public void M5_MagazaOpensTheStore()
    {
        Oynat.Start();
        Oynat.Run("click Magaza");
        // The store is level 2.
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void M6_EscapeEndsThePlayer()
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        // The separate player process gets its own fresh, empty prefs file.
        start.Environment["PLAYERPREFS_FILE"] = Path.GetTempFileName();
        using (Process player = Process.Start(start))
        {
            // Escape still held from the store opens the menu; only a new press ends the player.
            player.StandardInput.Write("click Magaza\nkey escape 0.1\nshow\nkey escape\nshow\n");
            // Closing input ends the command stream, so ReadToEnd can finish once the player
            // stops.
            player.StandardInput.Close();
            string output = player.StandardOutput.ReadToEnd();
            player.WaitForExit();
            Assert.Contains("Login failed for some reason", output);
            // A single "scene 0" in the output and a non-zero exit code are what mark the run
            // ending at the second escape.
            Assert.Single(Regex.Matches(output, "scene 0"));
            Assert.NotEqual(0, player.ExitCode);
        }
    }
}

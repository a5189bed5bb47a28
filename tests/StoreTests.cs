/*
 * Checks the store scene. An item's pref value decides whether it shows its picture or the lock,
 * and buying takes the price from Kasa and shows a green or red notice. Owned items, rewards, Geri
 * and escape each load another scene. Each test sets its prefs through Oynat.Start.
 */
using UnityEngine;
using Xunit;

public class StoreTests
{
    [Fact]
    public void S1_StoreShowsLocksAndOwnedPictures()
    {
        // Araba1=1 marks Araba1 as owned, and Araba2 has no pref.
        Oynat.Start("tr-TR", "Araba1=1");
        Oynat.Run("click Magaza");
        string screen = Player.Show();
        Assert.Contains("MagazaObje/Text: \"M A Ğ A Z A\"", screen);
        // An owned item shows its picture with no name text. A locked one shows the lock and its
        // name.
        Assert.Contains("Araba1: image butonlarSpirte1\n", screen);
        Assert.DoesNotContain("Araba1/Text", screen);
        Assert.Contains("Araba2: image KilitSprite", screen);
        Assert.Contains("Araba2/Text: \"Araba2\"", screen);
    }

    [Fact]
    public void KilitLeavesAnUnknownValueAsLaidOut()
    {
        // A value of 2 for Ev1 leaves both the picture and the name as they were laid out.
        Oynat.Start("en-US", "Ev1=2");
        Oynat.Run("click Magaza");
        string screen = Player.Show();
        Assert.Contains("MagazaObje/Text: \"S T O R E\"", screen);
        Assert.Contains("Ev1: image butonlarSpirte6", screen);
        Assert.Contains("Ev1/Text: \"Ev1\"", screen);
    }

    [Fact]
    public void S2_ItemUnlocksWithEnoughKasaWarnsWithoutAndOpensWhenOwned()
    {
        Oynat.Start("en-US", "Kasa=1000000");
        Oynat.Run("click Magaza", "click Araba1");
        // Buying Araba1 out of 1000000 leaves 250000, so it costs 750000.
        Assert.Equal(250000, PlayerPrefs.GetInt("Kasa"));
        string screen = Player.Show();
        Assert.Contains("PanelBildirim: image YesilDialogSprite", screen);
        Assert.Contains("PanelBildirim/Text: \"The Object Unlocked !\"", screen);
        Assert.DoesNotContain("Araba1/Text", screen);
        // Araba2 costs more than the 250000 left, so a red notice shows and nothing is bought.
        Oynat.Run("click Araba2");
        screen = Player.Show();
        Assert.Contains("PanelBildirim: image KirmiziDialogSprite", screen);
        Assert.Contains("PanelBildirim/Text: \"You Don't Have Enough Money !\"", screen);
        Assert.Equal(0, PlayerPrefs.GetInt("Araba2"));
        // Araba1 is owned and now costs more than Kasa holds: it opens its reward all the same.
        Oynat.Run("click Araba1");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(250000, PlayerPrefs.GetInt("Kasa"));
    }

    [Fact]
    public void S3_GeriAndEscapeOpenTheMenuAndOdulItsScene()
    {
        Oynat.Start();
        Oynat.Run("click Magaza", "click Geri");
        Assert.Equal(0, Application.loadedLevel);
        Oynat.Run("click Magaza", "key escape");
        Assert.Equal(0, Application.loadedLevel);
        // Odul7 opens scene 7.
        Oynat.Run("click Magaza", "click Odul7");
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void R1_GeriAndEscapeReturnToTheStore()
    {
        Oynat.Start("tr-TR", "Ucak2=1");
        Oynat.Run("click Magaza", "click Ucak2");
        // The owned Ucak2 opens its own scene, level 12.
        Assert.Equal(12, Application.loadedLevel);
        Oynat.Run("click Geri");
        Assert.Equal(2, Application.loadedLevel);
        Oynat.Run("click Ucak2", "key escape");
        Assert.Equal(2, Application.loadedLevel);
        // Escape held for 0.1 seconds also returns to the store.
        Oynat.Run("click Ucak2", "key escape 0.1");
        Assert.Equal(2, Application.loadedLevel);
    }
}

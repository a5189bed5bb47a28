/*
 * Plays the game scene through Oynat's scripted clicks, waits and keys, with UnityEngine.Random
 * seeded so the box shuffle repeats. Each test then checks the result in OyunScripti's fields, in
 * PlayerPrefs, in the console log and in the dump from Player.Show. Slots 0 to 22 hold the other
 * boxes in number order, skipping yours, and slot 23 holds yours; Numara turns a slot into its box
 * number. A box can be picked 3.2 seconds after Oyna but not at 2. Every test calls Start or
 * Basla, so each one starts from a fresh player.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    [Fact]
    public void G1_FirstBoxClickedBecomesYoursAfterTheIntro()
    {
        Oynat.Start();
        // The click at two seconds falls inside the intro, so slot 23, which holds your box, stays
        // empty.
        Oynat.Run("click Oyna", "wait 2", "click Kutu5");
        Assert.Equal("", Oynat.Oyun.KutuNumaralari[23].text);
        // The same click takes at 3.2 seconds in all. The Kutu3 click right after it does nothing
        // yet.
        Oynat.Run("wait 1.2", "click Kutu5", "click Kutu3");
        Assert.Equal("5", Oynat.Oyun.KutuNumaralari[23].text);
        Assert.False(Oynat.Shown("Kutu5"));
        // The 24 amounts keep one fixed total, and no two of them are equal.
        Assert.Equal(3102343, Oynat.Oyun.paramiktarlari2.Sum());
        Assert.Equal(24, Oynat.Oyun.paramiktarlari2.Distinct().Count());
        Assert.False(Oynat.Shown("KutuAcPanel"));
        // A box click opens the panel 3.1 seconds after the choice.
        Oynat.Run("wait 3.1", "click Kutu3");
        Assert.True(Oynat.Shown("KutuAcPanel"));
    }

    [Theory]
    [InlineData(5, 3)]
    [InlineData(5, 10)]
    public void G2_OpeningABoxClearsItsOwnSlotAndRow(int yours, int opened)
    {
        Oynat.Basla(yours);
        // Slots list the other boxes in number order without yours. With yours 5, box 3 sits in
        // slot 2 and box 10 in slot 8.
        int slot = opened < yours ? opened - 1 : opened - 2;
        int[] before = (int[])Oynat.Oyun.paramiktarlari2.Clone();
        // The row is looked up through ParalarIndex before the box is opened, so it can still be
        // checked once its slot is cleared.
        Text row = Oynat.Oyun.Paralar[Oynat.Oyun.ParalarIndex[slot]].GetComponentInChildren<Text>();
        Oynat.Run("click Kutu" + opened);
        // The shuffle puts the figure of slot s at the s-th start place, one unit along z each.
        Assert.Equal(slot, Oynat.Oyun.Kamera.transform.position.z);
        // Vazgec puts the camera back at z 0 and brings back the dialog and money panels.
        Oynat.Run("click Vazgec");
        Assert.Equal(0, Oynat.Oyun.Kamera.transform.position.z);
        Assert.True(Oynat.Shown("DialogPanel") && Oynat.Shown("CanvasParaPanel") && !Oynat.Shown("KutuAcPanel"));
        Oynat.Ac(opened);
        // Opening takes exactly that slot's amount out of the total and leaves zero in its place.
        Assert.Equal(before.Sum() - before[slot], Oynat.Oyun.paramiktarlari2.Sum());
        Assert.Equal(0, Oynat.Oyun.paramiktarlari2[slot]);
        Assert.Equal("", Oynat.Oyun.KutuNumaralari[slot].text);
        Assert.Equal("", row.text);
        Assert.Contains("Kutu" + opened + ": image - colour RGBA(0.361, 0.361, 0.361, 1)", Player.Show());
        // The first offer comes after six boxes, so one opened box leaves five to go.
        Assert.Equal("Teklife Kalan Kutu: 5", Oynat.Text("DialogBaslikText"));
        // An opened box no longer opens the panel.
        Oynat.Run("click Kutu" + opened);
        Assert.False(Oynat.Shown("KutuAcPanel"));
    }

    [Fact]
    public void G3_BankerOffersInDollarsAndTheInterstitialComesAtTheSecondOffer()
    {
        // The en-US culture gives the English title and a dollar sign.
        Oynat.Basla(1, 1, "en-US");
        Oynat.Reddet(2, 3, 4, 5, 6);
        Oynat.Ac(7);
        // Boxes 2 to 7 make six opened and leave 18 closed. The offer is the total divided by 18
        // in integers, times 0.1, cut to an int.
        Assert.Equal(string.Format("Banker's Offer : {0:#,###,###.##} $", (int)(Oynat.Oyun.paramiktarlari2.Sum() / 18 * .1)), Oynat.Text("TeklifBaslikText"));
        // There is no interstitial at the first offer. It shows by the second offer, once box 13
        // makes twelve boxes opened.
        Assert.DoesNotContain("interstitial ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX shown", Oynat.Log);
        Oynat.Run("click Yokum", "wait 3.1");
        Oynat.Reddet(8, 9, 10, 11, 12);
        Oynat.Ac(13);
        Assert.Contains("interstitial ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX shown", Oynat.Log);
    }

    [Fact]
    public void EachOfferIsItsShareOfTheMeanAfter6_6_6_1_1_1_1Boxes()
    {
        Oynat.Basla(24);
        // These are the share of each offer in turn, and the number of boxes opened when it comes.
        double[] shares = { .1, .25, .5, .5, .75, .75, .75 };
        int[] after = { 6, 12, 18, 19, 20, 21, 22 };
        for (int k = 1, offer = 0; k <= 22; k++)
        {
            Oynat.Ac(k);
            // The offer buttons show at those counts only.
            Assert.Equal(after.Contains(k), Oynat.Shown("VarimYokum"));
            if (after.Contains(k))
            {
                // This is the integer mean of the boxes still closed. At k 6 the total of 18 boxes
                // is divided by 18, and 0.1 of that is the first offer.
                int mean = Oynat.Oyun.paramiktarlari2.Sum() / (24 - k);
                Assert.Equal(string.Format("{0:#,###,###.##} TL", (int)(mean * shares[offer++])), Oynat.Oyun.SonTeklifText.text);
                Oynat.Run("click Yokum", "wait 3.1");
            }
        }
    }

    [Theory]
    [InlineData(4, "Alkis")]
    [InlineData(3, "KirmiziSes")]
    public void G4_G9_VarimBanksTheOfferOpensYourBoxAndTheMenuShowsTheNewKasa(int seed, string reaction)
    {
        // Seeds 4 and 3 give shuffles where the offer is at least, or under, the amount in your
        // box, and that picks the sound.
        Oynat.Basla(1, seed);
        Oynat.Reddet(2, 3, 4, 5, 6);
        Oynat.Ac(7);
        Oynat.Run("click Varim");
        // Kasa starts empty here, so after Varim it equals the offer shown.
        int kasa = PlayerPrefs.GetInt("Kasa");
        Assert.Equal(Oynat.Oyun.SonTeklifText.text, string.Format("{0:#,###,###.##} TL", kasa));
        Assert.Equal(Oynat.Oyun.SonTeklifText.text, Oynat.Text("KazancinizText"));
        Assert.Equal(reaction == "Alkis", kasa >= Oynat.Oyun.paramiktarlari2[23]);
        // Your box is opened after the deal, and the reaction plays once it is shown.
        Oynat.Run("click KutunuAcObje", "wait 3.1");
        Assert.Contains(reaction + ": playing", Player.Show());
        // After four seconds the menu button leads to level 0, where KasaText shows the banked
        // sum.
        Oynat.Run("wait 4", "click AnaMenuButon");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(string.Format("{0:#,###,###.##} TL", kasa), Oynat.Text("KasaText"));
    }

    [Fact]
    public void G5_YokumGoesBackToTheBoxesAndTheLastOfferAsksKeepOrSwap()
    {
        Oynat.Basla(12);
        Oynat.Reddet(1, 2, 3, 4, 5);
        Oynat.Ac(6);
        // Box 7 is the first one after the offer. Six remain before the next offer, which comes at
        // twelve opened.
        Oynat.Run("click Yokum", "wait 3.1", "click Kutu7");
        Assert.Equal("Teklife Kalan Kutu: 6", Oynat.Text("DialogBaslikText"));
        Assert.True(Oynat.Shown("KutuAcPanel"));
        Oynat.Run("click Vazgec");
        // Sixteen more boxes make 22 opened and leave only box 24 beside yours, 12, so the
        // keep-or-swap panel comes up.
        Oynat.Reddet(7, 8, 9, 10, 11, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23);
        Assert.True(Oynat.Shown("KutunuDegistirPanel"));
        Assert.Equal("12", Oynat.Text("SeninKutunText"));
        Assert.Equal("24", Oynat.Text("DigerKutuText"));
    }

    /// <summary>
    /// The other box holds less than yours and the last box opened more, so only a comparison with
    /// the other box reacts right.
    /// </summary>
    [Theory]
    [InlineData("SeninKutun", false)]
    [InlineData("DigerKutu", true)]
    [InlineData("DigerKutu", false)]
    public void G6_KeepOrSwapBanksThatBoxAndReactsAgainstTheOther(string choice, bool otherAfterYours)
    {
        Oynat.Basla(12);
        int[] amounts = (int[])Oynat.Oyun.paramiktarlari2.Clone();
        // When otherAfterYours is true, a slot past yours is picked: slots 11 and up hold boxes 13
        // to 24 when yours is 12.
        int other = Enumerable.Range(0, 23).First(s => amounts[s] < amounts[23] && s >= 11 == otherAfterYours);
        int last = Enumerable.Range(0, 23).First(s => amounts[s] > amounts[23]);
        // Every other box is opened, with last opened at the end, so only other stays closed
        // besides yours.
        Oynat.Reddet(Enumerable.Range(0, 23).Where(s => s != other && s != last).Append(last).Select(s => Oynat.Numara(s, 12)).ToArray());
        Oynat.Run("click " + choice, "wait 3.1");
        int won = choice == "SeninKutun" ? amounts[23] : amounts[other];
        Assert.Equal(won, PlayerPrefs.GetInt("Kasa"));
        Assert.Equal(string.Format("Kazancınız : {0:#,###,###.##} TL", won), Oynat.Text("TeklifBaslikText"));
        Assert.Contains(choice == "SeninKutun" ? "Alkis: playing" : "KirmiziSes: playing", Player.Show());
        // Slot 23 shows the number of the box that was banked.
        Assert.Equal(choice == "SeninKutun" ? "12" : Oynat.Numara(other, 12).ToString(), Oynat.Oyun.KutuNumaralari[23].text);
        // The menu button is shown 4.1 seconds later.
        Oynat.Run("wait 4.1");
        Assert.True(Oynat.Shown("AnaMenuButon"));
    }

    [Fact]
    public void G7_EscapeAsksToQuitWithTimeFrozen()
    {
        Oynat.Start("en-US");
        // Escape at 1.1 seconds freezes time, so three seconds of waiting don't end the intro and
        // the click is ignored.
        Oynat.Run("click Oyna", "wait 1.1", "key escape", "wait 3", "click Kutu5");
        Assert.Equal("Do You Want to Quit The Game?", Oynat.Text("CikisBaslikText"));
        Assert.Equal("", Oynat.Oyun.KutuNumaralari[23].text);
        // After Hayir, 2.1 more seconds bring game time to 3.2, and the click takes.
        Oynat.Run("click Hayir", "wait 2.1", "click Kutu5");
        Assert.False(Oynat.Shown("CikisPanel"));
        Assert.Equal("5", Oynat.Oyun.KutuNumaralari[23].text);
        Oynat.Run("key escape", "click Evet");
        Assert.Equal(0, Application.loadedLevel);
        // Evet loads the menu with time running again.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void G8_SesButtonMutesAndRestoresTheIntroAndAmbience()
    {
        Oynat.Start();
        // Muting zeroes the ambience and intro volumes and swaps the button sprite.
        Oynat.Run("click Oyna", "wait 1.1", "click SesButton");
        Assert.Contains("OyunAmbians: playing, volume 0\n", Player.Show());
        Assert.Equal(0, GameObject.Find("Intro").GetComponent<AudioSource>().volume);
        Assert.Equal("sesKapa", GameObject.Find("SesButton").GetComponent<Image>().sprite.name);
        // A second click brings back both volumes and the sprite.
        Oynat.Run("click SesButton");
        Assert.Contains("OyunAmbians: playing, volume 0.5\n", Player.Show());
        Assert.Equal(0.783f, GameObject.Find("Intro").GetComponent<AudioSource>().volume);
        Assert.Equal("sesAc", GameObject.Find("SesButton").GetComponent<Image>().sprite.name);
    }

    [Theory]
    [InlineData(24)]
    [InlineData(1)]
    public void BoxNumbersSkipYours(int yours)
    {
        Oynat.Basla(yours);
        for (int slot = 0; slot < 23; slot++)
        {
            // With yours 24, slots 0 to 22 show 1 to 23. With yours 1, they show 2 to 24.
            Assert.Equal(Oynat.Numara(slot, yours).ToString(), Oynat.Oyun.KutuNumaralari[slot].text);
        }
        Assert.Equal(yours.ToString(), Oynat.Oyun.KutuNumaralari[23].text);
    }
}

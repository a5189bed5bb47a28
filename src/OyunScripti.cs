/*
 * Runs one round of a 24-box offer game. The first box button pressed becomes the player's box,
 * the amounts are shuffled into the other slots, and each later press opens one box, clears its
 * amount from the money panels and counts down to the next banker offer. Shared fields carry the
 * state: kutusecimdurumu switches the box buttons from picking to opening, paramiktarlari2 holds
 * each slot's amount and is zeroed as boxes open, and BankaciDurumu with TeklifeKalanNo decides
 * when offers come and how they are scaled. Button handlers start timed steps as coroutines, while
 * Update polls the title panel slide, the end of the camera intro and the back key. A round ends
 * in one of three ways: accepting an offer, keeping the box at the final swap, or swapping it.
 * Each ending adds the won amount to the "Kasa" key in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GoogleMobileAds.Api;

public class OyunScripti : MonoBehaviour
{
    public GameObject DialogBaslikPanel;
    public GameObject DialogPanel;
    public GameObject ParaPanelSol;
    public GameObject ParaPanelSag;
    public GameObject KutuAcPanel;
    public GameObject OyuncularTamami;
    public GameObject CanvasParaPanel;
    public GameObject Kamera;
    public GameObject CanvasTeklif;
    public GameObject TelefonKapali;
    public GameObject TelefonAcik;
    public GameObject VarimYokum;
    public GameObject TeklifKabulPanel;
    public GameObject KutunuAcObje;
    public GameObject KutunuDegistirPanel;
    public GameObject CikisPanel;
    public GameObject AnaMenuButon;

    /// <summary>
    /// Indexed by slot. Slots 0-22 are the other boxes in button order with the player's button
    /// left out, and slot 23 is the player's own box. Button index i maps to slot i when i &lt;
    /// kutunumarasi and to slot i - 1 when i &gt; kutunumarasi, which is why many methods branch on
    /// kutusecimNo &gt; kutunumarasi.
    /// </summary>
    public GameObject[] kutular3d = new GameObject[24];
    /// <summary>
    /// Per slot, the renderer that shows the sprite of the amount hidden in that slot; the shuffle
    /// assigns the sprites.
    /// </summary>
    public GameObject[] paralarResimDizi = new GameObject[24];

    public Sprite[] paralarSpriteDizi = new Sprite[24];
    /// <summary>
    /// Holds 23 objects and is indexed through siralama, whose values are amount indices 0-22.
    /// OyuncuBaslangicKonumlari stores their scene positions once at Start, and the shuffle hands
    /// these positions out by placement order.
    /// </summary>
    public GameObject[] OyuncularDizi = new GameObject[23];

    public Vector3[] OyuncuBaslangicKonumlari = new Vector3[23];

    public Text DialogBaslikText, TeklifBaslikText;
    public Text KazancinizText;
    public Text SeninKutunText;
    public Text DigerKutuText;

    public Text[] KutuNumaralari = new Text[24];
    public Text SonTeklifText;
    /// <summary>
    /// Kutu, OyuncuResimleri and Butonlar follow the button index 0-23, while kutular3d and
    /// KutuNumaralari follow the slot index.
    /// </summary>
    public GameObject[] Kutu = new GameObject[24];
    public GameObject[] OyuncuResimleri = new GameObject[24];

    public Sprite[] OyuncularSprite = new Sprite[23];
    

    public int ParaPanelDurumu;
    /// <summary>
    /// Read every frame by DialogBaslikAcmaKapatma. 1 slides the title panel up, 2 slides it back
    /// to its starting position, and 0 leaves it still. Each moving state resets itself to 0 when
    /// it arrives.
    /// </summary>
    public int DialogBaslikDurumu;
    public int KameraBaslangicDurumu;

    private float DonusHizi = -1;

    public Button[] Butonlar = new Button[24];

    public GameObject[] Paralar = new GameObject[24];

    /// <summary>
    /// After the shuffle, dizi[a] is the slot holding amount index a, so the array is a permutation
    /// of 0-23. The fill value 100 marks entries not yet drawn.
    /// </summary>
    public int[] dizi = new int[24];
    /// <summary>
    /// The fixed amount table in ascending order, from index 0 (smallest) to 23 (largest). An
    /// amount's index is also its row in the money panels.
    /// </summary>
    private int[] paramiktarlari = new int[24];

    /// <summary>
    /// paramiktarlari2[slot] is the amount in that slot. Opened slots are set to 0, so the sum of
    /// the array is the total still in play for the banker's average.
    /// </summary>
    public int[] paramiktarlari2 = new int[24];
    /// <summary>
    /// ParalarIndex[slot] is the amount index of that slot. It picks the money panel row to slide
    /// away when the slot is opened.
    /// </summary>
    public int[] ParalarIndex = new int[24];

    /// <summary>
    /// Boxes left to open before the next offer. BankaTeklifBekleme reloads it after each offer: 6
    /// early in the game, then 1 from BankaciDurumu 5 down.
    /// </summary>
    private int TeklifeKalanNo = 6;
    /// <summary>
    /// Unopened boxes, counting the player's own; the divisor of the offer average.
    /// </summary>
    private int kalankutuSayisi = 24; 

    private float PanelSolMesafe;
    private float DialogBaslikMesafe;

    private Vector3 PanelSolIlkKonum;
    private Vector3 PanelSagIlkKonum;
    private Vector3 PanelBaslikIlkKonum;
    private Vector3 KameraHedef;

    private int KontrolKameraDondurme;

    private Vector3 KameraIlkPozisyon;
    private Vector3 kutunIlkPozisyon;

    private Quaternion KameraIlkRotasyon;
    private Quaternion kutunIlkRotasyon;


    private int sayi;
    /// <summary>
    /// kutusecimdurumu is 0 until the first pick and 1 afterwards. kutunumarasi is the button index
    /// of the player's box, and kutusecimNo is the button index of the box currently being opened.
    /// </summary>
    private int kutusecimdurumu;
    private int kutunumarasi;
    private int kutusecimNo;

    public Animator KameraBaslangicAnimasyon;
    public Animator ParaPanelAnimasyon;

    /// <summary>
    /// In slot order, the amount index found in each slot, leaving out the one slot that holds
    /// amount index 23. That leaves 23 entries, matching the sizes of OyuncularDizi and
    /// OyuncularSprite.
    /// </summary>
    public int[] siralama = new int[23];

    public Animator[] kutuAcAnimasyon = new Animator[24];
    public Animator[] ParaKaydir = new Animator[24];
    /// <summary>
    /// Set to 1 while the camera intro plays, so KameraIlkAnimasyon runs its finish step only once.
    /// </summary>
    private int animasyonSayi;
    private int teklifInt;
    /// <summary>
    /// Starts at 23, the number of other boxes, and drops by one per opened box. Offers are scaled
    /// by its value, and at 1 the reject choice turns into the swap choice.
    /// </summary>
    private int BankaciDurumu = 23;
    /// <summary>
    /// Starts at 300, the sum of the numbers 1 to 24. The picked box and every opened box subtract
    /// their numbers, so once a single other box is left it equals that box's number. Example: the
    /// player takes box 5 and the opened boxes add up to 286, which leaves 300 - 5 - 286 = 9.
    /// </summary>
    private int DigerKutuNumarasi = 300;
    /// <summary>
    /// Turns that box number into a slot. It is 2 when the box number is greater than kutunumarasi
    /// (the box's button follows the player's) and 1 otherwise. With kutunumarasi 4, box 9 gives
    /// slot 7 and box 3 gives slot 2.
    /// </summary>
    private int Digerx;

    public Sprite LogoEn;
    public Sprite LogoTr;
    public GameObject LogoImage;

    public Text CikisBaslikText;
    public Text CikisEvetText;
    public Text CikisHayirText;
    public Text SonTeklifBaslik;
    public Text TeklifKabulBaslik;
    public Text KutuDegistirText;
    public Text VarimText;
    public Text YokumText;
    public Text KutuyuAcText;
    public Text VazgecText;


    public AudioSource Intro;
    public AudioSource Ambiyans;
    public AudioSource Click;
    public AudioSource Slide;
    public AudioSource Telefon;
    public AudioSource CamKirilmma;
    public AudioSource Alkis;
    public AudioSource Varim;
    public AudioSource KalpSesi;
    public AudioSource AlkisKisa;
    public AudioSource KirmiziSes;
    public AudioSource BildirimSes;

    /// <summary>
    /// KucukPara is the amount of the box just opened, and KutuAcBekleme uses it to choose sounds.
    /// digerKutuPara is overwritten on each opening; YokumButon finally sets it to the amount of
    /// the last other box.
    /// </summary>
    private int KucukPara;
    private int digerKutuPara;
    public ParticleSystem Efekt;

    private InterstitialAd gecisreklami;

    /// <summary>
    /// 0 while the music plays, 1 while it is muted.
    /// </summary>
    private int sesDurumu;
    public Sprite sesKapa;
    public Sprite sesAc;

    /// <summary>
    /// The shuffle waits for the first pick, but it reads the amount table and the player positions
    /// stored here, so both must be loaded before any box button works.
    /// </summary>
    void Start()
    {
        Ceviri();
        Ambiyans.Play();
        OyuncuBaslangicKonumAl();
        paraMiktarlariYukle();
        // These positions are read before ErteleStartFonksiyon moves the panels off screen in its
        // first step. They therefore keep the on-screen positions that the title panel later
        // slides back to.
        PanelBaslikIlkKonum = DialogBaslikPanel.transform.position;
        PanelSolIlkKonum = ParaPanelSol.transform.position;
        PanelSagIlkKonum = ParaPanelSag.transform.position;

        PanelSolMesafe = ParaPanelSol.transform.position.x - 1;
        // The raised height, half a unit above the start, where the upward slide in
        // DialogBaslikAcmaKapatma stops.
        DialogBaslikMesafe = DialogBaslikPanel.transform.position.y + .5f;
        KameraHedef = new Vector3(-.72f, .2f, -10.55f);

        DialogPanel.SetActive(true);

        // The box buttons stay off until ErteleStartFonksiyon turns them on two seconds later.
        ButonlariKapat();
        StartCoroutine(ErteleStartFonksiyon());

        KameraIlkPozisyon = Kamera.transform.position;
        KameraIlkRotasyon = Kamera.transform.rotation;

        // Local pose of slot 23, the player's box. DigerKutuyuSec moves the other box to this pose
        // on a swap.
        kutunIlkPozisyon = kutular3d[23].transform.localPosition;
        kutunIlkRotasyon = kutular3d[23].transform.localRotation;

        ParaPanelAnimasyon.Play("ParaPanelAcma");
        Slide.Play();
        // Requested at scene start so the ad can load before ReklamiGoster waits on it.
        ReklamAl();

    }

    void Update()
    {
        // While the exit panel holds timeScale at 0, deltaTime is 0, so the title slide stops
        // until the panel is closed.
        DialogBaslikAcmaKapatma();
        KameraIlkAnimasyon();
        GeriTusu();
    }

    //*********** Baslangic ************

    void OyuncuBaslangicKonumAl()
    {
        for (int i = 0; i < 23; i++)
        {
            // Local positions are stored per object index. Each shuffle then reassigns them by
            // placement order.
            OyuncuBaslangicKonumlari[i] = OyuncularDizi[i].transform.localPosition;
        }
    }

    void paraMiktarlariYukle()
    {
        // Ascending order matters elsewhere. Indices below 12 sit on the left money panel and the
        // rest on the right, and indices above 16 (100000 and up) also play the glass sound when
        // removed.
        paramiktarlari[0] = 1;
        paramiktarlari[1] = 2;
        paramiktarlari[2] = 5;
        paramiktarlari[3] = 10;
        paramiktarlari[4] = 25;
        paramiktarlari[5] = 50;
        paramiktarlari[6] = 100;
        paramiktarlari[7] = 200;
        paramiktarlari[8] = 300;
        paramiktarlari[9] = 400;
        paramiktarlari[10] = 500;
        paramiktarlari[11] = 750;
        paramiktarlari[12] = 10000;
        paramiktarlari[13] = 20000;
        paramiktarlari[14] = 30000;
        paramiktarlari[15] = 40000;
        paramiktarlari[16] = 50000;
        paramiktarlari[17] = 100000;
        paramiktarlari[18] = 150000;
        paramiktarlari[19] = 200000;
        paramiktarlari[20] = 250000;
        paramiktarlari[21] = 500000;
        paramiktarlari[22] = 750000;
        paramiktarlari[23] = 1000000;

    }
    void kutularaparalariyerlestir()
    {
        // Runs once, after the first pick. It builds the slot permutation and then derives every
        // table from it: paramiktarlari2, the amount sprites, siralama, the player images and
        // poses, and ParalarIndex.
        for (int i = 0; i < 24; i++)
        {
            dizi[i] = 100;
        }
        bool x = true;

        for (int i = 0; i< dizi.Length; i++)
        {
                // Draws a slot from 0-23 again and again until it is not yet in dizi. A match
                // breaks the inner loop with x still true, which forces a redraw. Reaching j == 22
                // without a match ends the draw. dizi[23] still holds 100 until the last pass, so
                // checking through index 22 covers every earlier draw.
                x = true;
            while (x)
            {
                sayi = Random.Range(0, 24);
                for (int j = 0; j<dizi.Length; j++)
                {
                    if(dizi[j] == sayi)
                    {
                        break;
                    }
                    else if(j== dizi.Length-2)
                    {
                        x = false;
                    }

                }
            }
            dizi[i] = sayi;
            // Amount index i goes into slot dizi[i]. Example: if dizi[23] is 6, the 1000000 amount
            // sits in slot 6.
            paramiktarlari2[dizi[i]] = paramiktarlari[i];
        }

        for (int k = 0; k<dizi.Length; k++)
        {
            // Slot dizi[k] shows the sprite for amount k, so the sprite order must match
            // paramiktarlari.
            paralarResimDizi[dizi[k]].GetComponent<SpriteRenderer>().sprite = paralarSpriteDizi[k];
        }

        int k1 = 0;
        for (int t= 0; t<siralama.Length; t++)
        {
            // Example: if amount index 23 sits in slot 5, siralama[0..4] come from slots 0-4. The
            // slot check then raises k1 to 1 and retries t, so siralama[5..22] come from slots
            // 6-23.
            siralama[t] = System.Array.IndexOf(dizi, t + k1);
            if(siralama[t] == 23)
            {
                k1++;
                t--;
            }
        }

        int add = 0;

        for (int i = 0; i < dizi.Length; i++)
        {
            // The player's own button gets no image. Buttons after it shift back one place through
            // add, so the other 23 buttons take siralama[0..22] in order.
            if (i == kutunumarasi)
            {
                add++;
                continue;
            }
            OyuncuResimleri[i].GetComponent<Image>().sprite = OyuncularSprite[siralama[i - add]];
        }

        for (int i = 0; i < siralama.Length; i++)
        {
            // Each object moves to the start position of its place in siralama. Places 0-10 face
            // 90 degrees and places 11-22 face -90, which is why the camera turns opposite ways in
            // KutuOrtakFonksiyonlarKutuAc.
            OyuncularDizi[siralama[i]].transform.localPosition = OyuncuBaslangicKonumlari[i];
            if (i < 11)
            {
                OyuncularDizi[siralama[i]].transform.eulerAngles = new Vector3(0, 90, 0);
            }
            else
            {
                OyuncularDizi[siralama[i]].transform.eulerAngles = new Vector3(0, -90, 0);
            }
        }

        for (int i = 0; i < ParalarIndex.Length; i++)
        {
            // The amounts are distinct, so IndexOf finds exactly one match per slot.
            ParalarIndex[i] = System.Array.IndexOf(paramiktarlari, paramiktarlari2[i]);
        }

    }

    //************* KUTUSECIM BUTONLARI *************

    public void kutu1()
    {

        // All kutuN handlers follow this pattern. The state-1 check comes before the state-0
        // check, so the press that makes the first pick does not also open that box. The first
        // pick fixes kutunumarasi and hides that button's box and image.
        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 0;
            KutuOrtakFonksiyonlarKutuAc();

           
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 0;
            Kutu[0].SetActive(false);
            OyuncuResimleri[0].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu2()
    {

        // Same as kutu1 for button index 1; each kutuN handler passes N - 1 as the button index.
        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 1;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 1;
            Kutu[1].SetActive(false);
            OyuncuResimleri[1].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu3()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 2;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 2;
            Kutu[2].SetActive(false);
            OyuncuResimleri[2].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu4()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 3;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 3;
            Kutu[3].SetActive(false);
            OyuncuResimleri[3].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu5()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 4;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 4;
            Kutu[4].SetActive(false);
            OyuncuResimleri[4].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu6()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 5;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 5;
            Kutu[5].SetActive(false);
            OyuncuResimleri[5].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu7()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 6;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 6;
            Kutu[6].SetActive(false);
            OyuncuResimleri[6].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu8()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 7;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 7;
            Kutu[7].SetActive(false);
            OyuncuResimleri[7].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu9()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 8;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 8;
            Kutu[8].SetActive(false);
            OyuncuResimleri[8].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu10()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 9;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 9;
            Kutu[9].SetActive(false);
            OyuncuResimleri[9].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu11()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 10;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 10;
            Kutu[10].SetActive(false);
            OyuncuResimleri[10].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu12()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 11;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 11;
            Kutu[11].SetActive(false);
            OyuncuResimleri[11].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu13()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 12;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 12;
            Kutu[12].SetActive(false);
            OyuncuResimleri[12].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }
    public void kutu14()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 13 ;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 13;
            Kutu[13].SetActive(false);
            OyuncuResimleri[13].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu15()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 14;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 14;
            Kutu[14].SetActive(false);
            OyuncuResimleri[14].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu16()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 15;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 15;
            Kutu[15].SetActive(false);
            OyuncuResimleri[15].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu17()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 16;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 16;
            Kutu[16].SetActive(false);
            OyuncuResimleri[16].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }
    public void kutu18()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 17;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 17;
            Kutu[17].SetActive(false);
            OyuncuResimleri[17].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu19()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 18;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 18;
            Kutu[18].SetActive(false);
            OyuncuResimleri[18].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu20()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 19;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 19;
            Kutu[19].SetActive(false);
            OyuncuResimleri[19].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu21()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 20;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 20;
            Kutu[20].SetActive(false);
            OyuncuResimleri[20].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    public void kutu22()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 21;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 21;
            Kutu[21].SetActive(false);
            OyuncuResimleri[21].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }
    public void kutu23()
    {

        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 22;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 22;
            Kutu[22].SetActive(false);
            OyuncuResimleri[22].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }
    
    public void kutu24()
    {

        // Whenever button 24 can be opened it follows the player's button, so the opening code
        // maps it to slot 22.
        if (kutusecimdurumu == 1)
        {
            kutusecimNo = 23 ;
            KutuOrtakFonksiyonlarKutuAc();
        }

        if (kutusecimdurumu == 0)
        {
            kutusecimdurumu = 1;
            kutunumarasi = 23;
            Kutu[23].SetActive(false);
            OyuncuResimleri[23].SetActive(false);
            KutuOrtakFonksiyonlarBaslangic();
        }
    }

    //**************KUTU AC ******

    public void KutuAcButon()
    {
        // Order matters here. KutuAcBekleme is started before KucukPara is set, but it reads
        // KucukPara only after its first wait, by which time this method has finished. The three
        // counters each drop by one, and TeklifeKalanKutu then shows the new count, or the offer
        // prompt at 0.
        Click.Play();
        // Subtracting the opened box's number keeps DigerKutuNumarasi on course to name the last
        // unopened other box.
        DigerKutuNumarasi = DigerKutuNumarasi - (kutusecimNo + 1);
        KutuAcPanel.SetActive(false);
        StartCoroutine(KutuAcBekleme());
        BankaciDurumu--;
        TeklifeKalanNo--;
        TeklifeKalanKutu();
        kalankutuSayisi--;

        // A button after the player's maps to the slot one lower. That slot's amount is then
        // zeroed so the offer average leaves it out.
        if (kutusecimNo > kutunumarasi)
        {
            KucukPara = paramiktarlari2[kutusecimNo - 1];
            digerKutuPara = paramiktarlari2[kutusecimNo - 1];
            paramiktarlari2[kutusecimNo - 1] = 0;
        }
        else
        {
            KucukPara = paramiktarlari2[kutusecimNo];
            digerKutuPara = paramiktarlari2[kutusecimNo];
            paramiktarlari2[kutusecimNo] = 0;
        }

    }

    public void KutuIptalButon()
    {
        Click.Play();
        // KutuOrtakFonksiyonlarKutuAc turned the camera relative to its current rotation.
        // Restoring the stored pose keeps the next opening's turn correct.
        Kamera.transform.position = KameraIlkPozisyon;
        Kamera.transform.rotation = KameraIlkRotasyon;
        PanellerEnable();
        KutuAcPanel.SetActive(false);
    }

    public void VarimButon()
    {
        Click.Play();
        Varim.Play();
        // Accepting shows the won amount and adds teklifInt to Kasa. KutunuAcObje stays available
        // to reveal the player's own box for comparison. The "#,###,###.##" format groups
        // thousands with the current culture's separator and prints no digits for 0.
        TeklifKabulPanel.SetActive(true);
        VarimYokum.SetActive(false);
        if (PlayerPrefs.GetInt("Dil") == 0)
        {
            TeklifBaslikText.text = "Tebrikler" ;
            KazancinizText.text = string.Format("{0:#,###,###.##}", teklifInt) + " TL";
        }
        else
        {
            TeklifBaslikText.text = "Congratulations";
            KazancinizText.text = string.Format("{0:#,###,###.##}", teklifInt) + " $";
        }
        KutunuAcObje.SetActive(true);
        PlayerPrefs.SetInt("Kasa", PlayerPrefs.GetInt("Kasa") + teklifInt);
    }

    public void YokumButon()
    {
        Click.Play();
        Alkis.Play();
        // At BankaciDurumu 1 only one other box is left, so rejecting leads to the swap choice
        // instead of another round.
        if(BankaciDurumu == 1)
        {
            KutunuDegistirPanel.SetActive(true);
            VarimYokum.SetActive(false);
            // Slot 23's label, which KutuNumarasiYaz set to the player's own number.
            SeninKutunText.text = KutuNumaralari[23].text; 
            DigerKutuText.text = "" + DigerKutuNumarasi;
            // Both endings compare against the other unopened box, at the slot DigerKutuyuSec uses.
            Digerx = DigerKutuNumarasi > kutunumarasi ? 2 : 1;
            digerKutuPara = paramiktarlari2[DigerKutuNumarasi - Digerx];


        }
        else
        {
            // Otherwise the camera plays back from the banker view, and YokumButonErtele restores
            // the board after its waits.
            KameraBaslangicAnimasyon.enabled = true;
            KameraBaslangicAnimasyon.Play("BankaciAriyorGeri");
            VarimYokum.SetActive(false);
            CanvasTeklif.SetActive(false);
            StartCoroutine(YokumButonErtele());
        }       
    }

    public void SeninKutunuSec()
    {
        Click.Play();
        KutunuDegistirPanel.SetActive(false);
        // Keeping the box pays the player's own amount. The reveal that follows compares it with
        // digerKutuPara.
        PlayerPrefs.SetInt("Kasa", PlayerPrefs.GetInt("Kasa") + paramiktarlari2[23]);
        teklifInt = 0;
        KutunuAcButonFinal();
        StartCoroutine(SeninKutunSecBekleme());
    }

    public void DigerKutuyuSec()
    {
        Click.Play();

        // Same slot rule as in YokumButon: box numbers above kutunumarasi sit one slot lower.
        if(DigerKutuNumarasi > kutunumarasi)
        {
            Digerx = 2;
        }
        else
        {
            Digerx = 1;
        }
        Debug.Log(kutunumarasi);
        Debug.Log(DigerKutuNumarasi);
        Debug.Log(DigerKutuNumarasi - Digerx);

        // Slot 23 takes the other box's pose first, and the other box then takes kutunIlkPozisyon,
        // the copy saved at Start. This order keeps slot 23's old pose from being lost. The box
        // labels swap as well, so the other box now stands where the player's was.
        kutular3d[23].transform.localPosition = kutular3d[DigerKutuNumarasi - Digerx].transform.localPosition;
        kutular3d[23].transform.localRotation = kutular3d[DigerKutuNumarasi - Digerx].transform.localRotation;

        kutular3d[DigerKutuNumarasi - Digerx].transform.localPosition = kutunIlkPozisyon;
        kutular3d[DigerKutuNumarasi - Digerx].transform.localRotation = kutunIlkRotasyon;

        KutuNumaralari[23].text = "" + DigerKutuNumarasi;
        KutuNumaralari[DigerKutuNumarasi - Digerx].text = "" + (kutunumarasi + 1);

        KutunuDegistirPanel.SetActive(false);

        KameraBaslangicAnimasyon.Play("KutunuGor");

        // The other box's amount is paid before the reveal coroutines start.
        PlayerPrefs.SetInt("Kasa", PlayerPrefs.GetInt("Kasa") + paramiktarlari2[DigerKutuNumarasi - Digerx]);

        StartCoroutine(DigerKutunuAcErtele());
        StartCoroutine(DigerKutuyuSecBekleme());

    }

    //********* KUTUNU AC FINALI ***********

    public void KutunuAcButon()
    {
        // Reveal after accepting an offer. KutunuAcErtele compares the box with the accepted
        // teklifInt.
        Click.Play();
        KalpSesi.Play();
        KutunuAcObje.SetActive(false);
        KameraBaslangicAnimasyon.Play("KutunuGor");
        StartCoroutine(KutunuAcErtele());
    }

    void KutunuAcButonFinal()
    {
        // Same steps as KutunuAcButon, but it leads to the keep-the-box ending.
        Click.Play();
        KalpSesi.Play();
        KutunuAcObje.SetActive(false);
        KameraBaslangicAnimasyon.Play("KutunuGor");
        StartCoroutine(KutunuAcErteleFinal());
    }


    //****** CIKIS PANELI **********
    public void EvetButon()
    {
        Click.Play();
        // LoadLevel takes effect at the end of the frame, so the timeScale reset still runs.
        // timeScale is global and would otherwise stay 0 in the loaded scene.
        Application.LoadLevel(0);
        Time.timeScale = 1;
    }

    public void HayirButon()
    {
        // Restoring timeScale lets the WaitForSeconds waits and the title slide run again.
        Click.Play();
        CikisPanel.SetActive(false);
        Time.timeScale = 1;
    }

    public void AnaMenuDonButon()
    {
        Click.Play();
        Application.LoadLevel(0);
    }

    //*********** Fonksiyonlar ***********

    void KutuNumarasiYaz()
    {
        // Writes the number on each 3D slot. Slots before the player's button show i+1, later
        // slots show i+2, and slot 23 shows the player's own number. Example with kutunumarasi 4:
        // slots 0-3 read "1" to "4", slot 4 reads "6", slot 22 reads "24" and slot 23 reads "5".
        int add = 0;
        for (int i = 0; i < dizi.Length; i++)
        {
            if (kutunumarasi == i)
            {
                if (kutunumarasi != 23)
                {
                    KutuNumaralari[i].text = (add + 2).ToString();
                    add++;

                }
            }
            else
            {
                KutuNumaralari[i].text = (add + 1).ToString();
                // Reached only when the player's button is not 23. Slot 23's label is replaced
                // with the player's own number and the loop ends.
                if (i == 23)
                {
                    KutuNumaralari[23].text = (kutunumarasi + 1).ToString();
                    break;
                }
            }

            add++;
        }
        // When the player's button is 23, the loop leaves slot 23 unlabelled, so it is set here.
        if (kutunumarasi == 23)
        {
            KutuNumaralari[23].text = "24";
        }
    }

    void DialogBaslikAcmaKapatma()
    {
        if (DialogBaslikDurumu == 1)
        {
            // The target is always half a unit above the current position, so the panel keeps
            // rising at up to 1 unit per second until the height check below stops it.
            DialogBaslikPanel.transform.position = Vector3.MoveTowards(DialogBaslikPanel.transform.position, new Vector3(DialogBaslikPanel.transform.position.x,
                           DialogBaslikPanel.transform.position.y + (.5f), DialogBaslikPanel.transform.position.z), 1 * Time.deltaTime);
        }
        if (DialogBaslikPanel.transform.position.y >= DialogBaslikMesafe && DialogBaslikDurumu == 1)
        {
            DialogBaslikDurumu = 0;

        }

        if (DialogBaslikDurumu == 2)
        {
            DialogBaslikPanel.transform.position = Vector3.MoveTowards(DialogBaslikPanel.transform.position, PanelBaslikIlkKonum, 1 * Time.deltaTime);
        }

        // MoveTowards lands exactly on its target, so the exact equality test ends the return
        // slide.
        if (DialogBaslikPanel.transform.position.y == PanelBaslikIlkKonum.y && DialogBaslikDurumu == 2)
        {
            DialogBaslikDurumu = 0;

        }

    }

    void PanelleriKapat()
    {
        // Moves both side panels one unit outward and the title half a unit up in a single step.
        // The title returns through DialogBaslikDurumu 2.
        ParaPanelSol.transform.position = new Vector3(ParaPanelSol.transform.position.x - 1, ParaPanelSol.transform.position.y, ParaPanelSol.transform.position.z);
        ParaPanelSag.transform.position = new Vector3(ParaPanelSag.transform.position.x + 1, ParaPanelSag.transform.position.y, ParaPanelSag.transform.position.z);
        DialogBaslikPanel.transform.position = new Vector3(DialogBaslikPanel.transform.position.x,
                    DialogBaslikPanel.transform.position.y + (.5f), DialogBaslikPanel.transform.position.z);

    }

    void PanellerDisable()
    {
        CanvasParaPanel.SetActive(false);
        DialogBaslikPanel.SetActive(false);
        DialogPanel.SetActive(false);

    }

    void PanellerEnable()
    {
        CanvasParaPanel.SetActive(true);
        DialogBaslikPanel.SetActive(true);
        DialogPanel.SetActive(true);

    }

    void KameraAnimasyonBaslangic()
    {
        // Marks the intro as running so KameraIlkAnimasyon can detect its end.
        KameraBaslangicAnimasyon.Play("kamera 0");
        DialogPanel.SetActive(false);
        CanvasParaPanel.SetActive(false);
        animasyonSayi = 1;

    }

    void KameraIlkAnimasyon()
    {
        // Checked every frame. The finish step runs once, when the animator has left the "kamera
        // 0" state. Disabling the animator stops it from driving the camera, so the restored
        // rotation holds, and enabling the buttons starts the opening phase.
        if (!KameraBaslangicAnimasyon.GetCurrentAnimatorStateInfo(0).IsName("kamera 0") && animasyonSayi == 1)
        {
            KameraBaslangicAnimasyon.enabled = false;
            ParaPanelDurumu = 2;
            KameraBaslangicDurumu = 0;
            DialogPanel.SetActive(true);
            DialogBaslikDurumu = 2;
            Ambiyans.Play();


            if (PlayerPrefs.GetInt("Dil") == 0)
            {
                DialogBaslikText.text = "Şimdi Kutuları Açmaya Başlayabilirsiniz!";
            }
            else
            {
                DialogBaslikText.text = "You Can Start to Open The Boxes Now!";
            }

            Kamera.transform.rotation = KameraIlkRotasyon;
            CanvasParaPanel.SetActive(true);

            // Assumes Butonlar is at least as long as OyuncuResimleri, which has 24 entries.
            for (int i = 0; i < OyuncuResimleri.Length; i++)
            {
                Butonlar[i].enabled = true;
            }
            animasyonSayi = 0;
        }

    }

    void KutuOrtakFonksiyonlarBaslangic()
    {
        
        // kutunumarasi must already be set by the calling kutuN handler. The shuffle runs before
        // KutuNumarasiYaz, and the buttons stay off through Ertele and the camera intro until
        // KameraIlkAnimasyon enables them again.
        Click.Play();
        Alkis.Play();
        DigerKutuNumarasi = DigerKutuNumarasi - (kutunumarasi + 1);
        kutularaparalariyerlestir();
        KutuNumarasiYaz();
        OyuncularTamami.SetActive(true);
        if (PlayerPrefs.GetInt("Dil") == 0)
        {

            DialogBaslikText.text = "Tebrikler! Oyun Başlasın";
        }
        else
        {
            DialogBaslikText.text = "Congratulations! The Game Begins";
        }

        ButonlariKapat();
        StartCoroutine(Ertele());
    }

    void KutuOrtakFonksiyonlarKutuAc()
    {
        Click.Play();
        DialogPanel.SetActive(false);
        float f;
        float f1;
        
        // Buttons 0-11 turn the camera -90 degrees with a +2.04 x offset, and later buttons turn
        // it +90 with -2.1. Both use a height of 1.8.
        if (kutusecimNo < 12)
        {
            Kamera.transform.Rotate(0, -90, 0, Space.World);
            f = 2.04f;
            f1 = 1.8f;
        }
        else
        {
            Kamera.transform.Rotate(0, 90, 0, Space.World);
            f = -2.1F;
            f1 = 1.8f;
        }

        // Button 11 lands in slot 11 when the player's button is 12 or more, and slot 11 is on the
        // -90 side. The camera therefore turns a further 180 degrees (net +90). Example:
        // kutunumarasi 15 with kutusecimNo 11.
        if (kutunumarasi > 10 && kutusecimNo == 11)
        {
            Kamera.transform.Rotate(0, 180, 0, Space.World);
            f = -2.1f;
            f1 = 1.8f;
        }

        if (kutusecimNo > kutunumarasi)
        {
            // Places the camera beside the player object of the mapped slot, at the offsets chosen
            // above.
            Kamera.transform.position = new Vector3(OyuncularDizi[siralama[kutusecimNo - 1]].transform.position.x + f, OyuncularDizi[siralama[kutusecimNo - 1]].transform.position.y + f1,
            OyuncularDizi[siralama[kutusecimNo - 1]].transform.position.z);
        }
        else
        {
            Kamera.transform.position = new Vector3(OyuncularDizi[siralama[kutusecimNo ]].transform.position.x + f, OyuncularDizi[siralama[kutusecimNo ]].transform.position.y + f1,
            OyuncularDizi[siralama[kutusecimNo ]].transform.position.z);
        }

        KutuAcPanel.SetActive(true);
        PanellerDisable();
        TeklifeKalanKutu();
    }

    //************** COROUTINES **********
    IEnumerator Ertele()
    {
        // The first step runs at once. After two seconds the title rises, the panels hide, the
        // camera intro starts and the music switches.
        ParaPanelDurumu = 1;
        yield return new WaitForSeconds(2f);
        KameraBaslangicDurumu = 2;
        DialogBaslikDurumu = 1;
        DialogPanel.SetActive(false);
        CanvasParaPanel.SetActive(false);
        KameraAnimasyonBaslangic();
        Ambiyans.Stop();
        Intro.Play();
    }

    IEnumerator ErteleStartFonksiyon()
    {
        // This first step runs inside Start's StartCoroutine call, after the on-screen positions
        // have been stored.
        PanelleriKapat();
        yield return new WaitForSeconds(2f);
        DialogBaslikDurumu = 2;
        ParaPanelDurumu = 2;
        ButonlariAc();
    }

    IEnumerator KutuAcBekleme()
    {
        // The int overload of Random.Range excludes its upper bound, so the heartbeat lasts 1 to 4
        // seconds.
        int sayi = Random.Range(1, 5);
        KalpSesi.Play();
        yield return new WaitForSeconds(sayi);
        KalpSesi.Stop();
        // Under 800 covers the twelve smallest amounts, and 100000 or more covers the top seven,
        // so at most one of these two sounds plays.
        if (KucukPara < 800)
        {
            AlkisKisa.Play();
        }
        if (KucukPara >= 100000)
        {
            KirmiziSes.Play();
        }

        if (kutusecimNo > kutunumarasi)
        {
            kutuAcAnimasyon[kutusecimNo - 1].Play("kutu 0");
        }
        else
        {
            kutuAcAnimasyon[kutusecimNo].Play("kutu 0");
        }

        yield return new WaitForSeconds(4f);

        Kamera.transform.position = KameraIlkPozisyon;
        Kamera.transform.rotation = KameraIlkRotasyon;

        PanellerEnable();
        KutuAcPanel.SetActive(false);
        // Kutu and OyuncuResimleri take the button index directly, while kutular3d and
        // KutuNumaralari below need the slot.
        Kutu[kutusecimNo].GetComponent<Button>().interactable = false;
        Kutu[kutusecimNo].GetComponent<Image>().color = new Color32(92, 92, 92, 255);
        OyuncuResimleri[kutusecimNo].GetComponent<Image>().color = new Color32(92, 92, 92, 255);


        if (kutusecimNo > kutunumarasi)
        {
            kutular3d[kutusecimNo - 1].SetActive(false);
            KutuNumaralari[kutusecimNo - 1].text = "";
        }

        else
        {
            kutular3d[kutusecimNo].SetActive(false);
            KutuNumaralari[kutusecimNo].text = "";
        }

        // Continues the sequence after the four-second wait above.
        StartCoroutine(ParaKapatBekleme());

    }

    IEnumerator ParaKapatBekleme()
    {
        ButonlariKapat();
        yield return new WaitForSeconds(1f);
        Slide.Play();

        if (kutusecimNo > kutunumarasi)
        {
            // Rows below 12 slide out to the left and the rest to the right. Rows above 16 (100000
            // and up) add the glass sound.
            if (ParalarIndex[kutusecimNo - 1] < 12)
            {
                ParaKaydir[ParalarIndex[kutusecimNo - 1]].Play("ParaKaydirSol");
                Paralar[ParalarIndex[kutusecimNo - 1]].GetComponentInChildren<Text>().text = "";
            }
            else
            {
                ParaKaydir[ParalarIndex[kutusecimNo - 1]].Play("ParaKaydirSag 0");
                Paralar[ParalarIndex[kutusecimNo - 1]].GetComponentInChildren<Text>().text = "";
                if(ParalarIndex[kutusecimNo - 1] > 16)
                {
                    CamKirilmma.Play();
                }
            }

        }
        else
        {
            if (ParalarIndex[kutusecimNo] < 12)
            {
                ParaKaydir[ParalarIndex[kutusecimNo]].Play("ParaKaydirSol");
                Paralar[ParalarIndex[kutusecimNo]].GetComponentInChildren<Text>().text = "";
            }
            else
            {
                ParaKaydir[ParalarIndex[kutusecimNo]].Play("ParaKaydirSag 0");
                Paralar[ParalarIndex[kutusecimNo]].GetComponentInChildren<Text>().text = "";
                if (ParalarIndex[kutusecimNo] > 16)
                {
                    CamKirilmma.Play();
                }
            }

        }

        yield return new WaitForSeconds(1f);

        // If TeklifeKalanNo reached 0 in KutuAcButon, the banker calls and the buttons stay off
        // until YokumButonErtele. Otherwise the board reopens.
        if (TeklifeKalanNo == 0)
        {
            BankaTeklifVerme();
            if (PlayerPrefs.GetInt("Dil") == 0)
            {
                DialogBaslikText.text = "Bankacıdan Teklif Bekleniyor...";
            }
            else
            {
                DialogBaslikText.text = "Waiting for Offer from Banker...";
            }

        }
        else
        {
            ButonlariAc();
        }



    }

    IEnumerator BankaTeklifBekleme()
    {
        // Six seconds in total pass before the offer is computed.
        TelefonAcik.SetActive(true);
        TelefonKapali.SetActive(false);
        yield return new WaitForSeconds(3f);
        if (PlayerPrefs.GetInt("Dil") == 0)
        {
            TeklifBaslikText.text = "Bankacı Teklif Vermek İçin Düşünüyor...";
        }
        else
        {
            TeklifBaslikText.text = "The Banker Thinks to Offer ...";
        }

        yield return new WaitForSeconds(3f);

        // The average of the unopened amounts, the player's box included, since opened slots add
        // 0. Example: at the first offer 18 boxes are unopened; if they total 2,700,000 the
        // average is 150,000, and BankaciDurumu 17 scales it to 15,000. The full table sums to
        // 3,102,343, well within int range.
        teklifInt = (paramiktarlari2[0] + paramiktarlari2[1] + paramiktarlari2[2]
       + paramiktarlari2[3] + paramiktarlari2[4] + paramiktarlari2[5]
       + paramiktarlari2[6] + paramiktarlari2[7] + paramiktarlari2[8]
       + paramiktarlari2[9] + paramiktarlari2[10] + paramiktarlari2[11]
       + paramiktarlari2[12] + paramiktarlari2[13] + paramiktarlari2[14]
       + paramiktarlari2[15] + paramiktarlari2[16] + paramiktarlari2[17]
       + paramiktarlari2[18] + paramiktarlari2[19] + paramiktarlari2[20]
       + paramiktarlari2[21] + paramiktarlari2[22] + paramiktarlari2[23]) / kalankutuSayisi;

        TelefonAcik.SetActive(false);
        TelefonKapali.SetActive(true);
        VarimYokum.SetActive(true);
        // BankaciDurumu reaches 17 after six openings and 11 after twelve, then 5, 4, 3, 2 and 1
        // with one opening between offers. Each value sets the scale factor and the next
        // TeklifeKalanNo, and the int casts drop any fraction.
        if (BankaciDurumu == 17)
        {
            teklifInt = (int)(teklifInt * .1);
            TeklifeKalanNo = 6;
        }
        if (BankaciDurumu == 11)
        {
            teklifInt = (int)(teklifInt * .25f);
            TeklifeKalanNo = 6;
            // The ad is shown during this offer without waiting for the player's answer.
            StartCoroutine(ReklamiGoster());
        }
        if (BankaciDurumu == 5)
        {
            teklifInt = (int)(teklifInt * .5f);
            TeklifeKalanNo = 1;
        }
        if (BankaciDurumu == 4)
        {
            teklifInt = (int)(teklifInt * .5f);
            TeklifeKalanNo = 1;
        }
        if (BankaciDurumu == 3)
        {
            teklifInt = (int)(teklifInt * .75f);
            TeklifeKalanNo = 1;
        }
        if (BankaciDurumu == 2)
        {
            teklifInt = (int)(teklifInt * .75f);
            TeklifeKalanNo = 1;
        }
        if (BankaciDurumu == 1)
        {
            teklifInt = (int)(teklifInt * .75f);
            TeklifeKalanNo = 1;
        }

        BildirimSes.Play();

        if (PlayerPrefs.GetInt("Dil") == 0)
        {
            TeklifBaslikText.text = "Bankacının Teklifi : " + string.Format("{0:#,###,###.##}", teklifInt) + " TL";
            SonTeklifText.text = string.Format("{0:#,###,###.##}", teklifInt) + " TL";
        }
        else
        {
            TeklifBaslikText.text = "Banker's Offer : " + string.Format("{0:#,###,###.##}", teklifInt) + " $";
            SonTeklifText.text = string.Format("{0:#,###,###.##}", teklifInt) + " $";
        }


    }

    IEnumerator YokumButonErtele()

    {
        // After two seconds the board and the remaining count return, and a second later the
        // buttons follow. The animator is disabled again so the camera stays where the playback
        // left it.
        yield return new WaitForSeconds(2f);
        DialogPanel.SetActive(true);
        CanvasParaPanel.SetActive(true);
        ParaPanelAnimasyon.Play("ParaPanelAcma");
        Slide.Play();

        DialogBaslikText.text = "Teklife Kalan Kutu: " + TeklifeKalanNo;
        if (PlayerPrefs.GetInt("Dil") == 0)
        {
            DialogBaslikText.text = "Teklife Kalan Kutu: " + TeklifeKalanNo;
        }
        else
        {
            DialogBaslikText.text = "Remaining Box For Offer: " + TeklifeKalanNo;
        }
        yield return new WaitForSeconds(1f);

        ButonlariAc();

        KameraBaslangicAnimasyon.enabled = false;

    }

    IEnumerator KutunuAcErtele()
    {

        // An offer at least equal to the player's box counts as a win, with applause and the
        // effect. Otherwise the red and glass sounds play, and the ad follows four seconds later.
        // The two swap endings use a strict greater-than instead.
        yield return new WaitForSeconds(3f);

        KalpSesi.Stop();
        Ambiyans.Stop();
        kutuAcAnimasyon[23].Play("kutuAcik");

        Debug.Log("Teklif: "+teklifInt+"   Senin Kutun "+ paramiktarlari2[23] );

        if (teklifInt >= paramiktarlari2[23])
        {
            Alkis.Play();
            Efekt.Play();
            StartCoroutine(ReklamiGoster());

        }
        else
        {
            KirmiziSes.Play();
            yield return new WaitForSeconds(2f);
            CamKirilmma.Play();
            yield return new WaitForSeconds(2f);
            StartCoroutine(ReklamiGoster());
        }
        AnaMenuButon.SetActive(true);

            

        
    }

    /// <summary>
    /// Ending when the player keeps the box at the swap. digerKutuPara holds the amount of the other
    /// box left unopened, set by YokumButon.
    /// </summary>
    IEnumerator KutunuAcErteleFinal()
    {
        yield return new WaitForSeconds(3f);
        KalpSesi.Stop();
        Ambiyans.Stop();
        kutuAcAnimasyon[23].Play("kutuAcik");

        Debug.Log("Senin Kutun: " + paramiktarlari2[23] + "   Diger kutu: " + digerKutuPara);
        if (paramiktarlari2[23] > digerKutuPara)
        {
            Alkis.Play();
            Efekt.Play();
        }
        else
        {
            KirmiziSes.Play();
            yield return new WaitForSeconds(2f);
            CamKirilmma.Play();
            yield return new WaitForSeconds(2f);
            StartCoroutine(ReklamiGoster());
        }
        AnaMenuButon.SetActive(true);

    }

    IEnumerator DigerKutunuAcErtele()

    {
        yield return new WaitForSeconds(3f);
        KalpSesi.Stop();
        Ambiyans.Stop();
        // After the swap, slot DigerKutuNumarasi - Digerx stands where the player's box was, so
        // the open animation plays there.
        kutuAcAnimasyon[DigerKutuNumarasi - Digerx ].Play("kutuAcik");

        AnaMenuButon.SetActive(true);

        Debug.Log("Senin Kutun: " + paramiktarlari2[23] + "   Diger kutu: " + digerKutuPara);
        if (digerKutuPara > paramiktarlari2[23])
        {
            Alkis.Play();
            Efekt.Play();
        }
        else
        {
            KirmiziSes.Play();
            yield return new WaitForSeconds(2f);
            CamKirilmma.Play();
            yield return new WaitForSeconds(2f);
            StartCoroutine(ReklamiGoster());

        }
        
    }

    IEnumerator SeninKutunSecBekleme()
    {
        // Shows, after three seconds, the same amount that SeninKutunuSec added to Kasa.
        yield return new WaitForSeconds(3f);

        if (PlayerPrefs.GetInt("Dil") == 0)
        {
            TeklifBaslikText.text = "Kazancınız : " + string.Format("{0:#,###,###.##}", paramiktarlari2[23]) + " TL";
        }
        else
        {
            TeklifBaslikText.text = "Your Earning : " + string.Format("{0:#,###,###.##}", paramiktarlari2[23]) + " $";
        }

    }

    IEnumerator DigerKutuyuSecBekleme()
    {
        // Reads the same slot that DigerKutuyuSec paid out from.
        yield return new WaitForSeconds(3f);


        if (PlayerPrefs.GetInt("Dil") == 0)
        {
            TeklifBaslikText.text = "Kazancınız : " + string.Format("{0:#,###,###.##}", paramiktarlari2[DigerKutuNumarasi - Digerx]) + " TL";
        }
        else
        {
            TeklifBaslikText.text = "Your Earning : " + string.Format("{0:#,###,###.##}", paramiktarlari2[DigerKutuNumarasi - Digerx]) + " $";
        }


    }

    //************** BUTTONLAR ***********

    void ButonlariKapat()
    {
        // Only the Button components are disabled, so the boxes stay visible but ignore presses.
        for (int i = 0; i < OyuncuResimleri.Length; i++)
        {
            Butonlar[i].enabled = false;
        }
    }
    void ButonlariAc()
    {
        for (int i = 0; i < OyuncuResimleri.Length; i++)
        {
            Butonlar[i].enabled = true;
        }
    }

    void TeklifeKalanKutu()
    {
        // Called both when a box is chosen and after the counter drops in KutuAcButon, so the text
        // follows the current count.
        if (TeklifeKalanNo != 0)
        {
            if (PlayerPrefs.GetInt("Dil") == 0)
            {
                DialogBaslikText.text = "Teklife Kalan Kutu: " + TeklifeKalanNo;
            }
            else
            {
                DialogBaslikText.text = "Remaining Box For Offer: " + TeklifeKalanNo;
            }
        }
        else
        {
            if (PlayerPrefs.GetInt("Dil") == 0)
            {
                DialogBaslikText.text = "Teklif Zamanı ! ";
            }
            else
            {
                DialogBaslikText.text = "Offer Time ! ";
            }
        }
    }

    void BankaTeklifVerme()
    {
        // The animator was disabled after the intro, so it must be enabled before Play. The offer
        // itself arrives from BankaTeklifBekleme.
        CanvasTeklif.SetActive(true);
        CanvasParaPanel.SetActive(false);
        DialogPanel.SetActive(false);
        Telefon.Play();

        if (PlayerPrefs.GetInt("Dil") == 0)
        {
            TeklifBaslikText.text = "Bankacı Arıyor!";
        }
        else
        {
            TeklifBaslikText.text = "Banker is Calling!";
        }

        KameraBaslangicAnimasyon.enabled = true;
        KameraBaslangicAnimasyon.Play("BankaciAriyor");
        StartCoroutine(BankaTeklifBekleme());
    }

    void GeriTusu()
    {
        // GetKey is true on every frame the key is held, so the panel and its texts are set again
        // on each of those frames. timeScale 0 freezes the WaitForSeconds waits and the deltaTime
        // movement until a choice is made.
        if (Input.GetKey(KeyCode.Escape))
        {
         
            CikisPanel.SetActive(true);
            if (PlayerPrefs.GetInt("Dil") == 0)
            {
                CikisBaslikText.text = "Oyundan Çıkmak İstediğinizden Emin misiniz?";
                CikisEvetText.text = "EVET";
                CikisHayirText.text = "HAYIR";
            }
            else
            {
                CikisBaslikText.text = "Do You Want to Quit The Game?";
                CikisEvetText.text = "YES";
                CikisHayirText.text = "NO";
            }
            Time.timeScale = 0;
        }
    }

    void Ceviri()
    {
        // GetInt returns 0 when "Dil" is missing, so Turkish is the default and any other value
        // selects English.
        if (PlayerPrefs.GetInt("Dil") == 0)
        {
            LogoImage.GetComponent<SpriteRenderer>().sprite = LogoTr;
            DialogBaslikText.text = "Bir Kutu Seçin!"; //Baslangicta bu baslik oluyor
            SonTeklifBaslik.text = "Son Teklif";
            KutunuAcObje.GetComponentInChildren<Text>().text = "Kutunu Aç";
            AnaMenuButon.GetComponentInChildren<Text>().text = "Ana Menü";
            TeklifKabulBaslik.text = "Kazandınız !";
            KutuDegistirText.text = "Kutunu Değiştirmek İster Misin?";
            VarimText.text = "Varım";
            YokumText.text = "Yokum";
            KutuyuAcText.text = "Kutuyu Aç";
            VazgecText.text = "Vazgeç";
        }
        else
        {
            LogoImage.GetComponent<SpriteRenderer>().sprite = LogoEn;
            DialogBaslikText.text = "Choose Your Box!";
            SonTeklifBaslik.text = "The Last Offer";
            KutunuAcObje.GetComponentInChildren<Text>().text = "Open Your Box";
            AnaMenuButon.GetComponentInChildren<Text>().text = "Main Manu";
            TeklifKabulBaslik.text = "Your Earnings!";
            KutuDegistirText.text = "Do You Want To Change Your Box?";
            VarimText.text = "Accept";
            YokumText.text = "Reject";
            KutuyuAcText.text = "Open Box";
            VazgecText.text = "Cancel";
        }
    }

    void ReklamAl()
    {
        // Creates the interstitial for the ad unit, registers the listed test devices in the
        // request and starts loading.
        gecisreklami = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        AdRequest request = new AdRequest.Builder()
                .AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
                .AddTestDevice("TEST_DEVICE_ID_1")
                .AddTestDevice("TEST_DEVICE_ID_2")
                .AddTestDevice("TEST_DEVICE_ID_3")
                .Build();
        gecisreklami.LoadAd(request);
    }

    void OnDestroy()
    {
        // Each round requests its own interstitial, so this one goes with the scene.
        gecisreklami.Destroy();
    }

     IEnumerator ReklamiGoster()
    {
        // Polls once per frame. If the ad never loads, this coroutine keeps waiting and nothing is
        // shown.
        while (!gecisreklami.IsLoaded())
        {
            yield return null;
        }
        gecisreklami.Show();
    }


    public void SesAcKapaButonu()
    {
        // The objects are looked up by name on each press, so "Intro", "OyunAmbians" and
        // "SesButton" must exist in the scene. Only those two music sources change, and turning
        // sound back on restores fixed volumes, not the earlier ones.
        if (sesDurumu == 0)
        {
            sesDurumu = 1;
            GameObject.Find("Intro").GetComponent<AudioSource>().volume = 0f;
            GameObject.Find("OyunAmbians").GetComponent<AudioSource>().volume = 0f;
            GameObject.Find("SesButton").GetComponent<Image>().sprite = sesKapa;
        }

        else
        {
            sesDurumu = 0;
            GameObject.Find("Intro").GetComponent<AudioSource>().volume = 0.783f;
            GameObject.Find("OyunAmbians").GetComponent<AudioSource>().volume = 0.5f;
            GameObject.Find("SesButton").GetComponent<Image>().sprite = sesAc;
        }
    }


}

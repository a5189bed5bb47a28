/*
 * Drives the main menu. Start settles the saved language (Dil 0 for Turkish, 1 for English, taken
 * from the system language on first run), shows a banner ad, relabels the UI and signs in to
 * Google Play Games. Button handlers load scenes, switch language, or report the saved Kasa
 * balance to a leaderboard. After play is pressed, Update mirrors the async load's progress on the
 * loading bar, and it checks Escape on every frame. The static calmaDurumu flag decides in Awake
 * whether this scene's background audio plays or is removed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class MenuScripti : MonoBehaviour {

//Loading

	public Scrollbar LoadingBar;
	/// <summary>
	/// Stays null until OynaButon starts loading, and that change is what makes Update show the
	/// loading bar.
	/// </summary>
	AsyncOperation async;

	

	/// <summary>
	/// Static, so its value survives scene loads. False lets Awake play the background audio, and
	/// true makes it destroy that AudioSource.
	/// </summary>
	public static bool calmaDurumu= false;
	public GameObject Oyna;
	public GameObject LiderTablosu;
	public GameObject Magaza;
    public GameObject TrObje;
    public GameObject EnObje;
    public GameObject LogoObje;
    public GameObject KasaObje;
    public Text KasaText;
    public Sprite LogoTR;
    public Sprite LogoEN;
    public AudioSource Click;
    public AudioSource ArkaPlanSes;

    void Awake()
    {
        Debug.Log(calmaDurumu);

        if (calmaDurumu == false)
        {
          if (ArkaPlanSes.isPlaying)
                {

                }
            else 
                {
                    ArkaPlanSes.Play();
                }
           
        }
        else
        {
            // Removes only the AudioSource component, not its GameObject.
            Destroy(ArkaPlanSes);
        }


    }

    string AppName;
    /// <summary>
    /// Static, so the next start of the menu can destroy the banner it replaces.
    /// </summary>
    private static GoogleMobileAds.Api.BannerView bannerReklam;

    string lidertablosuString = "YOUR_LEADERBOARD_ID";

   

    void Start()
    {
        
      if (PlayerPrefs.HasKey("Dil"))
        {
			// A saved language, picked with the buttons or taken from the system on the first
			// start, is kept.
        }
      else if (Application.systemLanguage == SystemLanguage.Turkish)
        {
			PlayerPrefs.SetInt ("Dil",0);
        }
        else
			PlayerPrefs.SetInt ("Dil",1);

        BannerReklamGoster();

        // Dil is sure to exist here because the branches above set it when it is missing.
        if (PlayerPrefs.GetInt("Dil") == 0)
        {
            TrVoid();
        }
        else
        {
            EnVoid();
        }

       
        GooglePlayBaglan();
    }



    void Update()
    {

        if (async != null)
        {
            LoadingBar.gameObject.SetActive(true);

            // AsyncOperation.progress lies between 0 and 1, the same range as Scrollbar.size, so
            // the bar fills as the scene loads.
            LoadingBar.size = async.progress;
        }
        GeriTusu();
    }

    public void OynaButon()
    
    {
        Click.Play();
        // Resets the flag so that Awake plays the menu audio again the next time this scene loads,
        // and removes any object named ArkaPlan.
        calmaDurumu = false;
          Destroy(GameObject.Find("ArkaPlan"));

		// Disabling all three buttons stops further presses from starting another load or leaving
		// the scene during the load.
		Oyna.GetComponent<Button> ().interactable = false;
		LiderTablosu.GetComponent<Button> ().interactable = false;
		Magaza.GetComponent<Button> ().interactable = false;
		
		
		async = Application.LoadLevelAsync (1);
		// The scene switches as soon as loading ends.
		async.allowSceneActivation = true;

        
    }

    public void LiderTablosuButonu()
    {
        Click.Play();
        // Submits the saved Kasa as the score before opening the board, and the callback ignores
        // whether the submission succeeded.
        Social.ReportScore(PlayerPrefs.GetInt("Kasa"), lidertablosuString, (bool success) => { });
        GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI(lidertablosuString);
    }

    public void MagazaButonu()
    {
        Click.Play();
        Application.LoadLevel(2);
    }

    public void TrButonu()
    { 
        Click.Play();
		// Saving the choice makes later starts and MagazaScripti use this language.
		PlayerPrefs.SetInt ("Dil",0);
		TrVoid ();
         
    }

    public void EnButonu()
    { 
        Click.Play();
		PlayerPrefs.SetInt ("Dil",1);
		EnVoid ();
    }

    void TrVoid()
    {
        KasaObje.GetComponentInChildren <Text>().text="Kasa";
       // With this custom format, an int of 1234567 shows as 1,234,567 (the separator depends on
       // the current culture), and 0 gives an empty number, leaving only the currency suffix.
       KasaText.text= string.Format("{0:#,###,###.##}", PlayerPrefs.GetInt("Kasa"))+" TL";
        // Dims the unselected language button to 0.4 alpha, and EnVoid swaps the two.
        TrObje.GetComponent<Image>().color = new Color(255, 255, 255, 1);
        EnObje.GetComponent<Image>().color = new Color(255, 255, 255, 0.4f);
        LogoObje.GetComponent<Image>().sprite = LogoTR;
        Oyna.GetComponentInChildren<Text>().text = "Oyna";
        LiderTablosu.GetComponentInChildren<Text>().text = "Lider Tablosu";
        Magaza.GetComponentInChildren<Text>().text = "Mağaza";

    }

    void EnVoid()
    {
        KasaObje.GetComponentInChildren <Text>().text="Bank";
        KasaText.text = string.Format("{0:#,###,###.##}", PlayerPrefs.GetInt("Kasa")) + " $";
        EnObje.GetComponent<Image>().color = new Color(255, 255, 255, 1);
        TrObje.GetComponent<Image>().color = new Color(255, 255, 255, 0.4f);
        LogoObje.GetComponent<Image>().sprite = LogoEN;
        Oyna.GetComponentInChildren<Text>().text = "Play";
        LiderTablosu.GetComponentInChildren<Text>().text = "Leaderboard";
        Magaza.GetComponentInChildren<Text>().text = "Store";
    }

    void BannerReklamGoster()
    {
        // Destroys the banner from a previous visit before making a new one, so returning to the
        // menu does not stack banners.
        if (bannerReklam != null)
        {
            bannerReklam.Destroy();
        }
        bannerReklam = new GoogleMobileAds.Api.BannerView("YOUR_AD_UNIT_ID", GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
        // The listed test devices get test ads instead of live ones.
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().AddTestDevice("SIMULATOR").
            AddTestDevice("YOUR_TEST_DEVICE_ID_1").AddTestDevice("YOUR_TEST_DEVICE_ID_2").AddTestDevice("YOUR_TEST_DEVICE_ID_3").Build();
        
        bannerReklam.LoadAd(request);
        bannerReklam.Show();
    }

    void GooglePlayBaglan()
    {

        GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build();

        // InitializeInstance must come before Activate so the platform uses this config, and
        // Activate routes Social.localUser and Social.ReportScore through Google Play Games.
        GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        GooglePlayGames.PlayGamesPlatform.Activate();

        // The sign-in result is only logged, and nothing else in the menu waits for or checks it.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Debug.Log("You've successfully logged in");
            }
            else
            {
                Debug.Log("Login failed for some reason");
            }

        });
			
    }

    void GeriTusu()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {

            // On the menu, a new press of Escape ends the process. The other screens load a scene
            // instead, and a key still held from there does not count here.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }        
    }

   
}

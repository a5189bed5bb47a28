/*
 * Runs the unlock store. Ten buttons map by index to PlayerPrefs flag keys, and each price handler
 * sets Fiyat and butonNo before calling FiyatSorguKilitAc. That method spends the saved Kasa
 * balance to set a flag, or loads the item's scene once the flag is set. Start must fill the key
 * names before Kilit paints each button as locked or owned. Labels follow the saved Dil value: 0
 * means Turkish and anything else means English.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;



public class MagazaScripti : MonoBehaviour {

	/// <summary>
	/// Butonlar, butonAdi and butonlarSpirte are parallel arrays indexed by butonNo, so all three
	/// need ten entries in the same order.
	/// </summary>
	public Button[] Butonlar=new Button[10];
	string[] butonAdi=new string[10];	
	public GameObject MagazaObje;
	public Sprite[] butonlarSpirte = new Sprite[10];
	public GameObject PanelBildirim;
	public Sprite KilitSprite;
	public Sprite YesilDialogSprite;
	public Sprite KirmiziDialogSprite;
	/// <summary>
	/// Fiyat and butonNo are set by a button handler just before FiyatSorguKilitAc reads them, and
	/// they hold only the last press.
	/// </summary>
	private int Fiyat;
	private int Kasa;
	private int butonNo;
	public Animator PanelAnimasyon;
	public AudioSource Click;
	public AudioSource KilitAcSes;

		void Start () {
		
		butonAdi [0] = "Araba1";
		butonAdi [1] = "Araba2";
		butonAdi [2] = "Araba3";
		butonAdi [3] = "Araba4";
		butonAdi [4] = "Araba5";
		butonAdi [5] = "Ev1";
		butonAdi [6] = "Ev2";
		butonAdi [7] = "Ev3";
		butonAdi [8] = "Ucak1";
		butonAdi [9] = "Ucak2";
		
		Kasa=PlayerPrefs.GetInt("Kasa");

		if (PlayerPrefs.GetInt("Dil") == 0)
		{
			TrVoid();
		}
		else
		
			EnVoid();
			// Only EnVoid is under the else, so Kilit runs for either language.
			Kilit();

				
	}

    void Update()
    {
        Cikis();
    } 

    void Cikis()
    {
        // Only a new press counts, so Escape still held from a reward scene stays in the store.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(0);
        }
    }

    public void Oduller(int Odul)
    {
        Click.Play();
        // Odul is used directly as a scene build index.
        Application.LoadLevel(Odul);
    }
    
    public void GeriButon()
    {
        Click.Play();
        Application.LoadLevel(0);
    }

	void TrVoid()
	{

		MagazaObje.GetComponentInChildren<Text> ().text = "M A Ğ A Z A";

	}
	void EnVoid()
	{
		MagazaObje.GetComponentInChildren<Text> ().text = "S T O R E";		
	}


    /// <summary>
    /// Each handler differs only in price and index, and butonNo must match the position of this
    /// item's key in butonAdi.
    /// </summary>
    public void ButonAraba1()
    {
        Click.Play();
        Fiyat = 750000;
        butonNo = 0;
        FiyatSorguKilitAc();
    }

    public void ButonAraba2()
	{
        Click.Play();
        Fiyat = 800000;
		butonNo=1;
        FiyatSorguKilitAc();                  

    }

	public void ButonAraba3()
	{
        Click.Play();
        Fiyat = 800000;
		butonNo=2;
        FiyatSorguKilitAc();                 

    }

	public void ButonAraba4()
	{
        Click.Play();
        Fiyat = 700000;
		butonNo=3;
        FiyatSorguKilitAc();                 

    }

	public void ButonAraba5() 
	{
        Click.Play();
        Fiyat=2000000;
		butonNo=4;
        FiyatSorguKilitAc();      
	}

	public void ButonEv1()
	{
        Click.Play();
        Fiyat=3000000;
		butonNo=5;
        FiyatSorguKilitAc();
               

    }

	public void ButonEv2()
	{
        Click.Play();
        Fiyat = 5000000;
		butonNo=6;
        FiyatSorguKilitAc();            

    }

	public void ButonEv3()
	{
        Click.Play();
        Fiyat = 7000000;
		butonNo=7;
        FiyatSorguKilitAc();                

    }

	public void ButonUcak1()
	{
        Click.Play();
        Fiyat = 10000000;
		butonNo=8;
        FiyatSorguKilitAc();        

    }

	public void BUtonUcak2()
	{
        Click.Play();
        Fiyat=10000000;
		butonNo=9;
        FiyatSorguKilitAc();

    }


	void FiyatSorguKilitAc()
	{
		// Re-reads the balance so that purchases made earlier in this scene are counted.
		Kasa=PlayerPrefs.GetInt("Kasa");
		// Buys only when the balance covers the price and the flag is still 0. For example, Kasa
		// 1,000,000 with Araba1 at 750,000 sets Araba1 to 1 and leaves 250,000.
		if(Kasa>=Fiyat&&PlayerPrefs.GetInt(butonAdi[butonNo])==0)
		{
            PlayerPrefs.SetInt (butonAdi[butonNo], 1);
			PlayerPrefs.SetInt ("Kasa",PlayerPrefs.GetInt("Kasa") - Fiyat);
			// Swaps the lock image for the item's own sprite and clears its label, matching what
			// Kilit shows for owned items on the next start.
			Butonlar [butonNo].image.sprite = butonlarSpirte [butonNo];
			Butonlar[butonNo].GetComponentInChildren<Text> ().text = string.Empty;
			
			Debug.Log (PlayerPrefs.GetInt("Kasa"));

			PanelAnimasyon.Play ("PanelBildirim 0");
			PanelBildirim.GetComponent<Image> ().sprite = YesilDialogSprite;
			PanelBildirim.GetComponentInChildren<Text> ().text = "Kilit Açıldı !";
            KilitAcSes.Play();

            
            // Overwrites the text set above with the text for the current language.
            if (PlayerPrefs.GetInt("Dil")==0)             
                PanelBildirim.GetComponentInChildren<Text>().text = "Kilit Açıldı !";
            else
               PanelBildirim.GetComponentInChildren<Text>().text = "The Object Unlocked !";



          
		   

		}

		else if (PlayerPrefs.GetInt(butonAdi [butonNo]) == 1) 
		{
			// Runs only when the purchase branch did not, so an owned item opens scene butonNo +
			// 3. Araba1 (0) opens 3 and Ucak2 (9) opens 12.
			Application.LoadLevel (butonNo + 3);

		}

		
		// Uses the Kasa read before the purchase but the flag read after it, so an item just
		// bought has flag 1 and skips the red panel.
		if (Kasa < Fiyat && PlayerPrefs.GetInt(butonAdi [butonNo]) == 0) 
		{
			
			PanelAnimasyon.Play ("PanelBildirim 0");
			PanelBildirim.GetComponent<Image> ().sprite = KirmiziDialogSprite;

			
			if (PlayerPrefs.GetInt("Dil")== 0)
				PanelBildirim.GetComponentInChildren<Text> ().text = "Yetersiz Bakiye !";
			else
				PanelBildirim.GetComponentInChildren<Text> ().text = "You Don't Have Enough Money !";
		}
		


	}
	
	void Kilit()
	{
		for (int a=0; a<butonAdi.Length; a++)
		{
			// Flags other than 0 or 1 leave the button as it was designed in the scene.
			switch(PlayerPrefs.GetInt(butonAdi[a]))
			{
			case 0:
				Butonlar[a].image.sprite=KilitSprite;
					break;
			case 1:
				Butonlar[a].GetComponentInChildren<Text>().text = string.Empty;
				break;
			}
		}
	}



}

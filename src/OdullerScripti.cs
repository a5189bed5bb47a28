using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class OdullerScripti : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Cikis();
	}

    /// <summary>
    /// Escape and the back button both return to scene 2, the store.
    /// </summary>
    void Cikis()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(2);
        }
    }

    public void GeriButon()
    {
        Application.LoadLevel(2);
    }
}

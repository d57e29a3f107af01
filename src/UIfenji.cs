/*
 * Each frame copies the saved last score and the three saved leaderboard entries from PlayerPrefs
 * into NGUI labels, so the screen tracks whatever other code last stored.
 */
using UnityEngine;

public class UIfenji : MonoBehaviour {
    public UILabel benshenjifen;
    public UILabel jifenshu;


    /// <summary>
    /// Labels for ranks one to three, filled in that order by showpanghang; all three must be
    /// assigned or Update throws every frame.
    /// </summary>
    public UILabel[] paihang = new UILabel[3];
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        heshijibenshen();
        showpanghang();
	}

    private void heshijibenshen()
    {
        // A stored "0" and any other stored text both end up on the label as the same characters.
        if (PlayerPrefs.GetString("zihouchengjie") == "0")
        {
            benshenjifen.text = 0.ToString();
        }
        else
        {
            benshenjifen.text = PlayerPrefs.GetString("zihouchengjie");
        }
        
    }



    public void showpanghang()
    {
        paihang[0].text = PlayerPrefs.GetString("paihangdiyi");
        paihang[1].text = PlayerPrefs.GetString("paihangdier");
        paihang[2].text = PlayerPrefs.GetString("paihangdisan");
    }


}

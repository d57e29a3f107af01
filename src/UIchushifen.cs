/*
 * Seeds default save data when the first-place leaderboard score is empty, as on a first run since
 * PlayerPrefs returns an empty string for a missing key: all three scores become "0", only the
 * first car is unlocked, and the distance count is zeroed.
 */
using UnityEngine;

public class UIchushifen : MonoBehaviour {
    public AudioSource changjingyin;


    //初始化分数
	// Use this for initialization
	void Start () {

        if (PlayerPrefs.GetString("paihangdiyi") == string.Empty)
        {
            PlayerPrefs.SetString("paihangdiyi", "0");
            PlayerPrefs.SetString("paihangdier", "0");
            PlayerPrefs.SetString("paihangdisan", "0");
            
            PlayerPrefs.SetInt("chejiesuo1", 1);
            PlayerPrefs.SetInt("chejiesuo2", 0);
            PlayerPrefs.SetInt("chejiesuo3", 0);
            PlayerPrefs.SetInt("julishu", 0);

           
        }

       
        

	}
	
	
}

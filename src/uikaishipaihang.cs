using UnityEngine;

public class uikaishipaihang : MonoBehaviour {

    /// <summary>
    /// Exactly four labels are read: indices 0 to 2 get the top three entries, 3 the player's own
    /// entry.
    /// </summary>
    public UILabel[] showpaihang = new UILabel[4];

    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // PlayerPrefs.GetString returns an empty string for a missing key, so unsaved entries show
        // blank labels.
        showpaihang[0].text = PlayerPrefs.GetString("paihangdiyi");
        showpaihang[1].text = PlayerPrefs.GetString("paihangdier");
        showpaihang[2].text = PlayerPrefs.GetString("paihangdisan");
        showpaihang[3].text = PlayerPrefs.GetString("zishen");
	}
}

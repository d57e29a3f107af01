/*
 * On Start, reads the stored string "xunhaoche"; for "0", "1" or "2" it stores 1, 2 or 3 under
 * "xueliang" and activates only the matching xuanche entry. Any other value changes nothing.
 */
using UnityEngine;

public class xuancheshuxing : MonoBehaviour {

	public GameObject[] xuanche = new GameObject[3];
	
	void Start () {
		if(PlayerPrefs.GetString("xunhaoche") == "0")//巡航车
		{
			PlayerPrefs.SetInt("xueliang" , 1);
			xuanche[0].SetActiveRecursively(true);
			xuanche[1].SetActiveRecursively(false);
			xuanche[2].SetActiveRecursively(false);
		}
		else if(PlayerPrefs.GetString("xunhaoche") == "1")//战斗车
		{
			PlayerPrefs.SetInt("xueliang" , 2);
			xuanche[0].SetActiveRecursively(false);
			xuanche[1].SetActiveRecursively(true);
			xuanche[2].SetActiveRecursively(false);
		}
		else if(PlayerPrefs.GetString("xunhaoche") == "2")//坦克车
		{
			PlayerPrefs.SetInt("xueliang" , 3);
			xuanche[0].SetActiveRecursively(false);
			xuanche[1].SetActiveRecursively(false);
			xuanche[2].SetActiveRecursively(true);
		}
	
	}
}

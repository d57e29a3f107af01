/*
 * Each frame shows the player's remaining life as three bar objects, read from the static
 * playerPZ.shengmingzhi; bars turn off from index 0 upward as life drops, so at 1 only the last
 * bar stays on.
 */
using UnityEngine;

public class UIxueliang : MonoBehaviour {

    public UILabel uiLabelXL;

    public GameObject[] xueliangtiao = new GameObject[3];
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Values outside 0 to 3 match no branch and leave the bars as last set.
        if (playerPZ.shengmingzhi == 3)
        {
            for (int i = 0; i < 3; i++)
            {
                xueliangtiao[i].active = true;
            }
          
        }

        else if (playerPZ.shengmingzhi == 2)
        {
            xueliangtiao[0].active = false;
            xueliangtiao[1].active = true;
            xueliangtiao[2].active = true;
     
        }

        	    else if (playerPZ.shengmingzhi == 1)
        {
            xueliangtiao[0].active = false;
            xueliangtiao[1].active = false;
            xueliangtiao[2].active = true;
     
        }

        	    else if (playerPZ.shengmingzhi == 0)
        {
            xueliangtiao[0].active = false;
            xueliangtiao[1].active = false;
            xueliangtiao[2].active = false;
    
        }

	}
}

/*
 * Each frame mirrors a charge level, read from playerPZ.PlayerPZ.xulizhi, onto five bar objects:
 * for a level n from 0 to 5 the first n bars are on and the rest are off. Start stores this
 * instance in the static uixuli field.
 */
using UnityEngine;

public class UIxuli : MonoBehaviour {
    public static UIxuli uixuli;
    public GameObject[] xulixianshitiao = new GameObject[5];
  
	// Use this for initialization
	void Start () 
    {
        uixuli = this;
  
	}
	
	// Update is called once per frame
	void Update () 
    {
        xulizhiPD();

       

	}

    private void xulizhiPD()
    {
        // Each branch sets all five bars, so the display depends only on the current value; at 3,
        // for example, bars 0 to 2 are on and bars 3 and 4 are off. A value outside 0 to 5 matches
        // no branch and leaves the bars unchanged.
        if(playerPZ.PlayerPZ.xulizhi == 0)
        {
            for(int i=0;i<5;i++)
            {
                xulixianshitiao[i].active = false;
            }
        }

        else if (playerPZ.PlayerPZ.xulizhi == 1)
        {
            for (int i = 1; i < 5;i++)
            {
                xulixianshitiao[i].active = false;
            
            }
            xulixianshitiao[0].active = true;
        }
        else if (playerPZ.PlayerPZ.xulizhi == 2)
        {
            for (int i = 2; i < 5; i++)
            {
                xulixianshitiao[i].active = false;

            }
            for (int i = 0; i < 2; i++)
            {
                xulixianshitiao[i].active = true;

            }
        }
        else if (playerPZ.PlayerPZ.xulizhi == 3)
        {
            for (int i = 3; i < 5; i++)
            {
                xulixianshitiao[i].active = false;

            }
            for (int i = 0; i < 3; i++)
            {
                xulixianshitiao[i].active = true;

            }
        }
        else if (playerPZ.PlayerPZ.xulizhi == 4)
        {
            
                xulixianshitiao[4].active = false;
            
            
                for (int i = 0; i < 4; i++)
                {
                    xulixianshitiao[i].active = true;

                }
            
        }

        else if (playerPZ.PlayerPZ.xulizhi == 5)
        {
            for (int i = 0; i < 5; i++)
            {
                xulixianshitiao[i].active = true;

            }
        }
     
     
    
    }
}

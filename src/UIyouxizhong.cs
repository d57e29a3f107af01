/*
 * In-game pause and leaderboard panels. zantingbool drives timeScale every frame. zanting pauses
 * only when playerPZ allows it through zantingban and turns off player control; jixuyouxi reverses
 * both. The leaderboard can open from the pause menu or from the UIcongzhi panel, and boopaihang
 * records which one, so paihangbangback returns there.
 */
using UnityEngine;

public class UIyouxizhong : MonoBehaviour 
{
    public bool zantingbool = false;
    public bool siwangbool = false;
    public GameObject zantingxuanze;
    public GameObject paihangbang;
    /// <summary>
    /// 0 means no leaderboard is open, 1 means it came from the pause menu, and 2 means it came
    /// from the UIcongzhi panel.
    /// </summary>
    private int boopaihang = 0;
	// Use this for initialization
	void Start ()
    {
        paihangbang.SetActiveRecursively(false);
        zantingxuanze.SetActiveRecursively(false);
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (zantingbool == true)
        {
            // Update keeps running at timeScale 0, so this check is what resumes time once
            // zantingbool is cleared.
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
	}

    private void zanting()
    {
        if (playerPZ.PlayerPZ.zantingban == true)
        {
            zantingbool = true;
            zantingxuanze.SetActiveRecursively(true);
            playerkongzhiqi.Playerkongzhiqi.kongzhiban = false;
        }
    }

    private void jixuyouxi()
    {
        zantingbool = false;
        zantingxuanze.SetActiveRecursively(false);
        playerkongzhiqi.Playerkongzhiqi.kongzhiban = true;
    }

    private void chongxinkaishi()
    {
        playerPZ.PlayerPZ.chongzhir();
    }

    private void chongxinzhongpaihang()
    {
        boopaihang = 2;
        playerPZ.PlayerPZ.UIcongzhi.SetActiveRecursively(false);
        paihangbang.SetActiveRecursively(true);
        // Clearing zantingban while the leaderboard is open stops zanting from pausing;
        // paihangbangback sets it again.
        playerPZ.PlayerPZ.zantingban = false;
    }
    private void paihangbangback()
    {
        // When boopaihang is 0, neither branch runs and the call does nothing.
        if (boopaihang == 2)
        {
            playerPZ.PlayerPZ.zantingban = true;
            paihangbang.SetActiveRecursively(false);
            playerPZ.PlayerPZ.UIcongzhi.SetActiveRecursively(true);
            boopaihang = 0;
        }
        else if (boopaihang == 1)
        {
            zantingxuanze.SetActiveRecursively(true);
            paihangbang.SetActiveRecursively(false);
            boopaihang = 0;
            playerPZ.PlayerPZ.zantingban = true;
        }

    }
    private void zantingzhongpaihang()
    {
        playerPZ.PlayerPZ.zantingban = false;
        boopaihang = 1;
        zantingxuanze.SetActiveRecursively(false);
        paihangbang.SetActiveRecursively(true);

    }

    private void fanhuiche()
    {
        Application.LoadLevel("xuanzeScene");
    }
}

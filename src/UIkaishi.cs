/*
 * Start menu handlers: one loads the selection scene and one quits. Update sets timeScale back to
 * 1 every frame, so a pause made in the game does not carry into this menu.
 */
using UnityEngine;

public class UIkaishi : MonoBehaviour 
{
    private void kaishiPlay()
    {
        Application.LoadLevel("xuanzeScene");
    }

    private void kaishiExit()
    {
        Application.Quit();
    }

    private void kaishiScores()
    {

    }

    void Update()
    {
        Time.timeScale = 1;
    }
}

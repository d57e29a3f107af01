/*
 * Selection screen handlers. Clearing the static Move.kaidaiding before loading scene1 makes Move
 * run its start countdown again.
 */
using UnityEngine;

public partial class UIxuanze : MonoBehaviour 
{
    private void xuanzeplay()
    {
        Move.kaidaiding = false;
        Application.LoadLevel("scene1");
        
    }

    private void xuanzeback()
    {
        Application.LoadLevel("Start");
    }
}

using UnityEngine;

public class UIConfirmExit : MonoBehaviour
{
	/// <summary>
	/// Unity creates MonoBehaviours itself, so this constructor runs outside normal scene setup.
	/// </summary>
	public UIConfirmExit()
	{

	}

	void OnBack()
	{
		
	}
}

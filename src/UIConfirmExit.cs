/*
 * A MonoBehaviour component with no fields and one parameterless OnBack method.
 */
using UnityEngine;

public class UIConfirmExit : MonoBehaviour
{
	void OnBack()
	{
		
	}
}

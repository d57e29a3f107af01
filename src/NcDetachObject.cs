/*
 * Attaches to a parent object, keeps a linked object, and forwards effect speed changes to that
 * linked object.
 */
using UnityEngine;

public class NcDetachObject : NcEffectBehaviour
{
	// variables

	public GameObject	m_LinkGameObject;

	// Operation

	static public void Create( GameObject parentObj, GameObject linkObject )
	{
		NcDetachObject detachObject = parentObj.AddComponent<NcDetachObject>();
		detachObject.m_LinkGameObject = linkObject;
	}

	public override void OnUpdateEffectSpeed( float fSpeedRate, bool bRuntime )
	{
		// Speed changes that are not at runtime are ignored.
		if ( bRuntime )
			AdjustSpeedRuntime( m_LinkGameObject, fSpeedRate );
	}

} // end of class NcDetachObject

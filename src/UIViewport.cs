using UnityEngine;

/// <summary>
/// Attaching this script to a camera will automatically make it adjust its viewport rectangle and size
/// to always match the specified top-left and bottom-right screen coordinates.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1;
	
	Camera mCam;

	/// <summary>
	/// sourceCamera falls back to the main camera only when nothing is assigned in the inspector.
	/// </summary>
	void Start() { mCam = camera; if (sourceCamera == null) sourceCamera = Camera.main; }

	/// <summary>
	/// Adjust the viewport rectangle every frame.
	/// </summary>

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 topLeftScreen = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 bottomRightScreen = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y starts at the bottom, so the bottom-right marker gives the rect's y and the
			// height is top minus bottom.
			Rect rect = new Rect(
				topLeftScreen.x / Screen.width,
				bottomRightScreen.y / Screen.height,
				(bottomRightScreen.x - topLeftScreen.x) / Screen.width,
				(topLeftScreen.y - bottomRightScreen.y) / Screen.height);

			// Scaling by the rect height keeps the world-to-pixel scale of a full-height view;
			// fullSize 1 at half height gives 0.5.
			float size = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}

// Stand-in for NGUI's UICamera: the UI's camera, and a tap that reaches an active object whose
// collider is enabled with OnPress(true), OnPress(false) and OnClick.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static Camera mainCamera;

	void Awake()
	{
		if(mainCamera == null) mainCamera = camera;
	}

	public static bool Tap(GameObject go)
	{
		BoxCollider collider = go.GetComponent<BoxCollider>();
		if(!go.active || collider == null || !collider.enabled) return false;
		go.SendMessage("OnPress", true);
		go.SendMessage("OnPress", false);
		go.SendMessage("OnClick");
		return true;
	}
}

/*
 * Hides the tool list object when asked.
 */
using UnityEngine;

public class ToolArrow : MonoBehaviour {

	public GameObject toolList;

	public void HideToolAuto()
	{
		toolList.active = false;
	}
}

/*
 * A tool's box collider serves as its on/off state. A click selects the tool by its index in
 * SelectTool's list, which is -1 if it is not in the list.
 */
using UnityEngine;

public class ToolItem : MonoBehaviour {

	public bool IsEnabled
	{
		get { return GetComponent<BoxCollider>().enabled; }
	}

	public void SetToolState(bool state)
	{
		GetComponent<BoxCollider>().enabled = state;
	}

	void OnClick()
	{
		SelectTool.Instance.ToolIndex = SelectTool.Instance.generateList.IndexOf(this);
	}
}

/*
 * Opens each panel type at most once by instantiating the resource of the same name under this
 * object. It stores the panel's type on it so the panel can close itself. Closing removes and
 * destroys the panel, and PanelNum counts the panels that are open.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIManager : MonoBehaviour {

	public enum UIPanelType {
		Setting,
		Credits,
		Shop,
		Sale,
		SBWarning
	}

	public static UIManager Instance;
	private Dictionary<UIPanelType, GameObject> panels = new Dictionary<UIPanelType, GameObject>();

	public int PanelNum
	{
		get { return panels.Count; }
	}

	void Awake()
	{
		Instance = this;
	}

	public void EnableUIPanel(UIPanelType type)
	{
		if (panels.ContainsKey(type)) return;
		GameObject panel = Instantiate(Resources.Load(type.ToString())) as GameObject;
		panel.transform.parent = transform;
		panel.GetComponent<UIPanelFunc>().curPanelType = type;
		panels[type] = panel;
	}

	public void DisableUIPanel(UIPanelType type)
	{
		// Closing a type that is not open throws KeyNotFoundException.
		GameObject panel = panels[type];
		panels.Remove(type);
		Destroy(panel);
	}
}

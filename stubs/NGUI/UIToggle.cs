// Stand-in for NGUI's UIToggle: a click flips it, a changed value runs the onChange list.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	public List<System.Action> onChange = new List<System.Action>();
	private bool mValue;

	public bool value
	{
		get { return mValue; }
		set
		{
			if(mValue == value) return;
			mValue = value;
			foreach(System.Action call in onChange) call();
		}
	}

	void OnClick()
	{
		value = !value;
	}
}

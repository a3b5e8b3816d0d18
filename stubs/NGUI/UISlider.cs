// Stand-in for NGUI's UISlider: a changed value runs the onChange list.
using System.Collections.Generic;
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public List<System.Action> onChange = new List<System.Action>();
	private float mValue = 1;

	public float value
	{
		get { return mValue; }
		set
		{
			if(mValue == value) return;
			mValue = value;
			foreach(System.Action call in onChange) call();
		}
	}
}

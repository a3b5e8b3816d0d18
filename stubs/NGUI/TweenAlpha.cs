// Stand-in for NGUI's TweenAlpha: fades the widget on its object.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1;
	public float to = 1;

	protected override void OnUpdate(float factor)
	{
		GetComponent<UIWidget>().color.a = Mathf.Lerp(from, to, factor);
	}
}

// Stand-in for NGUI's UITweener: while enabled it moves its factor over duration, forward or in
// reverse; Once stops at the end, Loop starts again.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style
	{
		Once,
		Loop
	}

	public float duration = 1;
	public Style style;
	public System.Action onFinished;
	private float factor;
	private int direction = 1;

	public UITweener()
	{
		enabled = false;
	}

	public void PlayForward()
	{
		direction = 1;
		enabled = true;
	}

	public void PlayReverse()
	{
		direction = -1;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		factor = direction < 0 ? 1 : 0;
		OnUpdate(factor);
	}

	void Update()
	{
		factor += direction * Time.deltaTime / duration;
		if(style == Style.Loop && factor > 1) factor -= 1;
		bool finished = style == Style.Once && (factor >= 1 || factor <= 0);
		factor = Mathf.Clamp01(factor);
		OnUpdate(factor);
		if(finished)
		{
			enabled = false;
			if(onFinished != null) onFinished();
		}
	}

	protected abstract void OnUpdate(float factor);
}

/*
 * Turns the release of a press into a click: it plays the button sound if Init asked for it, then
 * calls OnClick if one is set.
 */
using UnityEngine;

public class ButtonBase : MonoBehaviour {

	public delegate void OnClickDelegate(ButtonBase btnBase);
	public OnClickDelegate OnClick;
	private bool playSound;

	public void Init(bool opensPanel, bool playSound, bool clickable)
	{
		this.playSound = playSound;
	}

	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			return;
		}
		if(playSound)
		{
			AudioManager.Instance.PlaySound(AudioManager.AudioType.S_Button);
		}
		if(OnClick != null)
		{
			OnClick(this);
		}
	}
}

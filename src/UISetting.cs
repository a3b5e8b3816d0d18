/*
 * Settings panel. PanelStart loads music and sound volume and the notification flag into the
 * widgets; the change handlers write them back to AudioManager and DataManager.
 */
using UnityEngine;

public class UISetting : UIPanelFunc
{
	public GameObject creditsBtn;
	public GameObject crossBtn;
	public GameObject soundThumb;
	public UISprite musicMuse;
	public UISprite soundMuse;
	public UISlider musicSlider;
	public UISlider soundSlider;
	public UIToggle notificationToggle;

	protected override void PanelStart ()
	{
		InitAllButton();
		StartTweenScale(0.2f, null);
		musicSlider.value = AudioManager.Instance.MusicVolum;
		soundSlider.value = AudioManager.Instance.SoundVolum;
		notificationToggle.value = DataManager.Instance.Notification;
	}
	
	protected override void InitAllButton ()
	{
		ButtonBase btnBase = InitSingleButton(crossBtn);
		btnBase.OnClick = OnCrossBtnClick;
		btnBase.Init(false, true, true);
		btnBase = InitSingleButton(creditsBtn);
		btnBase.OnClick = OnCreditsBtnClick;
		btnBase.Init(true, true, true);

		btnBase = InitSingleButton(soundThumb);
		// The slider thumb gets button setup but no click handler.
		btnBase.Init(false, true, true);
	}
	
	private void OnCreditsBtnClick(ButtonBase btnBase)
	{
		UIManager.Instance.EnableUIPanel(UIManager.UIPanelType.Credits);
	}
	
	private void OnCrossBtnClick(ButtonBase btnBase)
	{
		UIManager.Instance.DisableUIPanel(curPanelType);
	}
	
	public void OnMusicSliderValChange()
	{
		// Values under 0.1 snap to zero and show the mute icon; e.g. 0.05 becomes 0 and mutes,
		// while 0.1 keeps sound on.
		if(musicSlider.value < 0.1f)
		{
			musicSlider.value = 0;
			musicMuse.enabled = true;
		}
		else
		{
			musicMuse.enabled = false;
		}
		AudioManager.Instance.MusicVolum = musicSlider.value;
	}

	public void OnNotificationChange()
	{
		// The button sound plays only when the toggle really changes the stored value.
		if(DataManager.Instance.Notification != notificationToggle.value)
		{
			AudioManager.Instance.PlaySound(AudioManager.AudioType.S_Button);
		}
		DataManager.Instance.Notification = notificationToggle.value;
	}
	
	public void OnSoundSliderValChange()
	{
		if(soundSlider.value < 0.1f)
		{
			soundSlider.value = 0;
			soundMuse.enabled = true;
		}
		else
		{
			soundMuse.enabled = false;
		}
		AudioManager.Instance.SoundVolum = soundSlider.value;
	}
}

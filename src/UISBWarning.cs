/*
 * Confirmation prompt shown during surgery advice. Yes turns advice off, logs it and closes the
 * prompt. No may undo the last cut, then clears the stored undo data, turns advice back on,
 * cancels the current tool and closes.
 */
using UnityEngine;

public class UISBWarning : UIPanelFunc {

	private GameObject yesBtn;
	private GameObject noBtn;

	protected override void PanelStart ()
	{
		Transform back = transform.GetChild (0);
		yesBtn = back.Find("YesBtn").gameObject;
		noBtn = back.Find("NoBtn").gameObject;
		InitAllButton();
	}
	
	protected override void InitAllButton ()
	{
		ButtonBase btnBase = InitSingleButton(yesBtn);
		btnBase.OnClick = OnYesBtnClick;
		btnBase.Init(false, true, true);
		btnBase = InitSingleButton(noBtn);
		btnBase.OnClick = OnNoBtnClick;
		btnBase.Init(false, true, true);
	}
	
	private void OnYesBtnClick(ButtonBase btnBase)
	{
		UIPlaying.Instance.needAdvice = false;
		Platform.Flurry_AbandonAdvice(DataManager.Instance.curLevelIndex);
		OnEscapeKeyBtnClick();
	}
	
	private void OnNoBtnClick(ButtonBase btnBase)
	{
		// Undo applies only when a wound is stored and adviceIndex is 2: health and bleeding
		// return, the knife count drops by one and the wound object is destroyed.
		if(DataManager.Instance.undoWound != null && UIPlaying.Instance.adviceIndex == 2)
		{
			UIPlaying.Instance.CurHalth += DataManager.Instance.undoHealth;
			UIPlaying.Instance.LoseHealthVal -= DataManager.Instance.undoBleeding;
			DataManager.Instance.knifeTimes--;
			Destroy(DataManager.Instance.undoWound);
		}
		DataManager.Instance.undoHealth = 0;
		DataManager.Instance.undoBleeding = 0;
		DataManager.Instance.undoWound = null;
		UIPlaying.Instance.needAdvice = true;
		UIPlaying.Instance.OnToolCancelBtnClick(btnBase);
		OnEscapeKeyBtnClick();
	}
}

/*
 * Limited-time sale panel. PanelStart wires the buy and close buttons, logs the offer, hides the
 * feature view and calls SetSaleTime every second. SetSaleTime refreshes the shown tool when
 * DataManager's curSaleIndex changes and rewrites the countdown; OnDestroy shows the feature view
 * again once no panel is left.
 */
using UnityEngine;
using System.Collections;

public class UISale : UIPanelFunc {

	public UISprite toolSprite;
	public GameObject buyBtn;
	public GameObject crossBtn;
	public UILabel toolNameLabel;
	public UILabel saleTimeLabel;
	private int oldSaleIndex;
	
	protected override void PanelStart ()
	{
		InitAllButton();
		StartCoroutine(PlayToolSpriteTween());
		Platform.Flurry_LTOShow(4 - DataManager.Instance.curSaleIndex);
		// -1 never matches a real sale index, so the first SetSaleTime call fills in the tool.
		oldSaleIndex = -1;
		Platform.HideFeatureView();
		InvokeRepeating("SetSaleTime", 0, 1);
	}
	
	protected override void InitAllButton ()
	{
		ButtonBase btnBase = InitSingleButton(buyBtn);
		btnBase.OnClick = OnBuyBtnClick;
		btnBase.Init(false, true, true);
		btnBase = InitSingleButton(crossBtn);
		btnBase.OnClick = OnCrossBtnClick;
		btnBase.Init(false, true, true);
	}

	IEnumerator PlayToolSpriteTween()
	{
		yield return new WaitForSeconds(0.2f);
		toolSprite.animation.Play("SaleBtnAni");
	}

	private void OnBuyBtnClick(ButtonBase btnBase)
	{
		Platform.Flurry_LTOBuy(4 - DataManager.Instance.curSaleIndex);
		Platform.Billing(13 - oldSaleIndex);
	}

	private void OnCrossBtnClick(ButtonBase btnBase)
	{
		UIManager.Instance.DisableUIPanel(UIManager.UIPanelType.Sale);
	}

	private void SetCurSaleTool()
	{
		// Clamping to 0..4 keeps 4 - oldSaleIndex inside 0..4 for the name and description arrays.
		oldSaleIndex = Mathf.Clamp(oldSaleIndex, 0, 4);
		toolNameLabel.text = Platform.saleToolDes[4-oldSaleIndex];
		toolSprite.spriteName = Platform.saleToolName[4-oldSaleIndex];
		toolSprite.animation.Play("SaleBtnAni");
	}

	private void SetSaleTime()
	{
		if(oldSaleIndex != DataManager.Instance.curSaleIndex)
		{
			oldSaleIndex = DataManager.Instance.curSaleIndex;
			SetCurSaleTool();
		}
		// Formats seconds as HH:MM:SS; e.g. 3725 left gives 01:02:05.
		int tempTime = DataManager.Instance.leftSaleTime % 172800;
		int tempHour = tempTime/3600;
		int tempMin = (tempTime%3600)/60;
		int tempSec = tempTime%60;
		saleTimeLabel.text = tempHour.ToString("00") + ":" + tempMin.ToString("00") + ":" + tempSec.ToString("00");
	}

	private void OnDestroy()
	{
		if(UIManager.Instance.PanelNum == 0)
		{
			Platform.ShowFeatureView();
		}
	}
}

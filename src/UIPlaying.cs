/*
 * The in-play panel. Health drains by LoseHealthVal per second while CanToolUsed is true, and
 * PauseTimer and StartTimer turn the drain off and on. Start wires the camera button to
 * OperationCamMov and starts the tutorial. Update shows a tutorial advice each time UISBTutorial
 * raises canShowTwoFinger.
 */
using UnityEngine;

public class UIPlaying : UIPanelFunc {

	public static UIPlaying Instance;
	public bool needAdvice = true;
	public int adviceIndex;
	public float CurHalth = 100;
	public float LoseHealthVal = 1;
	public bool CanToolUsed = true;
	public UISprite backButton;
	public GameObject redArea;
	public GameObject caseResArea;
	public UIScrollView scrollView;
	public ToolArrow arrowScript;
	public GameObject camMovBtn;
	public GameObject profile;

	protected override void PanelAwake ()
	{
		Instance = this;
	}

	protected override void PanelStart ()
	{
		InitAllButton();
		UISBTutorial.Instance.Init();
		UISBTutorial.Instance.ShowAdvice();
	}

	protected override void InitAllButton ()
	{
		ButtonBase btnBase = InitSingleButton(camMovBtn);
		btnBase.OnClick = OnCamMovBtnClick;
		btnBase.Init(false, true, true);
	}

	void Update()
	{
		if(CanToolUsed)
		{
			// With the defaults of 100 and 1, one 1/32 s frame leaves 99.96875.
			CurHalth -= LoseHealthVal * Time.deltaTime;
		}
		if(UISBTutorial.Instance.canShowTwoFinger)
		{
			// The flag is cleared first, so each raise shows only one advice.
			UISBTutorial.Instance.canShowTwoFinger = false;
			UISBTutorial.Instance.ShowAdvice();
		}
	}

	public void PauseTimer()
	{
		CanToolUsed = false;
	}

	public void StartTimer()
	{
		CanToolUsed = true;
	}

	public void OnToolCancelBtnClick(ButtonBase btnBase)
	{
		SelectTool.Instance.ToolIndex = -1;
	}

	public void OnCaseBtnClick(ButtonBase btnBase)
	{
		profile.active = true;
	}

	public void OnProfileCrossBtnClick(ButtonBase btnBase)
	{
		profile.active = false;
	}

	public void OnCamMovBtnClick(ButtonBase btnBase)
	{
		OperationCamMov.Instance.OnCamMovBtnClick();
	}
}

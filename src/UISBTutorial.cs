/*
 * Drives the nurse advice overlay that walks the player through a surgery level. Init caches the
 * child widgets, wires the buttons and picks the advice lines and tool-step map from DataManager's
 * curLevelIndex; it must run before any Show or Hide call. ShowAdvice slides the nurse and label
 * in, pauses the timer, sets up that step's cue (red area, one enabled button or a highlighted
 * tool) and advances curIndex. HideAdvice slides them out, restores the tools and resumes the
 * timer, then may chain the next line through ShowNextAdvice and NeedShowNext. Update follows
 * touches to dismiss advice and keeps the click finger on the first wound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UISBTutorial : UIPanelFunc {

	private GameObject backBtn;
	public GameObject clickFinger;
	private UISprite nurse;
	private TweenPosition nurseTweenPos;
	private TweenPosition labelTweenPos;
	private UILabel label;
	/// <summary>
	/// Advice lines for the current level, chosen in Init; left empty for other level indices, so
	/// ShowAdvice then returns at once.
	/// </summary>
	private string[] curLabelList;
	private UISprite labelBack;
	private TweenAlpha redAreaTweenAlpha;
	/// <summary>
	/// Index of the next line to show; ShowAdvice increments it after each line it shows, so
	/// between advices it is one past the visible line.
	/// </summary>
	public int curIndex;
	/// <summary>
	/// Set false by HideAdvice and true one tween duration after ShowAdvice, so OnBtnClick ignores
	/// taps while the panel is sliding in.
	/// </summary>
	private bool btnActive;
	private GameObject finger;
	public GameObject shopBtn;
	/// <summary>
	/// Length of the nurse and label slides; SetBackBtn and ShowNextAdvice wait the same time so
	/// they act only after a slide ends.
	/// </summary>
	private float duration = 0.3f;
	public bool isShown;
	public static UISBTutorial Instance;
	private enum ButtonType {
		Cam,
		Case,
		Cancel,
		ProfileCross
	}
	public bool canShowTwoFinger;
	private GameObject camBtn;
	private GameObject caseBtn;
	private GameObject cancelBtn;
	private GameObject profileCrossBtn;
	private BoxCollider camBoxCollider;
	private BoxCollider caseBoxCollider;
	private BoxCollider cancelBoxCollider;
	private BoxCollider profileBoxClollider;
	private GameObject oneFinger;
	public UISprite backSprite;
	/// <summary>
	/// Maps a tool-highlight step to an index in SelectTool's generateList; only levels 0 and 1
	/// assign it.
	/// </summary>
	private int[] toolStep;
	private bool showClick;

	public TweenPosition ringGesture;

	private bool showGesture;
	/// <summary>
	/// Level 0 map: step 0 highlights tool 1, step 4 highlights tool 9, and so on.
	/// </summary>
	private int[] toolStep1 = {
		1,
		2,
		3,
		4,
		9,
		8,
		7,
		0,
		5,
		6
	};

	private int[] toolStep2 = {
		0,
		1,
		2,
		3,
		2,
		9,
		4,
		6,
		4,
		5
	};

	private string[] tutorial1 = new string[]
	{
		"As a doctor, you must learn to read patient profile.",
		"The red part in the CT image shows the problematic organ of the patient.You can see this patient has a heart problem.",
		"The pathologist also gives a treatment advice listed here.It can help you confirm what kind of surgery you need to opearate.",
		"Now let's begin.",
		"As the patient has a heart problem, you had better enlarge the chest place for easily control.",
		"Never forget the first step, select the forceps to do disinfection.",
		"Select narcotic to make the patient narcosis to avoid painful.",
		"Important step is coming, pick up your scalpel.",
		"Open cut now, be quick!",
		"Tap thoracoscope to get into the patient's body.",
		"Good, you can see the problematic heart now. Pick up a hammar to break his ribs.",
		"The most important step, user laser to cut the heart down.",
		"Put down the laser machine and move the pieces left in the chest away.",
		"The vessels are bleeding terribly! Use styptic to stop bleeding.",
		"Choose a new heart and put it into the patient's chest.",
		"Good! You can get out of the patient's chest now.",
		"It's time to suture the wound and stop bleeding.",
		"Fine, the last step, dress the wound.",
		"If you think you have done all right, you can sign your signature to claim accomplishment."
	};

	private string[] tutorial2 = new string[]{
		"A good doctor need to work in any possible places to help patients.",
		"Do not forget read the patient profile first and check what happened.",
		"Never forget the first step, select the forceps to do disinfection.",
		"Select narcotic to make the patient narcosis to avoid painful.",
		"Important step is coming, pick up your scalpel.",
		"Open cut now, be quick!",
		"Tap thoracoscope to get into the patient's body.",
		"Pick up your scalpel.",
		"Use forceps with plate to remove the foreign bodies.",
		"Suture the wound now.",
		"Use styptic to stop bleeding.",
		"Good! You can get out of the patient's chest now.",
		"It's time to suture the wound and stop bleeding.",
		"Fine, the last step, dress the wound.",
		"If you think you have done all right, you can sign your signature to claim accomplishment."
	};

	private string[] tutorial3 = new string[] {
		"I hope you can do it well without too many advices.",
		"If you think you have done all right, you can sign your signature to claim accomplishment."
	};

	private string[] tutorial4 = new string[] {
		"This time, I hope you can select the right tool and cure the patient all by yourself."
	};
	
	private string[] tutorial5 = new string[] {
		"In the emergency mode, you have limited time to finish the surgery. Please be hurry!"
	};

	protected override void PanelAwake ()
	{
		if(Instance == null)
		{
			Instance = this;
		}
	}

	/// <summary>
	/// Per-tool enabled states captured by ResistToolState and written back by CancelToolHighLight.
	/// </summary>
	private List<bool> oldToolState = new List<bool>();
	private void OnCaseBtnClick(ButtonBase btnBase)
	{
		// Each forwarding handler passes the click to UIPlaying first, then closes the advice,
		// which may chain the next line.
		UIPlaying.Instance.OnCaseBtnClick(btnBase);
		HideAdvice();
	}
	
	private void OnMovBtnClick(ButtonBase btnBase)
	{
		UIPlaying.Instance.OnCamMovBtnClick(btnBase);
		HideAdvice();
	}

	private void OnCancelBtnClick(ButtonBase btnBase)
	{
		UIPlaying.Instance.OnToolCancelBtnClick(btnBase);
		HideAdvice();
	}

	private void OnProfileCrossBtnClick(ButtonBase btnBase)
	{
		UIPlaying.Instance.OnProfileCrossBtnClick(null);
		// Unlike the other handlers it leaves the advice open and only hides the red highlight.
		canShowTwoFinger = true;
		redAreaTweenAlpha.gameObject.active = false;
	}

	/// <summary>
	/// Turns off the colliders of all four guided buttons so none of them takes taps while advice
	/// is shown.
	/// </summary>
	private void DisableAllButtons()
	{
		camBoxCollider.enabled = false;
		caseBoxCollider.enabled = false;
		profileBoxClollider.enabled = false;
		cancelBoxCollider.enabled = false;
	}

	private void EnableBtn(ButtonType type)
	{
		// All colliders go off first, so exactly one guided button is clickable afterwards.
		DisableAllButtons();
		switch(type)
		{
		case ButtonType.Cam:
				camBoxCollider.enabled = true;
			break;
		case ButtonType.Case:
				caseBoxCollider.enabled = true;
			break;
		case ButtonType.Cancel:
				cancelBoxCollider.enabled = true;
			break;
		case ButtonType.ProfileCross:
				profileBoxClollider.enabled = true;
			break;
		}
	}

	private void OnShopBtnClick(ButtonBase btnBase)
	{
		UIPlaying.Instance.arrowScript.HideToolAuto();
		UIManager.Instance.EnableUIPanel (UIManager.UIPanelType.Shop);
		UIPlaying.Instance.OnProfileCrossBtnClick(btnBase);
		// Resets the shop prompt's dim back to near-transparent, slides the nurse out and
		// deactivates the whole panel.
		shopBtn.SetActiveRecursively(false);
		backSprite.color = new Color(0,0,0,0.01f);
		backBtn.active = false;
		nurseTweenPos.PlayReverse();
		labelTweenPos.PlayReverse();
		gameObject.SetActiveRecursively(false);
	}

	public void ShowClickFinger()
	{
		if(!UIPlaying.Instance.needAdvice)
		{
			return;
		}
		showClick = true;
		clickFinger.SetActiveRecursively(true);
	}

	/// <summary>
	/// Maps the first wound's world position through the main camera to screen space, then through
	/// the UI camera back to world and into this panel's local space. z is zeroed before the second
	/// conversion. With no wounds it leaves the finger where it is.
	/// </summary>
	private void _ShowClickFinger()
	{
		if(SelectTool.Instance.knifeWoundContainer.transform.childCount == 0)
		{
			return;
		}
		Vector3 wordPos = SelectTool.Instance.knifeWoundContainer.transform.GetChild(0).position;
		Vector3 clickFingerPos = Camera.mainCamera.WorldToScreenPoint(wordPos);
		clickFingerPos.z = 0;
		Vector3 tipWorldPos = UICamera.mainCamera.ScreenToWorldPoint(clickFingerPos);
		clickFinger.transform.localPosition = transform.InverseTransformPoint(tipWorldPos);
	}
	
	public void HideClickFinger()
	{
		showClick = false;
		clickFinger.SetActiveRecursively(false);
	}
	public void Init()
	{
		ringGesture.gameObject.SetActiveRecursively(false);
		clickFinger.SetActiveRecursively(false);
		backBtn = transform.Find("BackBtn").gameObject;
		nurse = transform.Find("Nurse").gameObject.GetComponent<UISprite>();
		labelBack = transform.Find("Sprite").gameObject.GetComponent<UISprite>();
		label = labelBack.transform.GetChild(0).GetComponent<UILabel>();
		nurseTweenPos = nurse.gameObject.GetComponent<TweenPosition>();
		labelTweenPos = labelBack.gameObject.GetComponent<TweenPosition>();
		redAreaTweenAlpha = transform.Find("RedArea").GetComponent<TweenAlpha> ();

		camBtn = transform.Find ("CamBtn").gameObject;
		ButtonBase btnBase = InitSingleButton(camBtn);
		btnBase.OnClick = OnMovBtnClick;
		btnBase.Init(false, true, true);
		camBoxCollider = camBtn.GetComponent<BoxCollider>();

		btnBase = InitSingleButton(shopBtn);
		btnBase.OnClick = OnShopBtnClick;
		btnBase.Init(false, true, true);
		shopBtn.SetActiveRecursively(false);

		caseBtn = transform.Find ("CaseBtn").gameObject;
		btnBase = InitSingleButton(caseBtn);
		btnBase.OnClick = OnCaseBtnClick;
		btnBase.Init(false, true, true);
		caseBoxCollider = caseBtn.GetComponent<BoxCollider>();

		cancelBtn = transform.Find ("CancelBtn").gameObject;
		btnBase = InitSingleButton(cancelBtn);
		btnBase.OnClick = OnCancelBtnClick;
		btnBase.Init(false, true, true);
		cancelBoxCollider = cancelBtn.GetComponent<BoxCollider>();

		profileCrossBtn = transform.Find ("ProfileCrossBtn").gameObject;
		btnBase = InitSingleButton(profileCrossBtn);
		btnBase.OnClick = OnProfileCrossBtnClick;
		btnBase.Init(false, true, true);
		profileBoxClollider = profileCrossBtn.GetComponent<BoxCollider>();

		finger = transform.Find ("Finger").gameObject;
		oneFinger = transform.Find ("OneFinger").gameObject;
		curIndex = 0;
		redAreaTweenAlpha.gameObject.active = false;
		backBtn.active = false;
		finger.SetActiveRecursively (false);
		oneFinger.active = false;
		btnBase = InitSingleButton(backBtn);
		btnBase.OnClick = OnBtnClick;
		btnBase.Init(false, true, true);
		// Empty default, so a level index outside 0 to 4 shows no advice.
		curLabelList = new string[] {};
		switch(DataManager.Instance.curLevelIndex)
		{
		case 0:
			curLabelList = tutorial1;
			toolStep = toolStep1;
			break;
		case 1:
			curLabelList = tutorial2;
			toolStep = toolStep2;
			break;
		case 2:
			curLabelList = tutorial3;
			break;
		case 3:
			curLabelList = tutorial5;
			break;
		case 4:
			curLabelList = tutorial4;
			break;
		}
	}

	public void ShowGesture(Vector3 pos)
	{
		finger.SetActiveRecursively(true);
		finger.transform.localPosition = pos;
		TweenPosition leftTweenPos = finger.transform.Find("Left").GetComponent<TweenPosition>();
		TweenPosition rightTweenPos = finger.transform.Find("Right").GetComponent<TweenPosition>();
		leftTweenPos.PlayForward();
		rightTweenPos.PlayForward();
	}

	private void OnBtnClick(ButtonBase btnBase)
	{
		if(!btnActive)
		{
			return;
		}
		if(finger.active)
		{
			finger.SetActiveRecursively(false);
			oneFinger.active = true;
			return;
		}
		else if(oneFinger.active)
		{
			oneFinger.active = false;
		}
		HideAdvice();
	}

	public void HideRingGesture()
	{
		ringGesture.gameObject.SetActiveRecursively (false);
	}

	/// <summary>
	/// Both screen points are turned into panel-local positions; the ring tween then loops from the
	/// first to the second once a second, restarted from its start.
	/// </summary>
	public void ShowRingGesture(Vector3 ringScreenPos, Vector3 tuopanScreenPos)
	{
		Vector3 ringOriginPos = UICamera.mainCamera.ScreenToWorldPoint(ringScreenPos);
		Vector3 tuopanOriginPos = UICamera.mainCamera.ScreenToWorldPoint(tuopanScreenPos);
		Vector3 ringBottomTweenTo = transform.InverseTransformPoint(ringOriginPos);
		Vector3 tuopanBottomTweenTo = transform.InverseTransformPoint(tuopanOriginPos);
		ringGesture.gameObject.SetActiveRecursively(true);
		ringGesture.from = ringBottomTweenTo;
		ringGesture.to = tuopanBottomTweenTo;
		ringGesture.duration = 1f;
		ringGesture.style = UITweener.Style.Loop;
		ringGesture.ResetToBeginning ();
	}

	public void ShowSBGesture()
	{
		// Prompt outside the numbered sequence: it uses a fixed text and a darker 0.5 alpha dim,
		// and leaves curIndex alone.
		shopBtn.SetActiveRecursively(true);
		DataManager.Instance.showSBGesture = true;
		if(UIPlaying.Instance != null)
		{
			UIPlaying.Instance.PauseTimer();
		}
		backSprite.color = new Color(0,0,0,0.5f);

		float height = 0;
		backBtn.active = true;
		label.text = "The patient's HP is low, you can purchase some adrenalins to save this patient's life!";
		// Background is 30 units taller than the text; e.g. a 60-high label gives a 90-high back
		// and the label at y = -45.
		labelBack.height = label.height + 30; 
		Vector3 labelPos = label.transform.localPosition;
		labelPos.y = -labelBack.height/2;
		label.transform.localPosition = labelPos;
		// The nurse starts one width to the left of its target and slides right by its own width;
		// the label rises from y = -400.
		Vector3 nurseTo = new Vector3(nurse.width/2 -240, nurse.height/2 + height - 400, 0);
		Vector3 labelTo = new Vector3(27, labelBack.height + height - 400, 0);
		Vector3 nurseFrom = new Vector3(-nurse.width/2 -240, nurse.height/2 + height - 400, 0);
		Vector3 labelFrom = new Vector3(27, -400, 0);
		nurseTweenPos.from = nurseFrom;
		nurseTweenPos.to = nurseTo;
		nurseTweenPos.duration = duration;
		labelTweenPos.from = labelFrom;
		labelTweenPos.to = labelTo;
		labelTweenPos.duration = duration;
		nurseTweenPos.PlayForward();
		labelTweenPos.PlayForward();
	}

	public void ShowAdvice(int height = 0, bool fromBottom = true, int index = 0, bool force = false)
	{
		// Buttons go off even when no line is left to show.
		DisableAllButtons();
		if(curIndex >= curLabelList.Length)
		{
			return;
		}
		// With advice off or on low-performance devices it returns without advancing curIndex.
		if(!UIPlaying.Instance.needAdvice || DataManager.Instance.IsLowPerformance)
		{
			backBtn.active = false;
			return;
		}
		backSprite.color = new Color(0,0,0,0.01f);
		isShown = true;
		if(force)
		{
			// force jumps straight to the given index; otherwise index is ignored.
			curIndex = index;
		}
		label.text = curLabelList[curIndex];
		if(UIPlaying.Instance != null)
		{
			UIPlaying.Instance.PauseTimer();
		}
		backBtn.active = true;
		labelBack.height = label.height + 30; 
		Vector3 labelPos = label.transform.localPosition;
		labelPos.y = -labelBack.height/2;
		label.transform.localPosition = labelPos;
		Vector3 nurseTo = new Vector3(nurse.width/2 -240, nurse.height/2 + height - 400, 0);
		Vector3 labelTo = new Vector3(27, labelBack.height + height - 400, 0);
		Vector3 nurseFrom = new Vector3(-nurse.width/2 -240, nurse.height/2 + height - 400, 0);
		Vector3 labelFrom = new Vector3(27, -400, 0);
		// Bubble slides in from the left at its final height instead of rising from the bottom.
		if(!fromBottom)
		{
			labelFrom = new Vector3(-labelBack.width/2 - 240, labelBack.height + height - 400, 0);
		}
		nurseTweenPos.from = nurseFrom;
		nurseTweenPos.to = nurseTo;
		nurseTweenPos.duration = duration;
		labelTweenPos.from = labelFrom;
		labelTweenPos.to = labelTo;
		labelTweenPos.duration = duration;
		nurseTweenPos.PlayForward();
		labelTweenPos.PlayForward();
		// Level 0 indices 5-8, 10-11, 13-14 and 16-17 map to tool steps 0-9 in order; e.g.
		// curIndex 6 gives step 1, toolStep1[1] = 2, so tool 2 is highlighted.
		if(DataManager.Instance.curLevelIndex == 0)
		{
			if(curIndex == 1)
			{
				ShowRedArea(Vector3.up*-76, 390, 370);
			}
			else if(curIndex == 2)
			{
				ShowRedArea(new Vector3(-56, -296, 0), 300, 74);
			}
			else if(curIndex == 3)
			{
				ShowRedArea(new Vector3(197, 264, 0), 50, 50);
				EnableBtn(ButtonType.ProfileCross);
			}
			else if(curIndex == 4)
			{
				ShowGesture(Vector3.zero);
				StartCoroutine(DelayShowGesture());
			}
			else if(curIndex == 9)
			{
				UIPlaying.Instance.redArea.active = true;
				EnableBtn(ButtonType.Cam);
			}
			else if(curIndex == 12)
			{
				ShowRedArea(new Vector3(-124, 280, 0), 50, 50);
				EnableBtn(ButtonType.Cancel);
			}
			else if(curIndex == 15)
			{
				UIPlaying.Instance.redArea.active = true;
				EnableBtn(ButtonType.Cam);
				// Stores 8 in UIPlaying's adviceIndex at this step.
				UIPlaying.Instance.adviceIndex = 8;
			}
			else if(curIndex == 18)
			{
				// On the last line the back button is hidden, so only the case result area ends
				// the advice.
				UIPlaying.Instance.caseResArea.active = true;
				backBtn.active = false;
			}
			else if(curIndex > 4 && curIndex < 9)
			{
				// On tool steps the back button is hidden, so a tap outside it can close the
				// advice through Update.
				backBtn.active = false;
				SetToolHighLight(curIndex - 5);
			}
			else if(curIndex > 9 && curIndex < 12)
			{
				backBtn.active = false;
				SetToolHighLight(curIndex - 6);
			}
			else if(curIndex > 12 && curIndex < 15)
			{
				backBtn.active = false;
				SetToolHighLight(curIndex - 7);
			}
			else if(curIndex > 15 && curIndex < 18)
			{
				backBtn.active = false;
				SetToolHighLight(curIndex - 8);
			}
		}
		else if(DataManager.Instance.curLevelIndex == 1)
		{
			if(curIndex == 1)
			{
				ShowRedArea(new Vector3(196, 254, 0), 80, 90);
				EnableBtn(ButtonType.Case);
			}
			else if(curIndex == 6)
			{
				UIPlaying.Instance.redArea.active = true;
				EnableBtn(ButtonType.Cam);
			}
			else if(curIndex == 11)
			{
				UIPlaying.Instance.redArea.active = true;
				EnableBtn(ButtonType.Cam);
			}
			else if(curIndex == 14)
			{
				UIPlaying.Instance.caseResArea.active = true;
				backBtn.active = false;
			}
			else if(curIndex > 1 && curIndex < 6)
			{
				// Level 1 indices 2-5, 7-10 and 12-13 map to tool steps 0-9; e.g. curIndex 8 gives
				// step 5, toolStep2[5] = 9.
				backBtn.active = false;
				SetToolHighLight(curIndex - 2);
			}
			else if(curIndex > 6 && curIndex < 11)
			{
				backBtn.active = false;
				SetToolHighLight(curIndex - 3);
			}
			else if(curIndex > 11 && curIndex < 14)
			{
				backBtn.active = false;
				SetToolHighLight(curIndex - 4);
			}
		}
		else if(DataManager.Instance.curLevelIndex == 2)
		{
			if(curIndex == 1)
			{
				UIPlaying.Instance.caseResArea.active = true;
				backBtn.active = false;
			}
		}

		curIndex++;
		StartCoroutine(SetBackBtn());
	}

	IEnumerator DelayShowGesture()
	{
		yield return new WaitForSeconds(0.5f);
		// The half-second delay keeps the touch that opened this step from being read by the
		// gesture handling in Update.
		showGesture = true;
	}

	void Update()
	{
		if(showClick)
		{
			_ShowClickFinger();
		}
		// Two-stage gesture hint: a touch ending while the two-finger hint shows swaps it for the
		// one-finger hint; a later touch beginning then closes the advice.
		if(showGesture && Input.touchCount > 0)
		{
			for(int i=0; i < Input.touchCount; i++)
			{
				if(Input.touches[i].phase == TouchPhase.Ended)
				{
					if(finger.active)
					{
						finger.SetActiveRecursively(false);
						oneFinger.SetActiveRecursively(true);
						backBtn.active = false;
					}
					break;
				}
				else if(Input.touches[i].phase == TouchPhase.Began)
				{
					if(oneFinger.active)
					{
						oneFinger.SetActiveRecursively(false);
						HideAdvice();
					}
					break;
				}
			}
		}
		// While the back button or a finger hint is visible, closing goes through them; otherwise
		// any first touch ending closes the advice.
		if(backBtn.active || finger.active || oneFinger.active)
		{
			return;
		}
		if(Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Ended)
		{
			HideAdvice();
		}
	}

	public void SetToolHighLight(int index)
	{
		// Snapshot first, so CancelToolHighLight can undo the highlight.
		ResistToolState();
		int originIndex = toolStep[index];
		for(int i=0; i<SelectTool.Instance.generateList.Count; i++)
		{
			// Only the mapped tool stays enabled.
			SelectTool.Instance.generateList[i].SetToolState(i == originIndex);
		}
		Vector3 scrollViewPos = UIPlaying.Instance.scrollView.transform.localPosition;
		// Scrolls the list 140 units per tool and shifts clipOffset the opposite way, so the clip
		// window stays put while the chosen tool comes into view; e.g. tool 2 puts the list at y =
		// 280.
		float value = 140*originIndex;
		UIPlaying.Instance.scrollView.transform.localPosition = new Vector3(scrollViewPos.x, value, scrollViewPos.z);
		UIPlaying.Instance.scrollView.panel.clipOffset = new Vector2(0, -value);
	}

	private void CancelToolHighLight()
	{
		if(oldToolState == null || oldToolState.Count == 0)
		{
			return;
		}
		for(int i=0; i<SelectTool.Instance.generateList.Count; i++)
		{
			// Restores by position, so generateList must not grow between the snapshot and this
			// call.
			SelectTool.Instance.generateList[i].SetToolState(oldToolState[i]);
		}
		oldToolState.Clear();
	}

	private void ResistToolState()
	{
		if(oldToolState == null)
		{
			oldToolState = new List<bool>();
		}
		else
		{
			oldToolState.Clear();
		}
		int count = SelectTool.Instance.generateList.Count;
		for(int i=0; i<count; i++)
		{
			oldToolState.Add(SelectTool.Instance.generateList[i].IsEnabled);
		}
	}

	/// <summary>
	/// Enables OnBtnClick once the slide-in has had time to finish.
	/// </summary>
	IEnumerator SetBackBtn()
	{
		yield return new WaitForSeconds(duration);	
		btnActive = true;
	}

	/// <summary>
	/// Sizes and places the red sprite in panel-local units, then fades it in.
	/// </summary>
	public void ShowRedArea(Vector3 pos, int width, int height)
	{
		redAreaTweenAlpha.gameObject.active = true;
		UISprite sprite = redAreaTweenAlpha.gameObject.GetComponent<UISprite>();
		sprite.height = height;
		sprite.width = width;
		sprite.gameObject.transform.localPosition = pos;
		redAreaTweenAlpha.PlayForward();
	}

	public void HideAdvice()
	{
		// Returns when the panel is inactive, e.g. after the shop button hid it.
		if(!gameObject.active)
		{
			return;
		}
		backSprite.color = new Color(1,1,1,0.001f);
		CancelToolHighLight();
		DisableAllButtons();
		if(UIPlaying.Instance != null)
		{
			UIPlaying.Instance.StartTimer();
		}
		btnActive = false;
		// Keeps the back button up between chained lines so taps still go to it.
		backBtn.active = NeedShowNext();
		redAreaTweenAlpha.gameObject.active = false;
		finger.SetActiveRecursively(false);
		oneFinger.active = false;
		nurseTweenPos.PlayReverse();
		labelTweenPos.PlayReverse();
		isShown = false;
		StartCoroutine(ShowNextAdvice(NeedShowNext()));
	}

	IEnumerator ShowNextAdvice(bool needNext)
	{
		yield return new WaitForSeconds(duration);
		if(needNext)
		{
			// Level 0's third line (index 2) comes in from the left, raised by 200 units.
			if(DataManager.Instance.curLevelIndex == 0 && curIndex == 2)
			{
				ShowAdvice(200, false);
			}
			else
			{
				ShowAdvice();
			}
		}
	}

	private bool NeedShowNext()
	{
		if(DataManager.Instance.curLevelIndex == 0)
		{
			if(curIndex >= 1 && curIndex <= 3)
			{
				return true;
			}
		}
		else if(DataManager.Instance.curLevelIndex == 1)
		{
			if(curIndex == 1)
			{
				return true;
			}
		}
		return false;
	}
}

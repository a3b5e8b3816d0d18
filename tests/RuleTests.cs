using UnityEngine;
using Xunit;

public class RuleTests : SceneTest
{
	[Fact]
	public void SaleClockStopsAtZeroAndTheAdWaitsForTheLastPanel()
	{
		Load(0);
		DataManager.Instance.leftSaleTime = 1;
		Run(3);
		Assert.Equal(0, DataManager.Instance.leftSaleTime);
		Assert.Equal(0, DataManager.Instance.curSaleIndex);
		UIManager.Instance.EnableUIPanel(UIManager.UIPanelType.Setting);
		UIManager.Instance.EnableUIPanel(UIManager.UIPanelType.Sale);
		Run(0.1f);
		Tap("UIRoot/Sale/CrossBtn");
		Assert.DoesNotContain("Feature view: shown", output.ToString());
	}

	[Fact]
	public void WarningNoUndoesTheLastWoundOnlyAtAdviceTwo()
	{
		Load(0);
		DataManager data = DataManager.Instance;
		GameObject wound = new GameObject("Wound");
		for(int adviceIndex = 0; adviceIndex <= 2; adviceIndex += 2)
		{
			UIPlaying.Instance.adviceIndex = adviceIndex;
			UIPlaying.Instance.needAdvice = false;
			SelectTool.Instance.ToolIndex = 3;
			data.undoWound = wound;
			data.undoHealth = 10;
			data.undoBleeding = 0.5f;
			data.knifeTimes = 1;
			UIManager.Instance.EnableUIPanel(UIManager.UIPanelType.SBWarning);
			Run(0.1f);
			Tap("UIRoot/SBWarning/Back/NoBtn");
			Assert.True(UIPlaying.Instance.needAdvice);
			Assert.Equal(-1, SelectTool.Instance.ToolIndex);
			Assert.Null(data.undoWound);
			Assert.Equal(0, data.undoHealth);
			Assert.Equal(0, UIManager.Instance.PanelNum);
		}
		Assert.Equal(0, data.knifeTimes);
		Assert.True(wound == null);
		Assert.Equal(110, UIPlaying.Instance.CurHalth);
		Assert.Equal(0.5f, UIPlaying.Instance.LoseHealthVal);
	}

	[Theory]
	[InlineData(0, 5, 1)]
	[InlineData(0, 10, 9)]
	[InlineData(1, 9, 4)]
	public void ToolStepsHighlightTheirToolAndGiveTheOldStatesBack(int level, int step, int tool)
	{
		Load(level);
		SelectTool.Instance.generateList[0].SetToolState(false);
		UISBTutorial.Instance.ShowAdvice(0, true, step, true);
		for(int i = 0; i < 10; i++)
		{
			Assert.Equal(i == tool, SelectTool.Instance.generateList[i].IsEnabled);
		}
		Assert.Equal(140 * tool, UIPlaying.Instance.scrollView.transform.localPosition.y);
		Assert.Equal(-140 * tool, UIPlaying.Instance.scrollView.panel.clipOffset.y);
		Assert.False(GameObject.Find("UIRoot/Playing/Tutorial/BackBtn").active);
		UISBTutorial.Instance.HideAdvice();
		for(int i = 0; i < 10; i++)
		{
			Assert.Equal(i != 0, SelectTool.Instance.generateList[i].IsEnabled);
		}
	}

	[Theory]
	[InlineData(1, "A good doctor need")]
	[InlineData(2, "I hope you can do it well")]
	[InlineData(3, "In the emergency mode")]
	[InlineData(4, "This time, I hope")]
	public void EachLevelStartsWithItsOwnAdvice(int level, string text)
	{
		Load(level);
		Assert.StartsWith(text, Find<UILabel>("UIRoot/Playing/Tutorial/Sprite/Label").text);
	}

	[Fact]
	public void LevelTwoPointsAtTheCaseResultAndLowPerformanceShowsNoAdvice()
	{
		Load(2);
		UISBTutorial.Instance.ShowAdvice(0, true, 1, true);
		Assert.True(UIPlaying.Instance.caseResArea.active);
		Assert.False(GameObject.Find("UIRoot/Playing/Tutorial/BackBtn").active);

		Load(0, OperationCamMov.ScenceName.Normal, 0);
		DataManager.Instance.IsLowPerformance = true;
		Run(0.5f);
		Assert.Null(Find<UILabel>("UIRoot/Playing/Tutorial/Sprite/Label").text);
		Assert.True(UIPlaying.Instance.CanToolUsed);
	}

	[Fact]
	public void ShopPromptOpensTheShopAndPutsTheTutorialAway()
	{
		Load(1);
		UISBTutorial.Instance.ShowSBGesture();
		Assert.True(DataManager.Instance.showSBGesture);
		Assert.StartsWith("The patient's HP is low", Find<UILabel>("UIRoot/Playing/Tutorial/Sprite/Label").text);
		Tap("UIRoot/Playing/Tutorial/ShopBtn");
		Assert.NotNull(GameObject.Find("UIRoot/Shop"));
		Assert.False(GameObject.Find("UIRoot/Playing/ScrollView").active);
		Assert.False(GameObject.Find("UIRoot/Playing/Tutorial").active);
	}

	[Fact]
	public void RingLoopsAndClickFingerPointsAtTheWound()
	{
		Load(0);
		UISBTutorial tutorial = UISBTutorial.Instance;
		tutorial.ShowRingGesture(new Vector3(480, 320, 0), new Vector3(580, 320, 0));
		Run(0.5f);
		Assert.Equal(50, tutorial.ringGesture.transform.localPosition.x, 3);
		Run(1);
		Assert.Equal(50, tutorial.ringGesture.transform.localPosition.x, 3);

		GameObject wound = new GameObject("Wound");
		wound.transform.parent = SelectTool.Instance.knifeWoundContainer.transform;
		wound.transform.localPosition = new Vector3(1, 0, 0);
		tutorial.ShowClickFinger();
		Run(0.1f);
		Assert.True(tutorial.clickFinger.active);
		Assert.Equal(new Vector3(64, -384, 0), tutorial.clickFinger.transform.localPosition);
		tutorial.HideClickFinger();
		UIPlaying.Instance.needAdvice = false;
		tutorial.ShowClickFinger();
		Assert.False(tutorial.clickFinger.active);
	}

	[Fact]
	public void PanWaitsForTheTimerAndNoTool()
	{
		Load(3);
		Transform cam = GameObject.Find("MainCamera").transform;
		Touch(TouchPhase.Began, 400, 300);
		Touch(TouchPhase.Moved, 500, 300);
		Tap("UIRoot/Playing/Tutorial/BackBtn");
		Tap("UIRoot/Playing/ScrollView/Tool2");
		Assert.Equal(2, SelectTool.Instance.ToolIndex);
		Touch(TouchPhase.Began, 400, 300);
		Touch(TouchPhase.Moved, 500, 300);
		Assert.Equal(0, cam.position.x);
	}

	[Fact]
	public void ReleaseGlidesBackOverTheTargetOnlyInTheFirstLevels()
	{
		foreach(int level in new int[] {0, 3})
		{
			Load(level);
			Transform cam = GameObject.Find("MainCamera").transform;
			cam.position = new Vector3(2, 6, 3);
			Touch(TouchPhase.Ended, 400, 300);
			Run(1);
			Assert.True(Vector3.Distance(level == 0 ? new Vector3(0, 6, 5) : new Vector3(2, 6, 3), cam.position) < 0.001f);
		}
	}

	[Theory]
	[InlineData(false, false)]
	[InlineData(true, true)]
	public void MaskIsOffWithoutImageEffectsOrOnLowPerformance(bool imageEffects, bool lowPerformance)
	{
		Load(0, OperationCamMov.ScenceName.Elevator, 0);
		SystemInfo.supportsImageEffects = imageEffects;
		DataManager.Instance.IsLowPerformance = lowPerformance;
		Run(3);
		Assert.False(Find<TestMask>("MainCamera").enabled);
		Assert.Equal(0, Find<TestMask>("MainCamera").mat.GetFloat("_Light"));
	}
}

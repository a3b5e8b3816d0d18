using UnityEngine;
using Xunit;

public class OperationScreenTests : SceneTest
{
	[Fact]
	public void SettingShowsSavedStateAndSetsVolumes()
	{
		Load(0);
		AudioManager.Instance.SoundVolum = 0.3f;
		DataManager.Instance.Notification = false;
		UIManager.Instance.EnableUIPanel(UIManager.UIPanelType.Setting);
		Run(0.1f);
		Assert.True(GameObject.Find("UIRoot/Setting").transform.localScale.x < 1);
		Run(0.2f);
		Assert.Equal(1, GameObject.Find("UIRoot/Setting").transform.localScale.x);
		Assert.Equal(1, Find<UISlider>("UIRoot/Setting/MusicSlider").value);
		Assert.Equal(0.3f, Find<UISlider>("UIRoot/Setting/SoundSlider").value);
		Assert.False(Find<UIToggle>("UIRoot/Setting/NotificationToggle").value);
		Assert.DoesNotContain("Sound:", output.ToString());

		Find<UISlider>("UIRoot/Setting/MusicSlider").value = 0.05f;
		Assert.Equal(0, AudioManager.Instance.MusicVolum);
		Assert.Equal(0, Find<UISlider>("UIRoot/Setting/MusicSlider").value);
		Assert.True(Find<UISprite>("UIRoot/Setting/MusicMuse").enabled);
		Find<UISlider>("UIRoot/Setting/MusicSlider").value = 0.6f;
		Assert.Equal(0.6f, AudioManager.Instance.MusicVolum);
		Assert.False(Find<UISprite>("UIRoot/Setting/MusicMuse").enabled);
		Find<UISlider>("UIRoot/Setting/SoundSlider").value = 0.02f;
		Assert.Equal(0, AudioManager.Instance.SoundVolum);
		Assert.True(Find<UISprite>("UIRoot/Setting/SoundMuse").enabled);

		Tap("UIRoot/Setting/NotificationToggle");
		Assert.True(DataManager.Instance.Notification);
		Assert.Contains("Sound: S_Button at volume 0", output.ToString());
		Tap("UIRoot/Setting/CreditsBtn");
		Assert.NotNull(GameObject.Find("UIRoot/Credits"));
		UIManager.Instance.EnableUIPanel(UIManager.UIPanelType.Setting);
		Tap("UIRoot/Setting/CrossBtn");
		Assert.Null(GameObject.Find("UIRoot/Setting"));
		Assert.Equal(1, UIManager.Instance.PanelNum);
	}

	[Fact]
	public void SaleShowsToolAndTimeAndAsksTheStore()
	{
		Load(0);
		UIManager.Instance.EnableUIPanel(UIManager.UIPanelType.Sale);
		Run(2.1f);
		Assert.Contains("Analytics: LTOShow 0", output.ToString());
		Assert.Contains("Feature view: hidden", output.ToString());
		Assert.Contains("ToolSprite plays SaleBtnAni", output.ToString());
		Assert.Equal(Platform.saleToolDes[0], Find<UILabel>("UIRoot/Sale/ToolName").text);
		Assert.Equal(Platform.saleToolName[0], Find<UISprite>("UIRoot/Sale/ToolSprite").spriteName);
		Assert.Equal("47:59:57", Find<UILabel>("UIRoot/Sale/SaleTime").text);

		DataManager.Instance.leftSaleTime = 3 * 172800 + 1;
		Run(2);
		Assert.Equal(Platform.saleToolDes[2], Find<UILabel>("UIRoot/Sale/ToolName").text);
		Assert.Equal("47:59:59", Find<UILabel>("UIRoot/Sale/SaleTime").text);
		Tap("UIRoot/Sale/BuyBtn");
		Assert.Contains("Analytics: LTOBuy 2", output.ToString());
		Assert.Contains("Store: product 11 not paid", output.ToString());
		Tap("UIRoot/Sale/CrossBtn");
		Assert.Equal(0, UIManager.Instance.PanelNum);
		Assert.Contains("Feature view: shown", output.ToString());
	}

	[Fact]
	public void WarningYesAbandonsAdvice()
	{
		Load(0);
		UIManager.Instance.EnableUIPanel(UIManager.UIPanelType.SBWarning);
		Run(0.1f);
		Tap("UIRoot/SBWarning/Back/YesBtn");
		Assert.False(UIPlaying.Instance.needAdvice);
		Assert.Contains("Analytics: AbandonAdvice 0", output.ToString());
		Assert.Equal(0, UIManager.Instance.PanelNum);
	}

	[Fact]
	public void TutorialWalksTheFirstStepsOfLevelZero()
	{
		Load(0, OperationCamMov.ScenceName.Normal, 0.1f);
		UILabel label = Find<UILabel>("UIRoot/Playing/Tutorial/Sprite/Label");
		Assert.Equal("As a doctor, you must learn to read patient profile.", label.text);
		Assert.False(UIPlaying.Instance.CanToolUsed);
		Tap("UIRoot/Playing/Tutorial/BackBtn");
		Assert.StartsWith("As a doctor", label.text);
		Tap("UIRoot/Playing/Tutorial/BackBtn");
		Assert.StartsWith("The red part", label.text);
		Assert.True(GameObject.Find("UIRoot/Playing/Tutorial/RedArea").active);
		Tap("UIRoot/Playing/Tutorial/BackBtn");
		Tap("UIRoot/Playing/Tutorial/BackBtn");
		Assert.Equal("Now let's begin.", label.text);
		Assert.False(UICamera.Tap(GameObject.Find("UIRoot/Playing/Tutorial/CamBtn")));

		Tap("UIRoot/Playing/Tutorial/ProfileCrossBtn");
		Assert.False(GameObject.Find("UIRoot/Playing/Profile").active);
		Assert.StartsWith("As the patient has a heart problem", label.text);
		Assert.True(GameObject.Find("UIRoot/Playing/Tutorial/Finger").active);
		Touch(TouchPhase.Ended, 400, 300, 500, 300);
		Assert.True(GameObject.Find("UIRoot/Playing/Tutorial/OneFinger").active);
		Touch(TouchPhase.Began, 400, 300);
		Assert.False(GameObject.Find("UIRoot/Playing/Tutorial/OneFinger").active);
		Assert.True(UIPlaying.Instance.CanToolUsed);
	}

	[Fact]
	public void CameraPansPinchesTiltsAndMovesIn()
	{
		Load(3);
		Tap("UIRoot/Playing/Tutorial/BackBtn");
		Transform cam = GameObject.Find("MainCamera").transform;
		Touch(TouchPhase.Began, 400, 300);
		Touch(TouchPhase.Moved, 500, 300);
		Assert.Equal(1.6f, cam.position.x, 3);
		Touch(TouchPhase.Moved, 900, 300);
		Assert.Equal(3, cam.position.x);

		Touch(TouchPhase.Began, 400, 300, 500, 300);
		Touch(TouchPhase.Moved, 350, 300, 550, 300);
		Assert.Equal(6 - 4 * Mathf.Sin(Mathf.PI / 4), cam.position.y, 3);
		Touch(TouchPhase.Moved, 350, 2000, 550, 2000);
		Assert.Equal(70, cam.eulerAngles.x);

		Tap("UIRoot/Playing/CamMovBtn");
		Assert.True(Find<UISprite>("UIRoot/Playing/BackButton").color.a > 0.5f);
		Run(1);
		Assert.True(OperationCamMov.Instance.isIn);
		Assert.Equal(new Vector3(0, 1, 0), cam.position);
		Assert.Equal(90, cam.eulerAngles.x);
		Tap("UIRoot/Playing/CamMovBtn");
		Run(1);
		Assert.False(OperationCamMov.Instance.isIn);
		Assert.Equal(70, cam.eulerAngles.x);
		Assert.Equal(0.01f, Find<UISprite>("UIRoot/Playing/BackButton").color.a);
	}

	[Fact]
	public void ViewportFollowsTheSourceCamera()
	{
		Load(0);
		Camera viewport = Find<Camera>("Viewport");
		Assert.Equal(new Rect(352f / 960, 256f / 640, 256f / 960, 128f / 640), viewport.rect);
		Assert.Equal(0.2f, viewport.orthographicSize, 5);
		GameObject.Find("MainCamera").transform.position = new Vector3(1, 6, 5);
		Run(0.1f);
		Assert.Equal(288f / 960, viewport.rect.x, 5);
	}

	[Fact]
	public void MaskFlickersOnlyInTheElevator()
	{
		Load(0);
		Material mat = Find<TestMask>("MainCamera").mat;
		Run(3);
		Assert.Equal(0, mat.GetFloat("_Light"));
		Assert.NotNull(GameObject.Find("OperationScenceThing"));

		Load(0, OperationCamMov.ScenceName.Elevator);
		mat = Find<TestMask>("MainCamera").mat;
		bool flickered = false;
		for(int i = 0; i < 200; i++)
		{
			Run(1f / 32);
			Assert.InRange(mat.GetFloat("_Light"), -0.4f, 0);
			flickered |= mat.GetFloat("_Light") < 0;
		}
		Assert.True(flickered);
		Assert.Null(GameObject.Find("OperationScenceThing"));
	}
}

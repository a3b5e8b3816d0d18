// Stand-in for the game's Unity scene and prefabs: builds in code only the objects that the game's
// scripts look up or are given, with the inspector's values, blank sprites and a blank clip.
using UnityEngine;

public static class Scene
{
	public static void Load(int level, OperationCamMov.ScenceName scence)
	{
		Engine.Unload();
		Prefab("Setting", Setting);
		Prefab("Sale", Sale);
		Prefab("SBWarning", SBWarning);
		Prefab("Credits", () => Add<UIPanelFunc>(null, "Credits").gameObject);
		Prefab("Shop", () => Add<UIPanelFunc>(null, "Shop").gameObject);
		Prefab("OperationScenceThing", () => Add(null, "OperationScenceThing"));
		Resources.assets["S_Button"] = new AudioClip { name = "S_Button" };

		GameObject root = Add(null, "UIRoot");
		root.transform.localScale = Vector3.one * (2f / Screen.height);
		root.AddComponent<UIManager>();
		DataManager data = root.AddComponent<DataManager>();
		data.curLevelIndex = level;
		AudioManager audio = root.AddComponent<AudioManager>();
		audio.music = root.AddComponent<AudioSource>();
		audio.sound = root.AddComponent<AudioSource>();
		Camera uiCamera = Add<Camera>(root, "Camera");
		uiCamera.orthographicSize = 1;
		uiCamera.gameObject.AddComponent<UICamera>();

		GameObject cam = Add(null, "MainCamera");
		cam.tag = "MainCamera";
		cam.transform.localPosition = new Vector3(0, 6, 5);
		cam.transform.eulerAngles = new Vector3(45, 180, 0);
		cam.AddComponent<Camera>();
		cam.AddComponent<OperationCamMov>().curScence = scence;
		cam.AddComponent<TestMask>().mat = new Material(new Shader());

		UIViewport viewport = Add<Camera>(null, "Viewport").gameObject.AddComponent<UIViewport>();
		viewport.topLeft = Add(viewport.gameObject, "TopLeft").transform;
		viewport.topLeft.localPosition = new Vector3(-2, 7, 0);
		viewport.bottomRight = Add(viewport.gameObject, "BottomRight").transform;
		viewport.bottomRight.localPosition = new Vector3(2, 5, 0);

		UIPlaying playing = Add<UIPlaying>(root, "Playing");
		playing.backButton = Add<UISprite>(playing.gameObject, "BackButton");
		playing.redArea = Add(playing.gameObject, "RedArea");
		playing.redArea.active = false;
		playing.caseResArea = Add(playing.gameObject, "CaseResArea");
		playing.caseResArea.active = false;
		playing.scrollView = Add<UIScrollView>(playing.gameObject, "ScrollView");
		playing.scrollView.gameObject.AddComponent<UIPanel>();
		playing.arrowScript = Add<ToolArrow>(playing.gameObject, "Arrow");
		playing.arrowScript.toolList = playing.scrollView.gameObject;
		playing.camMovBtn = Button(playing.gameObject, "CamMovBtn");
		playing.profile = Add(playing.gameObject, "Profile");
		playing.profile.active = level == 0;

		SelectTool select = playing.gameObject.AddComponent<SelectTool>();
		GameObject patient = Add(null, "Patient");
		select.knifeWoundContainer = Add(patient, "Wounds");
		select.tarAreaStart = Add(patient, "TarStart").transform;
		select.tarAreaStart.localPosition = new Vector3(-1, 1, 0);
		select.tarAreaEnd = Add(patient, "TarEnd").transform;
		select.tarAreaEnd.localPosition = new Vector3(1, 1, 0);
		for(int i = 0; i < 10; i++)
		{
			select.generateList.Add(Button(playing.scrollView.gameObject, "Tool" + i).AddComponent<ToolItem>());
		}

		UISBTutorial tutorial = Add<UISBTutorial>(playing.gameObject, "Tutorial");
		GameObject t = tutorial.gameObject;
		foreach(string name in new string[] {"BackBtn", "CamBtn", "CaseBtn", "CancelBtn", "ProfileCrossBtn"})
		{
			Button(t, name);
		}
		Add<UISprite>(t, "Nurse").gameObject.AddComponent<TweenPosition>();
		GameObject labelBack = Add<UISprite>(t, "Sprite").gameObject;
		labelBack.AddComponent<TweenPosition>();
		Add<UILabel>(labelBack, "Label");
		Add<UISprite>(t, "RedArea").gameObject.AddComponent<TweenAlpha>().from = 0;
		GameObject finger = Add(t, "Finger");
		Add<TweenPosition>(finger, "Left");
		Add<TweenPosition>(finger, "Right");
		Add(t, "OneFinger");
		tutorial.clickFinger = Add(t, "ClickFinger");
		tutorial.shopBtn = Button(t, "ShopBtn");
		tutorial.backSprite = Add<UISprite>(t, "Back");
		tutorial.ringGesture = Add<TweenPosition>(t, "Ring");
		tutorial.ringGesture.enabled = true;
	}

	static GameObject Setting()
	{
		UISetting setting = Add<UISetting>(null, "Setting");
		GameObject go = setting.gameObject;
		setting.creditsBtn = Button(go, "CreditsBtn");
		setting.crossBtn = Button(go, "CrossBtn");
		setting.musicSlider = Add<UISlider>(go, "MusicSlider");
		setting.soundSlider = Add<UISlider>(go, "SoundSlider");
		setting.soundThumb = Button(setting.soundSlider.gameObject, "Thumb");
		setting.musicMuse = Add<UISprite>(go, "MusicMuse");
		setting.musicMuse.enabled = false;
		setting.soundMuse = Add<UISprite>(go, "SoundMuse");
		setting.soundMuse.enabled = false;
		setting.notificationToggle = Button(go, "NotificationToggle").AddComponent<UIToggle>();
		setting.musicSlider.onChange.Add(setting.OnMusicSliderValChange);
		setting.soundSlider.onChange.Add(setting.OnSoundSliderValChange);
		setting.notificationToggle.onChange.Add(setting.OnNotificationChange);
		return go;
	}

	static GameObject Sale()
	{
		UISale sale = Add<UISale>(null, "Sale");
		GameObject go = sale.gameObject;
		sale.toolSprite = Add<UISprite>(go, "ToolSprite");
		sale.toolSprite.gameObject.AddComponent<Animation>();
		sale.buyBtn = Button(go, "BuyBtn");
		sale.crossBtn = Button(go, "CrossBtn");
		sale.toolNameLabel = Add<UILabel>(go, "ToolName");
		sale.saleTimeLabel = Add<UILabel>(go, "SaleTime");
		return go;
	}

	static GameObject SBWarning()
	{
		GameObject back = Add(Add<UISBWarning>(null, "SBWarning").gameObject, "Back");
		Button(back, "YesBtn");
		Button(back, "NoBtn");
		return back.transform.parent.gameObject;
	}

	static void Prefab(string name, System.Func<GameObject> build)
	{
		Resources.assets[name] = new Prefab { name = name, build = build };
	}

	static GameObject Add(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent == null ? null : parent.transform;
		return go;
	}

	static T Add<T>(GameObject parent, string name) where T : Component, new()
	{
		return Add(parent, name).AddComponent<T>();
	}

	static GameObject Button(GameObject parent, string name)
	{
		GameObject go = Add(parent, name);
		go.AddComponent<BoxCollider>();
		go.AddComponent<UISprite>();
		return go;
	}
}

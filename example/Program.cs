/*
 * Drives the game from a script read on standard input. It loads the scene for the level index and
 * scene name given as arguments, runs a first frame, then handles one command per line. Each
 * command is echoed and passed to Run, and any exception is printed as one error line without
 * ending the loop. Commands that change input or UI ("open", "tap", "slide", "touch") are each
 * followed by one frame, after which touches are cleared. "wait" advances time in frames, and
 * "show" prints an object's state.
 */
using System;
using System.Globalization;
using UnityEngine;

public class Program
{
	/// <summary>
	/// One frame is 1/32 s = 0.03125 s, a power of two, so sums of frames stay exact in float.
	/// </summary>
	const float FrameTime = 1f / 32;

	public static void Main(string[] args)
	{
		// Both arguments are optional. The first is the level index (default 0) and the second a
		// ScenceName such as Elevator (default Normal). A bad value throws here, outside any try,
		// so the program stops before reading commands.
		Scene.Load(args.Length > 0 ? int.Parse(args[0]) : 0, args.Length > 1 ? Enum.Parse<OperationCamMov.ScenceName>(args[1]) : OperationCamMov.ScenceName.Normal);
		Engine.Frame(FrameTime);
		string line;
		while((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Blank lines, or lines of spaces only, give no words and are skipped without an echo.
			if(words.Length == 0) continue;
			Console.WriteLine("> " + line);
			try
			{
				Run(words);
			}
			catch(Exception e)
			{
				// When an exception wraps another, the inner one's message is printed, since that
				// names the actual cause.
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	/// <summary>
	/// words[0] names the command and the remaining words are its arguments. A missing argument
	/// throws IndexOutOfRangeException, which Main reports as an error.
	/// </summary>
	static void Run(string[] words)
	{
		switch(words[0])
		{
		case "open":
			// The panel name must match a UIManager.UIPanelType exactly, e.g. "open Setting".
			// Opening a panel that is already open does nothing.
			UIManager.Instance.EnableUIPanel(Enum.Parse<UIManager.UIPanelType>(words[1]));
			break;
		case "tap":
			// A false result is only reported, not thrown, so the script goes on.
			if(!UICamera.Tap(Find(words[1]))) Console.WriteLine("the tap does not reach " + words[1]);
			break;
		case "slide":
			Find(words[1]).GetComponent<UISlider>().value = Number(words[2]);
			break;
		case "touch":
			// Each touch takes three words: the phase, then x, then y. For example, "touch Began
			// 480 320 Moved" gives (5-1)/3 = 1 touch, and the trailing word is ignored.
			Input.touches = new Touch[(words.Length - 1) / 3];
			for(int i = 0; i < Input.touches.Length; i++)
			{
				Input.touches[i].phase = Enum.Parse<TouchPhase>(words[1 + 3 * i]);
				Input.touches[i].position = new Vector2(Number(words[2 + 3 * i]), Number(words[3 + 3 * i]));
			}
			break;
		case "wait":
			float seconds = Number(words[1]);
			// Steps are at least one frame long, but long waits use larger steps so no wait needs
			// more than about 3200 frames. "wait 1" uses 32 steps of 1/32 s, and "wait 200" uses
			// 200/3200 = 0.0625 s steps. The loop runs until t reaches seconds, so the simulated
			// time rounds up to whole steps: "wait 0.1" runs 4 frames, 0.125 s.
			float dt = Math.Max(FrameTime, seconds / 3200);
			for(float t = 0; t < seconds; t += dt) Engine.Frame(dt);
			// Returns rather than breaking, so the extra frame and the touch reset below are
			// skipped.
			return;
		case "show":
			Show(Find(words[1]));
			return;
		default:
			Console.WriteLine("unknown event: " + words[0]);
			return;
		}
		// This single frame lets the command take effect, and clearing touches afterwards makes a
		// touch last exactly that one frame.
		Engine.Frame(FrameTime);
		Input.touches = new Touch[0];
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Resolves a path such as "UIRoot/Playing/CamMovBtn". Throwing on a miss turns a mistyped path
	/// into an error line instead of a later NullReferenceException.
	/// </summary>
	static GameObject Find(string path)
	{
		GameObject go = GameObject.Find(path);
		if(go == null) throw new ArgumentException("no object " + path);
		return go;
	}

	/// <summary>
	/// Prints the transform first, then one extra line for each of the listed components the object
	/// actually has.
	/// </summary>
	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + ": active " + go.active + ", position " + go.transform.localPosition + ", angles " + go.transform.eulerAngles + ", scale " + go.transform.localScale);
		// Either widget type may be absent; GetComponent then gives null and that entry is
		// skipped.
		foreach(UIWidget widget in new UIWidget[] {go.GetComponent<UISprite>(), go.GetComponent<UILabel>()})
		{
			if(widget != null) Console.WriteLine("  widget: enabled " + widget.enabled + ", colour " + widget.color + ", size " + widget.width + "x" + widget.height);
		}
		UISprite sprite = go.GetComponent<UISprite>();
		if(sprite != null) Console.WriteLine("  sprite: " + sprite.spriteName);
		UILabel label = go.GetComponent<UILabel>();
		if(label != null) Console.WriteLine("  text: " + label.text);
		UISlider slider = go.GetComponent<UISlider>();
		if(slider != null) Console.WriteLine("  slider: " + slider.value);
		UIToggle toggle = go.GetComponent<UIToggle>();
		if(toggle != null) Console.WriteLine("  toggle: " + toggle.value);
		BoxCollider collider = go.GetComponent<BoxCollider>();
		if(collider != null) Console.WriteLine("  collider: enabled " + collider.enabled);
		Camera camera = go.GetComponent<Camera>();
		if(camera != null) Console.WriteLine("  camera: rect " + camera.rect + ", size " + camera.orthographicSize);
		TestMask mask = go.GetComponent<TestMask>();
		if(mask != null) Console.WriteLine("  mask: enabled " + mask.enabled + ", _Light " + mask.mat.GetFloat("_Light"));
		OperationCamMov camMov = go.GetComponent<OperationCamMov>();
		if(camMov != null) Console.WriteLine("  camera move: isIn " + camMov.isIn);
		UIPlaying playing = go.GetComponent<UIPlaying>();
		// The tool index comes from the SelectTool singleton, not from this object; -1 means no
		// tool is selected.
		if(playing != null) Console.WriteLine("  playing: health " + playing.CurHalth + ", bleeding " + playing.LoseHealthVal + ", timer " + playing.CanToolUsed + ", needAdvice " + playing.needAdvice + ", tool " + SelectTool.Instance.ToolIndex);
		UISBTutorial tutorial = go.GetComponent<UISBTutorial>();
		if(tutorial != null) Console.WriteLine("  tutorial: next step " + tutorial.curIndex + ", shown " + tutorial.isShown);
		DataManager data = go.GetComponent<DataManager>();
		// The panel count and volumes come from the singletons, not from data.
		if(data != null) Console.WriteLine("  data: panels " + UIManager.Instance.PanelNum + ", music " + AudioManager.Instance.MusicVolum + ", sound " + AudioManager.Instance.SoundVolum + ", notification " + data.Notification + ", sale " + data.curSaleIndex + ", sale time " + data.leftSaleTime + ", knifeTimes " + data.knifeTimes);
	}
}

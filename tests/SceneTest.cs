/*
 * Drives scenes for tests: Load sends console output to a shared writer, loads a level and steps
 * the engine, then Tap and Touch feed input and advance frames. Tests run one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTest
{
	protected StringWriter output = new StringWriter();

	protected void Load(int level, OperationCamMov.ScenceName scence = OperationCamMov.ScenceName.Normal, float seconds = 0.5f)
	{
		Console.SetOut(output);
		SystemInfo.supportsImageEffects = true;
		Scene.Load(level, scence);
		Run(seconds);
	}

	protected static void Run(float seconds)
	{
		// Steps in fixed 1/32 s frames, so 0.5 s runs 16 frames.
		for(float t = 0; t < seconds; t += 1f / 32)
		{
			Engine.Frame(1f / 32);
		}
	}

	protected static T Find<T>(string path) where T : Component
	{
		return GameObject.Find(path).GetComponent<T>();
	}

	protected static void Tap(string path)
	{
		Assert.True(UICamera.Tap(GameObject.Find(path)), path);
		Run(0.7f);
	}

	protected static void Touch(TouchPhase phase, params float[] xy)
	{
		// xy holds x,y pairs; integer division drops an odd trailing value.
		Input.touches = new Touch[xy.Length / 2];
		for(int i = 0; i < Input.touches.Length; i++)
		{
			Input.touches[i].phase = phase;
			Input.touches[i].position = new Vector2(xy[2 * i], xy[2 * i + 1]);
		}
		Engine.Frame(1f / 32);
		// Clearing after one frame keeps the touches from repeating.
		Input.touches = new Touch[0];
	}
}

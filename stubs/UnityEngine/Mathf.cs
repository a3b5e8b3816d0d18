// Stand-in for Unity's Mathf.
namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;

		public static float Sin(float f) { return (float)System.Math.Sin(f); }
		public static float Cos(float f) { return (float)System.Math.Cos(f); }
		public static float Abs(float f) { return System.Math.Abs(f); }
		public static int Max(int a, int b) { return System.Math.Max(a, b); }
		public static float Clamp(float value, float min, float max) { return System.Math.Clamp(value, min, max); }
		public static int Clamp(int value, int min, int max) { return System.Math.Clamp(value, min, max); }
		public static float Clamp01(float value) { return Clamp(value, 0, 1); }

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp01(t);
		}
	}
}

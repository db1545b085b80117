/// <summary>Small math helpers.</summary>
public static class ExtendMath
{
	public static float Clamp01(float value)
	{
		return value < 0f ? 0f : (value > 1f ? 1f : value);
	}

	public static float Clamp(float value, float min, float max)
	{
		// min is tested first; with min 0 and max 10, 12 gives 10 and -3 gives 0.
		return value < min ? min : (value > max ? max : value);
	}

	public static float Lerp(float from, float to, float t)
	{
		// t is clamped first, so Lerp(2, 6, 1.5) gives 6.
		return from + (to - from) * Clamp01(t);
	}

	public static int Min(int a, int b) { return a < b ? a : b; }
	public static int Max(int a, int b) { return a > b ? a : b; }
}

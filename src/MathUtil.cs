/// <summary>Number conversions.</summary>
public static class MathUtil
{
	/// <summary>The value as int, clamped to the int range.</summary>
	public static int ToInt32(long value)
	{
		return value > int.MaxValue ? int.MaxValue : (value < int.MinValue ? int.MinValue : (int)value);
	}
}

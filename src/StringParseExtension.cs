using System;

/// <summary>Parsing of stored strings with a fallback value.</summary>
public static class StringParseExtension
{
	/// <summary>The enum value named by the string, else _default.</summary>
	public static T ParseEnum<T>(this string _value, T _default) where T : struct
	{
		T result;
		return (Enum.TryParse(_value, out result) && Enum.IsDefined(typeof(T), result)) ? result : _default;
	}

	public static int ParseInt(this string _value, int _default)
	{
		int result;
		return int.TryParse(_value, out result) ? result : _default;
	}
}

/// <summary>
/// Fixed values of the lobby screens.
/// </summary>
public static class Define
{
	/// <summary>
	/// Hours from UTC to the service's time (UTC+9), in which booster end dates are kept.
	/// </summary>
	public const double TIME_ZONE_KOREA = 9;
}

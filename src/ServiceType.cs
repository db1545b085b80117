/// <summary>
/// Service modes; None is zero, so an unset value means None.
/// </summary>
public enum ServiceType
{
	None = 0,
	SoftRelease = 1,
}

/// <summary>
/// False while RestartApp releases the singletons: no component singleton is created meanwhile.
/// </summary>
public static class AbleInstance
{
	public static bool isAble = true;
}

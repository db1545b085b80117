/// <summary>
/// Client-side check of a nickname or club name before it is sent: the same character and space
/// rules the server applies (common.module.name_inspector); length and word filters stay with the
/// server.
/// </summary>
public static class RegularExpression
{
	static readonly common.module.name_inspector Inspector = new common.module.name_inspector(null, null);

	public static bool CheckNickName(string _name)
	{
		return Inspector.check_spaces_in_the_string(_name) && Inspector.check_special_str(_name);
	}

	public static bool CheckGuildName(string _name)
	{
		return Inspector.check_spaces_in_the_string(_name) && Inspector.check_special_str(_name);
	}
}

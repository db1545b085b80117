namespace common
{
	/// <summary>
	/// Keys of the Constance table read through GameDB.FindConstance.
	/// </summary>
	public static class GDConstKey
	{
		public const string AbilityBar_MaxLv_Char = "AbilityBar_MaxLv_Char";
		public const string AbilityBar_MaxLv_Dice = "AbilityBar_MaxLv_Dice";
		public const string AbilityBar_MaxLv_StarCard = "AbilityBar_MaxLv_StarCard";
	}
}

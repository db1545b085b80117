namespace ShopLogic
{
	/// <summary>
	/// Store sub-categories the lobby jumps to from other pages.
	/// </summary>
	public class StoreSubCateCmbData
	{
		/// <summary>
		/// Dice are upgraded with gold, so the dice page sends the player to the gold products.
		/// </summary>
		public class CmbDiceList
		{
			public const GDE_ShopSubCategoryType SUB_CATEGORY = GDE_ShopSubCategoryType.GDE_SCT_Gold;
		}
	}
}

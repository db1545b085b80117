namespace Client_CollectionData
{
	/// <summary>
	/// None is 0, so an unset slot type reads as None.
	/// </summary>
	public enum CollectionSlotType
	{
		None = 0, // 없음
		Main = 1, // 메인 슬롯
		Sub = 2, // 서브 슬롯
	}
}

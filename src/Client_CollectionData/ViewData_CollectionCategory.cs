/*
 * Value struct tagging a collection view entry with slot type, star group and group ID; SetData
 * fills all three fields at once.
 */
using Common;

using Client_CollectionData;
using common.data;

namespace Client_CollectionData
{
	public struct ViewData_CollectionCategory
	{
		public CollectionSlotType		slotType;					// 컬렉션 슬롯 타입
		public GDE_StarGroup			starGroupType;				// 스타 그룹 타입
		public int						groupID;					// 그룹 ID

		public void SetData(CollectionSlotType _slot_type, GDE_StarGroup _star_type, int _group_id)
		{
			slotType = _slot_type;
			starGroupType = _star_type;
			groupID = _group_id;
		}

		/// <summary>
		/// Returns every field to its None member and the group ID to zero.
		/// </summary>
		public void Clear()
		{
			slotType = CollectionSlotType.None;
			starGroupType = GDE_StarGroup.GDE_SG_None;
			groupID = 0;
		}
	}
}

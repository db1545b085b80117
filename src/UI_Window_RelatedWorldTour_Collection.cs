/*
 * Wraps a collection window made of a group list and a black card list. Choosing a category in the
 * group list drives the black card list. The client-side collection save is loaded in InitWindow
 * and written back on hide, and the hide also refreshes the lobby's NEW mark.
 */
using UnityEngine;

public class UI_Window_RelatedWorldTour_Collection : UI_Window_RelatedWorldTour
{
#region - Linker Object -

	public RelatedWorldTour_Collection_Group_List 		groupList;
	public RelatedWorldTour_Collection_BlackCard_List 	blackCardList;

#endregion

#region - Init (R : Related) -

	public UI_Window_RelatedWorldTour_Collection() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_COLLECTION) {}

	protected override void InitWindow()
	{
		// Loads the client-side collection save that HideWindow writes back with
		// SaveClient_Collection.
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.InitSaveClient_Collection();
	}

	public override void HideWindow(bool isAnimation)
	{
		if (null != groupList)
		{
			groupList.Clear();
		}

		if (null != blackCardList)
		{
			blackCardList.Clear();
		}
		
		// The lists are cleared first. Then the collection save is written, and the NEW mark is
		// refreshed from that saved state.
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SaveClient_Collection();
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_UpdateNewMark();		// Window에서 읽지 않은 컬렉션 설명(NEW!) 갱신
		base.HideWindow(isAnimation);
	}
	
#endregion
	
#region - Update (R : Related) -

	public void Init()
	{
		if (null != groupList)
		{
			// Only the group list reports category choices, and the black card list is driven from
			// OnEvent_SelectCategory.
			groupList.Init(OnEvent_SelectCategory);
		}

		if (null != blackCardList)
		{
			blackCardList.Init();
		}
	}

	public void TryListUpdate()
	{
		if (null != groupList)
		{
			groupList.TryListUpdate();
		}

		if (null != blackCardList)
		{
			blackCardList.TryListUpdate();
		}
	}

	private void OnEvent_SelectCategory(GDE_StarGroup _star_type, int _group_id)
	{
		if (null != groupList)
		{
			// A group ID of 0 or less means no specific group was given, so the first group of the
			// star type is used instead. For example, (type, 0) becomes (type,
			// FindFirstGroupID(type)).
			int _update_group_id = (0 < _group_id) ?_group_id : groupList.FindFirstGroupID(_star_type);
			groupList.OnSelectCategory(_star_type, _update_group_id);

			// The black card list follows the group list only when the group list exists, since
			// the group ID above depends on it.
			if (null != blackCardList)
			{
				blackCardList.OnSelectCategory(_star_type, _update_group_id);
			}
		}
	}
	
#endregion
}

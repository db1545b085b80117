/*
 * Lists online friends for party matching in a scroll view. Init wires the scroll callbacks and
 * sizes the list from the lobby's online friend count. Each slot is filled by looking up the
 * online friend at its index. Refresh only asks the lobby status to reload the online friends and
 * does not redraw the list itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Window_RelatedWorldTour_FriendPartyMatching : UI_Window_RelatedWorldTour
{
	public UI_ScrollContent_FriendList						scrollContent;

	public UI_Window_RelatedWorldTour_FriendPartyMatching() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_FRIEND_PARTY_MATCHING){}

	public override void HideWindow(bool isAnimation)
	{
		if (null != scrollContent)
		{
			scrollContent.Clear();
		}
		
		base.HideWindow(isAnimation);
	}

#region - Update (R : Related) -
	
	public void Init()
	{
		if (null != scrollContent)
		{
			scrollContent.eventUpdateItem = OnScrollUpdateListItem;
			scrollContent.eventClearItem = OnScrollClearListItem;
			
			// The row count is read once, at Init time.
			scrollContent.TryListUpdate(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.count_Friend_Online);
		}
	}

	private void OnScrollUpdateListItem(int _index, UIComponent_RelatedWorldTour_FriendSlot _friend_slot)
	{
		// Slots of any other FriendSlot type are skipped and left unfilled.
		UIComponent_RelatedWorldTour_FriendPartyMatchingSlot slot = _friend_slot as UIComponent_RelatedWorldTour_FriendPartyMatchingSlot;

		if(null != slot)
		{
			slot.Init(_index, AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindFriend_Online(_index));
		}
	}
	
	private void OnScrollClearListItem(int _index, UIComponent_RelatedWorldTour_FriendSlot _friend_slot)
	{
		if (null != _friend_slot)
		{
			_friend_slot.Clear();
		}
	}

	/// <summary>
	/// Calls TryFriend_Online. Nothing here resizes or redraws the scroll content.
	/// </summary>
	public void OnBtnClick_Refresh()
	{
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryFriend_Online();
	}

#endregion
}

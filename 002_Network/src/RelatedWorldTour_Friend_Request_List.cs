using UnityEngine;

/// <summary>
/// Request tab of the friend window: the friend requests received; each row
/// (RelatedWorldTour_FriendSlot_Request) accepts or rejects its own request.
/// </summary>
public class RelatedWorldTour_Friend_Request_List : MonoBehaviour
{
	public UI_ScrollContent_FriendList scrollContent;

	ClientLobbyStatus LobbyStatus
	{
		get { return AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus; }
	}

	public void Open()
	{
		Helper_UI.SetActive(this, true);

		if (null != scrollContent)
		{
			scrollContent.eventUpdateItem = OnScrollUpdateListItem;
			scrollContent.eventClearItem = OnScrollClearListItem;
		}

		TryUpdateList(true);
	}

	public void Close()
	{
		Helper_UI.SetActive(this, false);
	}

	public void Clear()
	{
		if (null != scrollContent)
			scrollContent.Clear();
	}

	/// <summary>
	/// Only the requests held in the list are shown, not the count announced before they are fetched.
	/// </summary>
	public void TryUpdateList(bool _is_reset)
	{
		if (null != scrollContent)
			scrollContent.TryListUpdate(LobbyStatus.isFriend_ResponseList ? LobbyStatus.count_Friend_Response : 0, _is_reset);
	}

	void OnScrollUpdateListItem(int _index, UIComponent_RelatedWorldTour_FriendSlot _slot)
	{
		_slot.Init(_index, LobbyStatus.FindFriend_Response(_index));
	}

	void OnScrollClearListItem(int _index, UIComponent_RelatedWorldTour_FriendSlot _slot)
	{
		if (null != _slot)
			_slot.Clear();
	}
}

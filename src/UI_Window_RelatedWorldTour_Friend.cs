/*
 * Shows one of three friend lists, for friends, adding and requests, chosen by a toggle group.
 * curListType records the open list and decides what TryListUpdate refreshes. Showing plays a
 * voice cue when the lobby status reports received friend requests. Hiding clears every list and
 * the toggle group, then refreshes the lobby NEW mark.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Window_RelatedWorldTour_Friend : UI_Window_RelatedWorldTour
{
	/// <summary>
	/// The values match toggle indices: 0 for Friend, 1 for Add and 2 for Request.
	/// </summary>
	public enum FriendListType
	{
		Friend = 0,
		Add,
		Request
	}

	public UIComponent_ToggleGroup							toggleGroup;
	
	public RelatedWorldTour_Friend_List						friendList;
	public RelatedWorldTour_Friend_Add_List					addList;
	public RelatedWorldTour_Friend_Request_List				requestList;

	public FriendListType 									curListType {get; private set;}

	public UI_Window_RelatedWorldTour_Friend() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_FRIEND){}

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		if (null != toggleGroup)
		{
			toggleGroup.eventClickToggle = OnClickToggle;
		}

		//read reponse data for check update
		if(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isFriend_ResponseList)
		{
			PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.LOBBY_RECEIVED_A_NEW_REQUEST);
		}
	}

	public override void HideWindow(bool isAnimation)
	{
		if (null != friendList)
		{
			friendList.Clear();
		}

		if (null != addList)
		{
			addList.Clear();
		}

		if (null != requestList)
		{
			requestList.Clear();
		}

		if (null != toggleGroup)
		{
			toggleGroup.Clear();
		}

		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_UpdateNewMark();		// Window에서 읽지 않은 친구 메시지 갱신
		base.HideWindow(isAnimation);
	}
	
#region - Update (R : Related) -
	
	public void Init()
	{
		if (null != toggleGroup)
		{
			toggleGroup.SetToggleOn(0);
		}
		
		OpenFriendList(0);
	}

	/// <summary>
	/// A negative index refreshes the whole list, and a value of 0 or more refreshes that one item.
	/// Single-item refresh applies only to the Friend list. The Add and Request lists always reload
	/// fully.
	/// </summary>
	public void TryListUpdate(int _update_idx = -1)
	{
		switch(curListType)
		{
		case FriendListType.Friend:
			if (null != friendList)
			{
				if(_update_idx < 0)
					friendList.TryUpdateList(true);
				else
					friendList.TryUpdateItem(_update_idx);
			}
			break;
		case FriendListType.Add:
			if (null != addList)
			{
				addList.TryUpdateList(true);
			}
			break;
		case FriendListType.Request:
			if (null != requestList)
			{
				requestList.TryUpdateList(true);
			}
			break;
		}
	}

#endregion

#region - Button Click Event -

	void OnClickToggle(int _index, Toggle _toggle)
	{
		if(toggleGroup.IsSameToggle(_index, _toggle))
		{
			OpenFriendList(_index);
		}
	}

	/// <summary>
	/// Every list is closed before one is opened, so at most one list is open afterwards. The index
	/// is cast straight to FriendListType.
	/// </summary>
	void OpenFriendList(int _index)
	{
		CloseAllList();

		curListType = (FriendListType)_index;

		switch(curListType)
		{
		case FriendListType.Friend:
			if (null != friendList)
			{
				friendList.Open();
			}
			break;
		case FriendListType.Add:
			if (null != addList)
			{
				addList.Open();
			}
			break;
		case FriendListType.Request:
			if (null != requestList)
			{
				requestList.Open();
			}
			break;
		}
	}

	void CloseAllList()
	{
		if (null != friendList)
		{
			friendList.Close();
		}
		
		if (null != addList)
		{
			addList.Close();
		}
		
		if (null != requestList)
		{
			requestList.Close();
		}
	}

#endregion
}

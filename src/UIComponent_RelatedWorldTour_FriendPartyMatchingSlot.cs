/*
 * A friend slot variant that shows a friend's online or offline state and asks lobby status to
 * start party matching with that friend's account.
 */
using UnityEngine;

public class UIComponent_RelatedWorldTour_FriendPartyMatchingSlot : UIComponent_RelatedWorldTour_FriendSlot
{
	public GameObject onlineObj = null;
	public GameObject offlineObj = null;

	ClientLobbyStatus.OnlineFriendData _onlineData = null;

	public void Init(int _index, ClientLobbyStatus.OnlineFriendData _data)
	{
		// Passing null data to the base sets only the index and a false daily-present flag, and
		// the user info is filled from the online data instead.
		base.Init(_index, null);
		_onlineData = _data;

		if(null != _data)
		{
			InitUserInfo(_data.friendData.NICKNAME, _data.friendData.USE_CHARACTER_ID, _data.friendData.USER_GRADE_ID);
			SetActiveObj(_data.isOnline);
		}
	}

	void SetActiveObj(bool _is_online)
	{
		if(null != onlineObj)
		{
			onlineObj.SetActive(_is_online);
		}

		if(null != offlineObj)
		{
			offlineObj.SetActive(!_is_online);
		}
	}
	
	public void OnBtnClick_Matching()
	{
		if(null == _onlineData)
		{
			// Without online data the click is ignored.
			return;
		}

		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryFriend_PartyMatching(_onlineData.friendData.FRIEND_ACCOUNT_UID);
	}

}

/*
 * Shows one online-friend slot in a party matching popup. Init keeps the friend record, fills the
 * inherited user info from its nickname, character and grade, and shows either the online or the
 * offline marker. The matching button then sends that friend's account id to the lobby status as a
 * party match request.
 */
using UnityEngine;
using UnityEngine.UI;

using common;
using common.dto.web;
using common.util;

using Singleton.Data;

public class UIComponent_PopUp_Friend_PartyMatchingSlot : UIComponent_RelatedWorldTour_FriendSlot
{
    public GameObject onlineObj;
    public GameObject offlineObj;

    /// <summary>
    /// Stays null when Init got null data, and OnBtnClick_Matching then does nothing.
    /// </summary>
    private ClientLobbyStatus.OnlineFriendData _onlineData = null;

    //------------------------------------------------------------------------------------

    public void Init ( int _index , ClientLobbyStatus.OnlineFriendData _data )
    {
        // The base slot gets no friend data; the user info is filled below from _data instead.
        base.Init(_index, null);

        _onlineData = _data;

        // With null data the name, picture and markers keep whatever they showed before.
        if ( null != _data )
        {
            InitUserInfo(_data.friendData.NICKNAME, _data.friendData.USE_CHARACTER_ID, _data.friendData.USER_GRADE_ID);
            
            SetActiveObj(_data.isOnline);
        }
    }

    //------------------------------------------------------------------------------------

    private void SetActiveObj ( bool _is_online )
    {
        if ( null != onlineObj )
        {
            onlineObj.SetActive(_is_online);
        }

        // When both markers are assigned, exactly one of them is visible.
        if ( null != offlineObj )
        {
            offlineObj.SetActive(!_is_online);
        }
    }

    //------------------------------------------------------------------------------------

    //--------------------------------------- UI Button Event --------------------------------------

    public void OnBtnClick_Matching ()
    {
        if ( null == _onlineData )
        {
            return;
        }

        // 함께 플레이하기
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryFriend_PartyMatching(_onlineData.friendData.FRIEND_ACCOUNT_UID);
    }

    //--------------------------------------- UI Button Event --------------------------------------
}

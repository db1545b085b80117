/*
 * Friend-request slot: the accept button passes the slot's account UID and nickname to the lobby
 * status, and the reject button passes only the UID.
 */
using UnityEngine;
using UnityEngine.UI;

using Protocols;
using Protocols.GameData;
using common.util;

public class RelatedWorldTour_FriendSlot_Request : UIComponent_RelatedWorldTour_FriendSlot
{
    #region Constructor

    #endregion // Constructor

    #region Methods

    #endregion // Methods

    #region Public Method

    public void OnBtnClick_Accept()
    {
        // With no data set, a click does nothing.
        if(data != null)
        {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryFriend_Accept(data.FRIEND_ACCOUNT_UID, data.NICKNAME);
        }
    }

    public void OnBtnClick_Reject()
    {
        if (data != null)
        {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryFriend_Reject(data.FRIEND_ACCOUNT_UID);
        }
    }
    #endregion // Public Method
}

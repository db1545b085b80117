using common.dto.web;

/// <summary>
/// Request tab of the friend window: the friend requests received; each row
/// (RelatedWorldTour_FriendSlot_Request) accepts or rejects its own request.
/// </summary>
public class RelatedWorldTour_Friend_Request_List : RelatedWorldTour_Friend_Base
{
    #region Constructor

    #endregion // Constructor

    #region Methods

    /// <summary>
    /// Only the requests held in the list are shown, not the count announced before they are fetched.
    /// </summary>
    public override void TryUpdateList(bool _is_reset)
    {
        if (null != scrollContent)
            scrollContent.TryListUpdate(LobbyStatus.isFriend_ResponseList ? LobbyStatus.count_Friend_Response : 0, _is_reset);
    }

    protected override FRIEND FindFriend(int _index)
    {
        return LobbyStatus.FindFriend_Response(_index);
    }
    #endregion // Methods
}

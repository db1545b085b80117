/*
 * Fills the friend tab from the lobby status and sends each row's action for the friend in that
 * row. TryUpdateList sizes the list to the friend count and shows that count against the
 * Friend_List_Max constant. The row buttons map their slot to a list index through the scroll
 * content and send the request with that friend's account UID. Sending a present to all needs no
 * row.
 */
using UnityEngine.UI;

using common.dto.web;

/// <summary>
/// Friend tab of the friend window: the friend list, with a daily present to send to each friend
/// or to all at once, the dia a friend sent to receive, and removal. The row buttons pass their
/// slot.
/// </summary>
public class RelatedWorldTour_Friend_List : RelatedWorldTour_Friend_Base
{
    public Text countText;

    #region Constructor

    #endregion // Constructor

    #region Methods

    public override void TryUpdateList(bool _is_reset)
    {
        if (null != scrollContent)
            scrollContent.TryListUpdate(LobbyStatus.count_Friend, _is_reset);

        // The localized count string gets the current friend count and the maximum as its two
        // arguments.
        if (null != countText)
            countText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT", LobbyStatus.count_Friend.ToString(), common.util.singleton<common.GameDB>.instance.FindConstance("Friend_List_Max").ToString());
    }

    public void TryUpdateItem(int _index)
    {
        // Redraws only one row, for a change to a single friend.
        if (null != scrollContent)
            scrollContent.TryItemUpdate(_index);
    }

    protected override FRIEND FindFriend(int _index)
    {
        return LobbyStatus.FindFriend(_index);
    }

    FRIEND FindSlotFriend(UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        // The slot's position in the scroll list is used as the friend's index; a null scroll list
        // or slot gives no friend, so no request is sent.
        return (null != scrollContent && null != _slot) ? LobbyStatus.FindFriend(scrollContent.IndexOf(_slot)) : null;
    }
    #endregion // Methods

    #region Public Method

    public void OnBtnClick_SendPresent(UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        FRIEND data = FindSlotFriend(_slot);
        if (null != data)
            LobbyStatus.TryFriend_SendPresent(data.FRIEND_ACCOUNT_UID);
    }

    public void OnBtnClick_ReceiveDia(UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        FRIEND data = FindSlotFriend(_slot);
        if (null != data)
            LobbyStatus.TryFriend_ReceiveDia(data.FRIEND_ACCOUNT_UID);
    }

    public void OnBtnClick_Remove(UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        FRIEND data = FindSlotFriend(_slot);
        if (null != data)
            LobbyStatus.TryFriend_Remove(data.FRIEND_ACCOUNT_UID);
    }

    public void OnBtnClick_AllSendPresent()
    {
        LobbyStatus.TryFriend_AllSendPresent();
    }
    #endregion // Public Method
}

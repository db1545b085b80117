using UnityEngine;
using UnityEngine.UI;

using common.dto.web;

/// <summary>
/// Add tab of the friend window: search by nickname, the recommended players to ask, and the
/// requests already sent, which can be cancelled. The row buttons pass their slot.
/// </summary>
public class RelatedWorldTour_Friend_Add_List : MonoBehaviour
{
    public InputField searchInput;
    public UI_ScrollContent_FriendList recommendContent;
    public UI_ScrollContent_FriendList requestContent;

    ClientLobbyStatus LobbyStatus
    {
        get { return AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus; }
    }

    #region Constructor

    #endregion // Constructor

    #region Methods

    public void Open()
    {
        Helper_UI.SetActive(this, true);

        if (null != recommendContent)
        {
            // Plain assignment replaces any handler from an earlier Open, so reopening the tab
            // does not stack callbacks.
            recommendContent.eventUpdateItem = OnScrollUpdateRecommend;
            recommendContent.eventClearItem = OnScrollClearListItem;
        }
        if (null != requestContent)
        {
            requestContent.eventUpdateItem = OnScrollUpdateRequest;
            requestContent.eventClearItem = OnScrollClearListItem;
        }

        // Asks the server only while no recommendation is held.
        LobbyStatus.TryFriend_Recommend();
        // Runs after the callbacks are bound, so the reset fills the rows through the handlers
        // above.
        TryUpdateList(true);
    }

    public void Close()
    {
        Helper_UI.SetActive(this, false);
    }

    public void Clear()
    {
        if (null != recommendContent)
            recommendContent.Clear();
        if (null != requestContent)
            requestContent.Clear();
        Helper_UI.SetText(searchInput, string.Empty);
    }

    public void TryUpdateList(bool _is_reset)
    {
        // Each list takes its row count from LobbyStatus, and a content left unassigned is
        // skipped.
        if (null != recommendContent)
            recommendContent.TryListUpdate(LobbyStatus.count_Friend_Recommend, _is_reset);
        if (null != requestContent)
            requestContent.TryListUpdate(LobbyStatus.count_Friend_Request, _is_reset);
    }

    void OnScrollUpdateRecommend(int _index, UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        FRIEND_RECOMMEND data = LobbyStatus.FindFriend_Recommend(_index);
        // The recommendation is copied into a FRIEND so both lists can use the same slot type,
        // with ACCOUNT_UID becoming FRIEND_ACCOUNT_UID. A missing entry passes null to Init.
        _slot.Init(_index, (null == data) ? null : new FRIEND
        {
            FRIEND_ACCOUNT_UID = data.ACCOUNT_UID,
            NICKNAME = data.NICKNAME,
            USE_CHARACTER_ID = data.USE_CHARACTER_ID,
            USER_GRADE_ID = data.USER_GRADE_ID,
            LAST_LOGIN_DATE = data.LAST_LOGIN_DATE,
        });
    }

    void OnScrollUpdateRequest(int _index, UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        _slot.Init(_index, LobbyStatus.FindFriend_Request(_index));
    }

    void OnScrollClearListItem(int _index, UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        if (null != _slot)
            _slot.Clear();
    }
    #endregion // Methods

    #region Public Method

    public void OnBtnClick_Search()
    {
        // The text goes out as typed, with no trim or empty check here.
        if (null != searchInput)
            LobbyStatus.TryFriend_Search(searchInput.text);
    }

    public void OnBtnClick_RecommendRefresh()
    {
        LobbyStatus.TryFriend_RecommendRefresh();
    }

    public void OnBtnClick_Add(UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        // The row is found by the slot's position in recommendContent, so that position has to be
        // the index Init gave the slot. No request is sent when no recommendation is found.
        FRIEND_RECOMMEND data = (null != recommendContent) ? LobbyStatus.FindFriend_Recommend(recommendContent.IndexOf(_slot)) : null;
        if (null != data)
            LobbyStatus.TryFriend_Add(data.ACCOUNT_UID, data.NICKNAME);
    }

    public void OnBtnClick_RequestCancel(UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        FRIEND data = (null != requestContent) ? LobbyStatus.FindFriend_Request(requestContent.IndexOf(_slot)) : null;
        if (null != data)
            LobbyStatus.TryFriend_RequstCancel(data.FRIEND_ACCOUNT_UID);
    }
    #endregion // Public Method
}

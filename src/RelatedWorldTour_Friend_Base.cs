using UnityEngine;

using common.dto.web;

/// <summary>
/// One list tab of the friend window: its rows are the friends that FindFriend gives by index.
/// </summary>
public abstract class RelatedWorldTour_Friend_Base : MonoBehaviour
{
    public UI_ScrollContent_FriendList scrollContent;

    protected ClientLobbyStatus LobbyStatus
    {
        get { return AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus; }
    }

    #region Constructor

    #endregion // Constructor

    #region Methods

    public void Open()
    {
        Helper_UI.SetActive(this, true);

        if (null != scrollContent)
        {
            // Assignment replaces earlier handlers, so repeated Open calls do not stack them.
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
    /// Open calls this with true after binding the callbacks.
    /// </summary>
    public abstract void TryUpdateList(bool _is_reset);

    protected abstract FRIEND FindFriend(int _index);

    void OnScrollUpdateListItem(int _index, UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        // Whatever FindFriend returns for the index goes to the slot, including null.
        _slot.Init(_index, FindFriend(_index));
    }

    void OnScrollClearListItem(int _index, UIComponent_RelatedWorldTour_FriendSlot _slot)
    {
        if (null != _slot)
            _slot.Clear();
    }
    #endregion // Methods
}

/*
 * Shows the cards and reward of one collection group. Init hooks the scroll events and draws the
 * list; OnSelectCategory stores the group ID and redraws. TryListUpdate rebuilds the card list
 * from the game DB, sizes the scroll list to it and sets the reward from the group's collection
 * row. It shows the reward button when the lobby status reports the collection as saved on the
 * server. Tapping a card asks the lobby UI to show that card's details.
 */
using System.Collections.Generic;
using UnityEngine;

using GDS_ClientDefine;

/// <summary>
/// Card list of the collection window: the star cards of the selected collection group, its
/// reward, and the button that takes the reward once every card of the group is owned.
/// </summary>
public class RelatedWorldTour_Collection_BlackCard_List : MonoBehaviour
{
    public UI_ScrollContent_Collection_CategoryCardList scrollContent;
    public UIComponent_Reward reward;
    public GameObject rewardBtnObj;

    readonly List<GDS_CollectionList> _cardList = new List<GDS_CollectionList>();
    /// <summary>
    /// 0 means no group is picked: the list stays empty and no reward request is sent.
    /// </summary>
    int _groupID = 0;

    #region Constructor

    #endregion // Constructor

    #region Methods

    public void Init()
    {
        if (null != scrollContent)
        {
            scrollContent.eventUpdateItem = OnScrollUpdateListItem;
            scrollContent.eventClearItem = OnScrollClearListItem;
        }

        TryListUpdate();
    }

    public void Clear()
    {
        if (null != scrollContent)
            scrollContent.Clear();
        _cardList.Clear();
        _groupID = 0;
    }

    public void OnSelectCategory(GDE_StarGroup _star_type, int _group_id)
    {
        _groupID = _group_id;
        TryListUpdate();
    }

    public void TryListUpdate()
    {
        _cardList.Clear();
        // Clearing first means a group ID of 0 or less leaves the list empty.
        if (0 < _groupID)
            _cardList.AddRange(common.util.singleton<common.GameDB>.instance.FindCollection_GroupList(_groupID));

        if (null != scrollContent)
            scrollContent.TryListUpdate(_cardList.Count, true);

        GDS_Collection data = (0 < _groupID) ? common.util.singleton<common.GameDB>.instance.FindCollection(_groupID) : null;
        // With no group or no collection row, Init is not called and the reward keeps whatever it
        // showed before.
        if (null != reward && null != data)
            reward.Init(data.RewardType, data.RewardValue, data.RewardID);

        Helper_UI.SetActive(rewardBtnObj, AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsSaveServer_Collection(_groupID));
    }

    void OnScrollUpdateListItem(int _index, UIComponent_RelatedWorldTour_Collection_CategoryCardSlot _slot)
    {
        // Indexes outside the card list are ignored and leave the slot as it was.
        if (0 <= _index && _index < _cardList.Count)
            _slot.Init(_cardList[_index], OnSelectCard);
    }

    void OnScrollClearListItem(int _index, UIComponent_RelatedWorldTour_Collection_CategoryCardSlot _slot)
    {
        if (null != _slot)
            _slot.Clear();
    }

    void OnSelectCard(int _starcard_id)
    {
        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowCollectionCardInfo(_starcard_id);
    }
    #endregion // Methods

    #region Public Method

    /// <summary>
    /// The collection reward is asked by the group ID (the collection's ID on the server).
    /// </summary>
    public void OnBtnClick_Reward()
    {
        if (0 < _groupID)
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnRequest_CollectionReward(_groupID);
    }
    #endregion // Public Method
}

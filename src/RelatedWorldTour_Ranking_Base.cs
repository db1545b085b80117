using System.Collections.Generic;
using UnityEngine;

using common.dto;

/// <summary>
/// One ranking list of the ranking window: the rows of the given category, and the player's own
/// row (the club's row for club ranking) found among them.
/// </summary>
public class RelatedWorldTour_Ranking_Base : MonoBehaviour
{
    public UI_ScrollContent_RankingList scrollContent;

    protected Client_RankingData.RankingCategoryType _categoryType = Client_RankingData.RankingCategoryType.All;
    protected List<ranking_user> _rankingList = new List<ranking_user>();

    public ranking_user myRankData { get; private set; }

    #region Constructor

    #endregion // Constructor

    #region Methods

    /// <summary>
    /// A null list (nothing ranked yet) shows no rows.
    /// </summary>
    public void SetRankingList(Client_RankingData.RankingCategoryType _type, List<ranking_user> _list)
    {
        _categoryType = _type;
        _rankingList.Clear();
        if (null != _list)
            _rankingList.AddRange(_list);

        ClientLobbyStatus status = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
        long my_uid = (Client_RankingData.RankingCategoryType.Club == _type) ? status.GetClubUID() : status.GetAccountSerialID();
        myRankData = _rankingList.Find(data => data.account_uid == my_uid);
    }

    public virtual void Init()
    {
        if (null != scrollContent)
        {
            scrollContent.eventUpdateItem = OnScrollUpdateListItem;
            scrollContent.eventClearItem = OnScrollClearListItem;
            scrollContent.TryListUpdate(_rankingList.Count, true);
        }
    }

    public virtual void Clear()
    {
        if (null != scrollContent)
            scrollContent.Clear();
        _rankingList.Clear();
        myRankData = null;
    }

    void OnScrollUpdateListItem(int _index, UIComponent_RelatedWorldTour_RankingSlot _slot)
    {
        if (0 <= _index && _index < _rankingList.Count)
            _slot.Init(_categoryType, _rankingList[_index]);
    }

    void OnScrollClearListItem(int _index, UIComponent_RelatedWorldTour_RankingSlot _slot)
    {
        if (null != _slot)
            _slot.Clear();
    }
    #endregion // Methods
}

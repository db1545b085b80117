/*
 * Shared logic of the craft tabs that act on one owned star card. Opening the tab builds one row
 * per owned card, reusing earlier rows and hiding the extras. Picking a row looks the card up
 * again by UID, redraws the rows and resets the count to 1. SetCount keeps the count between 1 and
 * the card's stack, or at 0 with no card. Make is called only with a card and a count above 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using common.dto.web;

/// <summary>
/// A craft tab that works on one of the owned star cards: the cards are shown as
/// UIComponent_RelatedWorldTour_CraftCardSlot rows under cardListRoot, one is picked and a count
/// is chosen (1 up to the card's stack).
/// </summary>
public abstract class RelatedWorldTour_Craft_CardBase : SubWindowBase
{
    public Transform cardListRoot;
    public Text countText;

    /// <summary>
    /// Rows are created once and kept across opens; only the first cards.Count rows are shown.
    /// </summary>
    readonly List<UIComponent_RelatedWorldTour_CraftCardSlot> _slots = new List<UIComponent_RelatedWorldTour_CraftCardSlot>();
    protected STARCARD selectCard { get; private set; }
    protected int count { get; private set; }

    protected ClientLobbyStatus LobbyStatus
    {
        get { return AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus; }
    }

    #region Constructor

    #endregion // Constructor

    #region Methods

    public override void OpenSubWindow()
    {
        base.OpenSubWindow();
        TryUpdate();
    }

    public override void CloseSubWindow()
    {
        for (int i = 0; i < _slots.Count; ++i)
        {
            _slots[i].Clear();
            Helper_UI.SetActive(_slots[i], false);
        }
        selectCard = null;
        base.CloseSubWindow();
    }

    /// <summary>
    /// Redraws the cards after a craft changed them; a card no longer owned is unselected.
    /// </summary>
    public void TryUpdate()
    {
        List<STARCARD> cards = LobbyStatus.GetOwnedStarCardList() ?? new List<STARCARD>();
        // Looking the selection up again by UID makes selectCard point at the current card data
        // rather than the object picked earlier.
        selectCard = (null != selectCard) ? LobbyStatus.FindStarCardFromStarCardUID(selectCard.STARCARD_UID) : null;

        for (int i = 0; i < cards.Count; ++i)
        {
            if (_slots.Count <= i)
                _slots.Add(UIComponent_RelatedWorldTour_CraftCardSlot.CreateComponent(cardListRoot));
            _slots[i].Init(cards[i], null != selectCard && selectCard.STARCARD_UID == cards[i].STARCARD_UID, OnSelectCard);
            Helper_UI.SetActive(_slots[i], true);
        }
        for (int i = cards.Count; i < _slots.Count; ++i)
            Helper_UI.SetActive(_slots[i], false);

        // Clamps the kept count to the new stack, e.g. a count of 5 with a stack now of 3 becomes
        // 3.
        SetCount(count);
    }

    void OnSelectCard(long _card_uid)
    {
        selectCard = LobbyStatus.FindStarCardFromStarCardUID(_card_uid);
        TryUpdate();
        SetCount(1);
    }

    void SetCount(int _count)
    {
        int max = (null != selectCard) ? LobbyStatus.GetStarCardCount(selectCard) : 0;
        // With max 0 the range is 0 to 0, so the count is 0. With a stack of 4, counting up from 4
        // stays 4 and counting down from 1 stays 1.
        count = Mathf.Clamp(_count, (0 < max) ? 1 : 0, max);
        Helper_UI.SetText(countText, count.ToString());
    }

    protected abstract void Make();
    #endregion // Methods

    #region Public Method

    public void OnBtnClick_CountUp()
    {
        SetCount(count + 1);
    }

    public void OnBtnClick_CountDown()
    {
        SetCount(count - 1);
    }

    public void OnBtnClick_Make()
    {
        if (null != selectCard && 0 < count)
            Make();
    }
    #endregion // Public Method
}

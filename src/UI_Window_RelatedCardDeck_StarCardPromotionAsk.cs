/*
 * Lets the player choose a promotion target for one star card. SetWindowData stores the UID, loads
 * the swipe selector with the card's STARCARD_ID and fills five option slots; each completed swipe
 * refills them with the card's own ID and the newly selected ID. Confirm hands both IDs to the
 * reconfirm window and cancel hides. The selector and slots come from Initialize_AfterAwake or its
 * async form and must exist before SetWindowData.
 */
using System.Collections;
using UnityEngine;
using RenneRa.Window;
using Singleton.Data;
using common.dto.web;

public class UI_Window_RelatedCardDeck_StarCardPromotionAsk : UI_Window_RelatedCardDeck
{
    /// <summary>
    /// Found by the child name StarCardSelector in both initialization paths.
    /// </summary>
    protected UIComponent_BlackCard_SwipeSelector SwipeSelector = null;

    protected long StarCardUID = 0;

    protected UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot[] StarCardOptionList = new UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot[5];

    //AttachComponent
	[SerializeField]
	Transform OptionContainer;

    public UI_Window_RelatedCardDeck_StarCardPromotionAsk()
        : base(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_ASK, true)
    {

    }

    protected override void InitWindow()
    {
        base.InitWindow();
    }

    public override void Initialize_AfterAwake()
    {
        SwipeSelector = transform.FindChild("StarCardSelector").GetComponent<UIComponent_BlackCard_SwipeSelector>();

        AttachComponent();
    }

    public override IEnumerator Initialize_AfterAwake_Async()
    {
        SwipeSelector = transform.FindChild("StarCardSelector").GetComponent<UIComponent_BlackCard_SwipeSelector>();
        yield return null;

        yield return AttachComponentAsync();
    }

    public void SetWindowData(long starCardUID)
    {
        this.StarCardUID = starCardUID;
        this.SetupComponent();
    }

    /// <summary>
    /// Does nothing when the UID has no card record; otherwise the swipe handler is set again on
    /// every call.
    /// </summary>
    void SetupComponent()
	{
        STARCARD starCard = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindStarCardFromStarCardUID(this.StarCardUID);

        if (null == starCard)
        {
            return;
        }

        SwipeSelector.ReadyAllCards(starCard.STARCARD_ID);
        SwipeSelector.SetEventHandler(this.OnSwipeComplete);
        SetStarCardOptionList();
    }

    void SetStarCardOptionList()
    {
        STARCARD starCard = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindStarCardFromStarCardUID(this.StarCardUID);

        if (null == starCard)
        {
            return;
        }

        int count = StarCardOptionList.Length;
        for (int i = 0; i < count; ++i)
		{
            // Slot i shows option i + 1 for the card's own ID against the ID currently selected in
            // the swipe selector.
            StarCardOptionList[i].SetOptionData((GDE_StarCardOption)(i + 1), starCard.STARCARD_ID, SwipeSelector.GetCurrentSelectedStarCardID());
		}
    }

    void OnSwipeComplete()
    {
        this.SetStarCardOptionList();
    }

    public void OnBtnClicked_Confirm()
    {
        LobbyUI.Get().RelatedCardDeckUI_ShowStarCardPromotionReconfirm(this.StarCardUID, SwipeSelector.GetCurrentSelectedStarCardID());
    }

    public void OnBtnClicked_Cancel()
    {
        HideWindow(true);
    }

    void AttachComponent()
    {
        int _count = StarCardOptionList.Length;
        for (int i = 0; i < _count; ++i)
        {
            StarCardOptionList[i] = UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot.CreateComponent(OptionContainer);
        }
    }

    /// <summary>
    /// Waits for each slot's creation in turn, storing it through its callback in array order.
    /// </summary>
    IEnumerator AttachComponentAsync()
    {
        int _count = StarCardOptionList.Length;
        for (int i = 0; i < _count; ++i)
        {
            yield return UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot.CreateComponent_Async(
                OptionContainer, (c) => { StarCardOptionList[i] = c; });
        }
    }
}

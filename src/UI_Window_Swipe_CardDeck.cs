/*
 * Shows a scrolling window with eight in-use card slots above a grid of owned cards, and lets the
 * player place a chosen card into a slot. Server data arrives through ReceiveServerData, which
 * sizes the layout, fills the set effect texts, creates owned card components and binds both lists
 * to the lobby status. Picking a card calls ActiveChangeCardDeck, which enters a change mode;
 * picking a slot then calls OnChangeCardDeck_Start, which checks the move and sends a slot update
 * request. On success the lobby status is updated, two dummy cards are tweened to show the swap,
 * the tween completion leaves change mode, and a set effect update may follow. ReplaceStarCardUID,
 * ToUseCardDeckSlotIndex and IsUseCardDeckChangeLocation carry state from one of these steps to
 * the next.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using RenneRa.Window;
using Network.Web.Client;
using common.net.msg.web;
using common.net.msg.web.request;
using common.net.msg.web.response;
using common;
using common.dto.web;
using common.logic.game;
using Singleton.Data;
using common.util;

public class UI_Window_Swipe_CardDeck : WindowOutGame
{
    [SerializeField]
    private UnityEngine.UI.ScrollRect ScrollRect;
    [SerializeField]
    private RectTransform UseCardDeckContainer;
    [SerializeField]
    private RectTransform OwnedCardCardContainer;

    /// <summary>
    /// Shown together with the change container while a card is waiting for a target slot, and
    /// hidden again once the move animation starts.
    /// </summary>
    [SerializeField]
    private RectTransform TrickPanel;
    /// <summary>
    /// Parent of the use dummy, the floating copy of the card being placed.
    /// </summary>
    [SerializeField]
    private RectTransform UseDummyCardDeckHolder;
    /// <summary>
    /// Parent of the keep dummy, the floating copy of the card that sat in the target slot.
    /// </summary>
    [SerializeField]
    private RectTransform KeepDummyCardDeckHolder;
    [SerializeField]
    private RectTransform ChangeCardDeckContainer;

    //================================================================================

    protected UILinker Linker;

    /// <summary>
    /// Parent of the in-use slot components; found under UseCardDeckContainer in InitWindow.
    /// </summary>
    protected Transform UseCardDeckHolder;
    protected Transform OwnedCardDeckHolder;
    /// <summary>
    /// Grid settings of the owned holder; ReSize reads its padding, cell size and spacing to
    /// compute the owned area height.
    /// </summary>
    protected UnityEngine.UI.GridLayoutGroup OwnedCardDeckHolderGLG;
    protected RectTransform OwnedCardDeckContainer_TitleBar;

    /// <summary>
    /// Fixed count of in-use slots; AttachComponent fills every entry, and a slot's array index is
    /// the 0-based slot number sent to the server plus one.
    /// </summary>
    protected UIComponent_UseDeck[] UseCardDeckList = new UIComponent_UseDeck[8];
    /// <summary>
    /// Grows in CreateDynamicComponent to match the owned card count; entries past the current data
    /// count are hidden, not removed.
    /// </summary>
    protected List<UIComponent_OwnedDeck> OwnedCardDeckList = new List<UIComponent_OwnedDeck>();

    /// <summary>
    /// An owned-style component that shows the card being placed while change mode is open; its
    /// StarCardUID is the card sent in the slot update request.
    /// </summary>
    protected UIComponent_OwnedDeck UseDummyCardDeck;
    /// <summary>
    /// A use-style component holding a copy of the target slot's card, so the old card can be
    /// animated away from the slot.
    /// </summary>
    protected UIComponent_UseDeck KeepDummyCardDeck;

    /// <summary>
    /// True when the chosen card is already in the in-use deck, so the change moves a card between
    /// slots rather than bringing an owned card in.
    /// </summary>
    protected bool IsUseCardDeckChangeLocation = false;
    /// <summary>
    /// 0-based target slot chosen in OnChangeCardDeck_Start and read again by the request, the
    /// animation and the completion step.
    /// </summary>
    protected int ToUseCardDeckSlotIndex = 0;
    /// <summary>
    /// Card picked by the player; set by ActiveChangeCardDeck and loaded into the use dummy.
    /// </summary>
    protected long ReplaceStarCardUID = 0;

    /// <summary>
    /// Order applied to the owned list each time SetOwnedCardDeckList runs; changed by the two sort
    /// buttons.
    /// </summary>
    protected SortType CurrentStarCardSortType = SortType.GroupOrder;

    //================================================================================

    private LTDescr[] TweenMove = new LTDescr[2];

    //================================================================================

    public UI_Window_Swipe_CardDeck() : base(WindowID.SWIPE_WINDOW_CARDDECK, true)
    {

    }

    //================================================================================

    protected override void InitWindow()
    {
        // The same Holder child supplies both the transform used as a parent for new components
        // and the grid layout used for sizing.
        UseCardDeckHolder = UseCardDeckContainer.FindChild("Holder").GetComponent<Transform>();
        OwnedCardDeckHolder = OwnedCardCardContainer.FindChild("Holder").GetComponent<Transform>();
        OwnedCardDeckHolderGLG = OwnedCardCardContainer.FindChild("Holder").GetComponent<UnityEngine.UI.GridLayoutGroup>();
        OwnedCardDeckContainer_TitleBar = OwnedCardCardContainer.FindChild("Title").GetComponent<RectTransform>();

        // Components are linked before base.InitWindow so later Helper_Linker calls can find the
        // named objects.
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        base.InitWindow();
    }

    public override void Initialize_AfterAwake()
    {
        // Creates the eight slots and both dummies synchronously; Initialize_AfterAwake_Async does
        // the same work spread over coroutine steps.
        AttachComponent();
    }

    public override IEnumerator Initialize_AfterAwake_Async()
    {
        yield return AttachComponentAsync();
    }

    //================================================================================

    public override void ReceiveServerData()
    {
        // Size is set before position and before components are filled, so the content area
        // matches the current owned count.
        ReSize();
        RePosition();

        SetupComponent();

        // Components must exist before RenewalAllCardDeckList, because SetOwnedCardDeckList only
        // fills entries that already exist in OwnedCardDeckList.
        CreateDynamicComponent();
        RenewalAllCardDeckList();
    }

    public override void RefreshStatusValue()
    {
        SetAllCardDeckButtonState();
        ReleaseSelectedAllCardDeck();

        // A vertical normalized position of 1 shows the top of the scroll content, where the
        // in-use slots are.
        ScrollRect.verticalNormalizedPosition = 1.0f;
    }

    public override void SwipeWindowActivation(bool isActive)
    {
        // The frame is changed only when its active state differs from the requested one.
        if (isActive != Helper_Linker.ActiveInHierarchy(Linker, "Window_Frame"))
        {
            Helper_Linker.SetActiveLinkedGO(Linker, "Window_Frame", isActive);
        }
    }

    //================================================================================
    // Project Method

    // UseCardDeck
    private void SetUseCardDeckList()
    {
        // Entry i of this list is bound to slot i, and the slot receives i as its index so its
        // events report that slot back.
        List<long> SelectedStarCardUIDList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetUseCardDeckList();
        
        for (int i = 0, count = SelectedStarCardUIDList.Count; i < count; ++i)
        {
            UseCardDeckList[i].gameObject.SetActive(true);
            UseCardDeckList[i].SetToggleLinkedObject("Normal");
            UseCardDeckList[i].SetUseDeck(SelectedStarCardUIDList[i], i);
            UseCardDeckList[i].SetCardDeckState(UIComponent_UseDeck.CardDeckState.NORMAL);
            // Clicking a slot during change mode reaches OnChangeCardDeck_Start with this slot's
            // index.
            UseCardDeckList[i].SetEventHandler_OnChangeCardDeck(OnChangeCardDeck_Start);
            UseCardDeckList[i].SetEventHandler_ActiveChangeCardDeck(ActiveChangeCardDeck);
            UseCardDeckList[i].SetEventHandler_ReleaseSelectedAllCardDeck(ReleaseSelectedAllCardDeck);
        }
    }

    private void SetUseCardDeckStateList(UIComponent_UseDeck.CardDeckState state)
    {
        // Applies the state to all eight slots, including any not filled by SetUseCardDeckList.
        for(int i=0, count = UseCardDeckList.Length; i < count; ++i)
        {
            UseCardDeckList[i].SetCardDeckState(state);
        }
    }

    private void SetUseCardDeckButtonState()
    {
        for (int i = 0, count = UseCardDeckList.Length; i < count; ++i)
        {
            UseCardDeckList[i].SetButtonState();
        }
    }

    private void ReleaseSelectedUseCardDeck()
    {
        for (int i = 0, count = UseCardDeckList.Length; i < count; ++i)
        {
            // Only selected slots are reset; slots in other states such as CHANGE keep their
            // state.
            if (UseCardDeckList[i].CurrentState == UIComponent_UseDeck.CardDeckState.SELECT)
            {
                UseCardDeckList[i].SetToggleLinkedObject("Normal");
                UseCardDeckList[i].SetCardDeckState(UIComponent_UseDeck.CardDeckState.NORMAL);
            }
        }
    }

    private void ActivateCurrentlyVisibleUseCardDeck(RectTransform rc)
    {
        for (int i = 0, count = UseCardDeckList.Length; i < count; ++i)
        {
            // A slot's frame stays visible when either its top or its bottom point lies inside the
            // given rectangle, so a slot cut off at the edge of the viewport is still shown.
            if (RectTransformUtility.RectangleContainsScreenPoint(rc, UseCardDeckList[i].GetTopPosition()) ||
                RectTransformUtility.RectangleContainsScreenPoint(rc, UseCardDeckList[i].GetBottomPosition()))
            {
                UseCardDeckList[i].WindowFrame.gameObject.SetActive(true);
            }
            else
            {
                UseCardDeckList[i].WindowFrame.gameObject.SetActive(false);
            }
        }
    }

    //================================================================================

    // OwnedCardDeck
    private void SetOwnedCardDeckList()
    {
        List<STARCARD> StarCardList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedCardDeckList();
        // The list is sorted in place through ref, so component i below shows the i-th card in the
        // current sort order.
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortOwnedStarCardList(ref StarCardList, CurrentStarCardSortType);

        for (int i = 0, count = StarCardList.Count; i < count; ++i)
        {
            // Components are filled only up to the count that already exists;
            // CreateDynamicComponent is what adds missing ones.
            if (OwnedCardDeckList.Count > i && null != OwnedCardDeckList[i])
            {
                OwnedCardDeckList[i].gameObject.SetActive(true);
                OwnedCardDeckList[i].SetToggleLinkedObject("Normal");
                OwnedCardDeckList[i].SetOwnedDeck(StarCardList[i].STARCARD_UID);
                OwnedCardDeckList[i].SetCardDeckState(UIComponent_OwnedDeck.CardDeckState.NORMAL);
                OwnedCardDeckList[i].SetEventHandler_ActiveChangeCardDeck(ActiveChangeCardDeck);
                OwnedCardDeckList[i].SetEventHandler_ReleaseSelectedAllCardDeck(ReleaseSelectedAllCardDeck);
            }
        }
        ClientLobbyStatus lobbyStatus = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
        if (lobbyStatus == null)
        {
            return;
        }

		// The localized text receives two values: the owned card count first, then the total card
		// count.
		string countText = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_STARCARD_CATEGORY_OWNED_COUNT", new string[] { lobbyStatus.GetOwnedStarCardListCount().ToString(), lobbyStatus.GetAllStarCardCount().ToString() });
		Helper_Linker.SetText(Linker, "CardDeckCount_Text", countText);
    }

    private void SetOwnedCardDeckButtonState()
    {
        for (int i = 0, count = OwnedCardDeckList.Count; i < count; ++i)
        {
            OwnedCardDeckList[i].SetButtonState();
        }
    }

    private void ReleaseSelectedOwnedCardDeck()
    {
        for (int i = 0, count = OwnedCardDeckList.Count; i < count; ++i)
        {
            if (OwnedCardDeckList[i].CurrentState == UIComponent_OwnedDeck.CardDeckState.SELECT)
            {
                OwnedCardDeckList[i].SetToggleLinkedObject("Normal");
                OwnedCardDeckList[i].SetCardDeckState(UIComponent_OwnedDeck.CardDeckState.NORMAL);
            }
        }
    }

    private void ActivateCurrentlyVisibleOwnedCardDeck(RectTransform rc)
    {
        for (int i = 0, count = OwnedCardDeckList.Count; i < count; ++i)
        {
            if (RectTransformUtility.RectangleContainsScreenPoint(rc, OwnedCardDeckList[i].GetTopPosition()) ||
                RectTransformUtility.RectangleContainsScreenPoint(rc, OwnedCardDeckList[i].GetBottomPosition()))
            {
                OwnedCardDeckList[i].WindowFrame.gameObject.SetActive(true);
            }
            else
            {
                OwnedCardDeckList[i].WindowFrame.gameObject.SetActive(false);
            }
        }
    }

    //================================================================================

    // Setting Up The Effect
    private void SetupComponent()
    {
        ClientLobbyStatus lobbyStatus = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
        if (lobbyStatus == null)
        {
            return;
        }

        // Entry i of this list feeds the text named SetEffect0{i+1}_Text, so entry 0 feeds
        // SetEffect01_Text and entry 1 feeds SetEffect02_Text.
        List<int> SelectSetEffectIDList = lobbyStatus.GetSelectSetEffectIDList();
        if (SelectSetEffectIDList == null)
        {
            return;
        }

        for (int i = 0, count = SelectSetEffectIDList.Count; i < count; ++i)
        {
            // A positive ID shows the effect's name and description; zero or below clears the
            // text. If a positive ID has no set effect entry, the old text is left as it was.
            if (SelectSetEffectIDList[i] > 0)
            {
                GDS_ClientDefine.GDS_SetBuff SetEffect = GameDB.instance.FindSetEffect(SelectSetEffectIDList[i]);
                if (null != SetEffect)
                {
                    string setEffectText_key = string.Format("SetEffect0{0}_Text", (i + 1));
					string Name = UIUtility.GetSetEffect_Name_LK(SetEffect.InName);
					string Description = UIUtility.GetSetEffect_Desc_LK(SetEffect.InName);
					string countText = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_STARCARD_SETBUFF_COUNT", new string[] { Name, Description });
					Helper_Linker.SetText(Linker, setEffectText_key, countText);
                }
            }
            else
            {
                string setEffectText_key = string.Format("SetEffect0{0}_Text", (i + 1));
				Helper_Linker.SetText(Linker, setEffectText_key, string.Empty);
            }
        }
    }

    //================================================================================

    // Window
    public void ReleaseSelectedAllCardDeck()
    {
        // Clears the selection in both lists; slot and owned components call this through their
        // event handlers.
        ReleaseSelectedUseCardDeck();
        ReleaseSelectedOwnedCardDeck();
    }

    public void SetEffectText()
    {
        // Public entry that redraws only the set effect texts, used after a set effect update
        // succeeds.
        SetupComponent();
    }

    //================================================================================

    // RefreshStatus (Inner)
    private void RenewalAllCardDeckList()
    {
        SetUseCardDeckList();
        SetOwnedCardDeckList();
    }

    private void SetAllCardDeckButtonState()
    {
        SetUseCardDeckButtonState();
        SetOwnedCardDeckButtonState();
    }

    private void ActivateCurrentlyVisibleDeck()
    {
        // Both lists are tested against the scroll viewport, because they share one scroll
        // content.
        ActivateCurrentlyVisibleUseCardDeck(ScrollRect.viewport);
        ActivateCurrentlyVisibleOwnedCardDeck(ScrollRect.viewport);
    }

    //================================================================================

    // Change CardDeck - LINK FROM EVENT

    public void ActiveChangeCardDeck(long starCardUID)
    {
        // Entry point of change mode, reached from a slot or owned card's event handler with the
        // card the player picked.
        ReplaceStarCardUID = starCardUID;

        // Setting IsUseCardDeckChangeLocation
        IsUseCardDeckChangeLocation = false;

        // The flag becomes true if any in-use slot already holds the picked card.
        for (int i = 0, count = UseCardDeckList.Length; i < count; ++i)
        {
            if (UseCardDeckList[i].StarCardUID == ReplaceStarCardUID)
            {
                IsUseCardDeckChangeLocation = true;
            }
        }

        // Every slot is put into the CHANGE state, which is where a slot click is read as the
        // target for the picked card.
        SetUseCardDeckStateList(UIComponent_UseDeck.CardDeckState.CHANGE);
        ChangeCardDeckContainer.gameObject.SetActive(true);
        TrickPanel.gameObject.SetActive(true);

        SetUseDummyCardDeck();

        // Scrolls to the top so the slots are in view, and locks vertical scrolling until
        // InactiveChangeCardDeck turns it back on.
        ScrollRect.verticalNormalizedPosition = 1.0f;
        ScrollRect.vertical = false;

    }

    /// <summary>
    /// Leaves change mode: slots return to NORMAL, both dummies and the change container are
    /// hidden, scrolling is allowed again and slot selection animations stop.
    /// </summary>
    public void InactiveChangeCardDeck()
    {
        SetUseCardDeckStateList(UIComponent_UseDeck.CardDeckState.NORMAL);
        ChangeCardDeckContainer.gameObject.SetActive(false);
        KeepDummyCardDeck.gameObject.SetActive(false);
        UseDummyCardDeck.gameObject.SetActive(false);

        ScrollRect.vertical = true;

        for (int i = 0, count = UseCardDeckList.Length; i < count; ++i)
        {
            UseCardDeckList[i].StopSelectAnim();
        }
    }

    /// <summary>
    /// Loads the picked card into the use dummy and resets it to the centre of its holder at normal
    /// scale before showing it.
    /// </summary>
    private void SetUseDummyCardDeck()
    {
        UseDummyCardDeck.SetOwnedDeck(ReplaceStarCardUID);
        UseDummyCardDeck.transform.localScale = Vector3.one;
        UseDummyCardDeck.transform.localPosition = Vector3.zero;
        UseDummyCardDeck.SetCardDeckState(UIComponent_OwnedDeck.CardDeckState.CHANGE);
        // Closing the use dummy in change mode leads back to InactiveChangeCardDeck, which cancels
        // the change without a request.
        UseDummyCardDeck.SetEventHandler_InactiveChangeCardDeck(InactiveChangeCardDeck);
        UseDummyCardDeck.gameObject.SetActive(true);
    }

    /// <summary>
    /// Copies the card currently in the target slot into the keep dummy and places the dummy
    /// exactly over that slot in world space, so it can later be animated away from it.
    /// </summary>
    private void SetKeepDummyCardDeck(int index)
    {
        UIComponent_UseDeck TargetCardDeck = GetSelectedUseCardDeck(index);
        if (null != TargetCardDeck)
        {
            // The keep dummy is not a real slot, so it is given index 0 rather than the target
            // slot's index.
            KeepDummyCardDeck.SetUseDeck(TargetCardDeck.StarCardUID, 0);
            KeepDummyCardDeck.transform.localScale = TargetCardDeck.transform.localScale;
            KeepDummyCardDeck.transform.position = TargetCardDeck.transform.position;
            KeepDummyCardDeck.gameObject.SetActive(true);
        }
    }
    
    //================================================================================

    public void OnChangeCardDeck_Start(int index)
    {
        // STARCARD
        STARCARD MyStarCard = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindStarCardFromStarCardUID(UseDummyCardDeck.StarCardUID);
        // The move is dropped without a message if the card being placed is not in the lobby
        // status or has no game data entry.
        if (null == MyStarCard)
        {
            return;
        }
        GDS_ClientDefine.GDS_StarCard MyStarCard_GameDB = GameDB.instance.FindStarCard(MyStarCard.STARCARD_ID);
        if (null == MyStarCard_GameDB)
        {
            return;
        }

        // Check Overlap
        if (IsUseCardDeckChangeLocation)
        {
            // Same Place Check
            UIComponent_UseDeck TargetcardDeck = GetSelectedUseCardDeck(index);
            if (null != TargetcardDeck && TargetcardDeck.StarCardUID == ReplaceStarCardUID)
            {
                AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(PopUpID.CAN_NOT_SAME_PLACE_ALLOCATE, LobbyUI.ButtonState.ONE_BTN_CONFIRM, null, 0, 0, 0, 0);
                return;
            }
        }
        else
        {
            // Skill Check
            if (MyStarCard_GameDB.CardType == GDE_StarCardType.GDE_SCT_StarCard)
            {
                GDS_ClientDefine.GDS_StarCardSkill SelectedSkill = GameDB.instance.FindStarCardSkill_UIMain(MyStarCard_GameDB.SkillID);
                if (null != SelectedSkill && IsUseCardDeckSkillOverlap(index, SelectedSkill.SkillID))
                {
                    AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(PopUpID.CAN_NOT_OVERLAP_SKILL, LobbyUI.ButtonState.ONE_BTN_CONFIRM, null, SelectedSkill.SkillID, MyStarCard.GRADE, 0, 0);
                    return;
                }
            }
        }

        // The target index is stored before the keep dummy and the request, since both read it.
        ToUseCardDeckSlotIndex = index;
        SetKeepDummyCardDeck(index);
        OnRequest_ChangeCardDeck();
    }

    /// <summary>
    /// Runs after the server accepts the slot update; tweens still running from an earlier change
    /// are cancelled first so two animations never drive the dummies at once.
    /// </summary>
    private void OnChangeCardDeck_Move()
    {
        for (int i = 0; i < TweenMove.Length; ++i)
        {
            if (null != TweenMove[i])
            {
                TweenMove[i].cancel();
                TweenMove[i] = null;
            }
        }

        // UseCardDeck
        UIComponent_UseDeck TargetUseCardDeck = GetSelectedUseCardDeck(ToUseCardDeckSlotIndex);
        if(null == TargetUseCardDeck)
        {
            return;
        }

        // The target slot is set to Disable while the dummies move over it, and
        // OnChangeCardDeckCompletion sets it back to Normal.
        TargetUseCardDeck.SetToggleLinkedObject("Disable");

        if (IsUseCardDeckChangeLocation)
        {
            // Finds the slot whose card matches the keep dummy's card, which is the other slot
            // taking part in the swap.
            UIComponent_UseDeck KeepUseCardDeck = GetSelectedUseCardDeck(KeepDummyCardDeck.StarCardUID);
            if (null != KeepUseCardDeck)
            {
                KeepUseCardDeck.SetToggleLinkedObject("Disable");

                // Location Init
                UseDummyCardDeck.transform.position = KeepUseCardDeck.transform.position;

                TweenMove[0] = LeanTween.move(UseDummyCardDeck.gameObject, KeepDummyCardDeck.transform.position, 0.55f).setEase(LeanTweenType.easeOutQuint);
                TweenMove[1] = LeanTween.move(KeepDummyCardDeck.gameObject, UseDummyCardDeck.transform.position, 0.55f).setEase(LeanTweenType.easeOutQuint);
            }
        }
        else
        {
            // For an owned card, the keep dummy flies from the target slot down to the matching
            // owned card over 0.45 seconds while the use dummy flies into the slot.
            UIComponent_OwnedDeck TargetOwnedCardDeck = GetSelectedOwnedCardDeck(KeepDummyCardDeck.StarCardUID);
            if (null != TargetOwnedCardDeck)
            {
                TargetOwnedCardDeck.SetToggleLinkedObject("Disable");

                TweenMove[0] = LeanTween.move(UseDummyCardDeck.gameObject, KeepDummyCardDeck.transform.position, 0.45f).setEase(LeanTweenType.easeOutQuint);
                TweenMove[1] = LeanTween.move(KeepDummyCardDeck.gameObject, TargetOwnedCardDeck.transform.position, 0.45f).setEase(LeanTweenType.easeOutQuint);
            }
        }

        // If no tween was started because a lookup failed, completion runs at once so change mode
        // is still closed.
        if (null != TweenMove[1])
        {
            TweenMove[1].setOnComplete(OnChangeCardDeckCompletion);
        }
        else
        {
            OnChangeCardDeckCompletion();
        }
        // The input-blocking panel is hidden as soon as the animation is set up, not when it ends.
        TrickPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Resets the components disabled during the move back to Normal, then leaves change mode;
    /// nothing happens if the target slot cannot be found.
    /// </summary>
    private void OnChangeCardDeckCompletion()
    {
        UIComponent_UseDeck TargetUseCardDeck = GetSelectedUseCardDeck(ToUseCardDeckSlotIndex);
        if (null != TargetUseCardDeck)
        {
            if (IsUseCardDeckChangeLocation)
            {
                UIComponent_UseDeck KeepUseCardDeck = GetSelectedUseCardDeck(KeepDummyCardDeck.StarCardUID);
                if (null != KeepUseCardDeck)
                {
                    KeepUseCardDeck.SetToggleLinkedObject("Normal");
                }
            }
            else
            {
                UIComponent_OwnedDeck StayOwnedCardDeck = GetSelectedOwnedCardDeck(KeepDummyCardDeck.StarCardUID);
                if (null != StayOwnedCardDeck)
                {
                    StayOwnedCardDeck.SetToggleLinkedObject("Normal");
                }
            }

            TargetUseCardDeck.SetToggleLinkedObject("Normal");
            InactiveChangeCardDeck();
        }
    }

    /// <summary>
    /// Returns the slot at the given position, or null when the index is outside 0 to 7.
    /// </summary>
    private UIComponent_UseDeck GetSelectedUseCardDeck(int index)
    {
        for (int i = 0, count = UseCardDeckList.Length; i < count; ++i)
        {
            if (index == i)
            {
                return UseCardDeckList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first slot holding the card, or null when no slot holds it.
    /// </summary>
    private UIComponent_UseDeck GetSelectedUseCardDeck(long starCardUID)
    {
        for (int i = 0, count = UseCardDeckList.Length; i < count; ++i)
        {
            if (UseCardDeckList[i].StarCardUID == starCardUID)
            {
                return UseCardDeckList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first owned component showing the card, or null when none does.
    /// </summary>
    private UIComponent_OwnedDeck GetSelectedOwnedCardDeck(long starCardUID)
    {
        for(int i=0, count = OwnedCardDeckList.Count; i<count; ++i)
        {
            if (OwnedCardDeckList[i].StarCardUID == starCardUID)
            {
                return OwnedCardDeckList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The target slot is skipped because its card is about to be replaced. A slot whose card is
    /// not found is skipped. Any other failed lookup ends the scan with false, so slots after it
    /// are not checked.
    /// </summary>
    private bool IsUseCardDeckSkillOverlap(int index, int skillID)
    {
        for(int i=0, count = UseCardDeckList.Length; i < count; ++i)
        {
            if(index == i)
            {
                continue;
            }

            STARCARD MyStarCard = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindStarCardFromStarCardUID(UseCardDeckList[i].StarCardUID);
            if(null == MyStarCard)
            {
                continue;
            }

            GDS_ClientDefine.GDS_StarCard MyStarCard_GameDB = GameDB.instance.FindStarCard(MyStarCard.STARCARD_ID);
            if(null == MyStarCard_GameDB)
            {
                return false;
            }

            // Only cards of the star card type have a skill compared; slots holding other types
            // never count as an overlap.
            if(MyStarCard_GameDB.CardType == GDE_StarCardType.GDE_SCT_StarCard)
            {
                GDS_ClientDefine.GDS_StarCardSkill SelectedSkill = GameDB.instance.FindStarCardSkill_UIMain(MyStarCard_GameDB.SkillID);
                if(null == SelectedSkill)
                {
                    return false;
                }

                if(SelectedSkill.SkillID == skillID)
                {
                    return true;
                }
            }
        }
        return false;
    }

    //================================================================================

    private void OnRequest_ChangeCardDeck()
    {
        // The first argument is 1, the same deck number the set effect request sends as deck_num;
        // the slot is sent 1-based, so slot index 0 becomes 1 and index 7 becomes 8.
        common.net.msg.web.request.starcard_deck_slot_update RequestMyCardDeckUpdateSlot = new common.net.msg.web.request.starcard_deck_slot_update(1, (byte)(ToUseCardDeckSlotIndex + 1), UseDummyCardDeck.StarCardUID);
        if(null != RequestMyCardDeckUpdateSlot)
        {
            HttpProtocolManager.GetInstance().Request(RequestMyCardDeckUpdateSlot, OnSuccess_ChangeCardDeck, null, true);
        }
    }

    /// <summary>
    /// Only a success result changes anything; on any other result nothing in this method runs.
    /// </summary>
    private void OnSuccess_ChangeCardDeck(common.net.msg.web.response.header response)
    {
        common.net.msg.web.response.starcard_deck_slot_update starcard_deck_slot_update_res = response as common.net.msg.web.response.starcard_deck_slot_update;
        if (response.result_code == result.success)
        {
            // Update
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetUseCardDeckList(starcard_deck_slot_update_res.deck_list);
            // The lobby status is updated with the server's deck list before the window is told to
            // take new server data, so the redraw shows the new deck.
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CARDDECK);

            // The animation runs after the refresh, so the component lookups by card ID use the
            // slots as rebound to the new deck list.
            OnChangeCardDeck_Move();

            // keep going on to set effect
            if (false == IsUseCardDeckChangeLocation && !AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsCheckSetEffect())
            {
                OnRequest_SetEffectUpdate();
            }
        }
    }

    private void OnRequest_SetEffectUpdate()
    {
        // Sends the current deck's two buff IDs back for deck 1; no request is sent when the lobby
        // status has no current deck.
        common.net.msg.web.request.deck_buff_update RequestStarCardSetEffectUpdate = new common.net.msg.web.request.deck_buff_update();
        if (null != RequestStarCardSetEffectUpdate)
        {
            DECK CurrentUseDeck = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetUseCardDeck();
            if(null != CurrentUseDeck)
            {
                RequestStarCardSetEffectUpdate.deck_num = 1;
                RequestStarCardSetEffectUpdate.buff_id_1 = CurrentUseDeck.BUFF_ID_1;
                RequestStarCardSetEffectUpdate.buff_id_2 = CurrentUseDeck.BUFF_ID_2;

                HttpProtocolManager.GetInstance().Request(RequestStarCardSetEffectUpdate, OnSuccess_SetEffectUpdate, null, true);
            }
        }
    }

    private void OnSuccess_SetEffectUpdate(common.net.msg.web.response.header response)
    {
        if(response.result_code == result.success)
        {
            common.net.msg.web.response.deck_buff_update deck_buff_update_res = response as common.net.msg.web.response.deck_buff_update;

            // The returned deck info replaces the stored deck before the set effect texts are
            // redrawn from it.
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalDeck(deck_buff_update_res.deck_info);
            SetEffectText();
        }
    }

    //================================================================================

    private void RePosition()
    {
        float renewalHolderSizeY = 
            OwnedCardDeckHolderGLG.padding.top +
            OwnedCardDeckHolderGLG.padding.bottom +
            (OwnedCardDeckHolderGLG.cellSize.y + OwnedCardDeckHolderGLG.spacing.y) * GetOwnedDeckRowCount() + 
            OwnedCardDeckContainer_TitleBar.rect.height * 0.5f;
        // Keeps the owned container's x position and places its y at the use container's top
        // offset minus the use container's height.
        OwnedCardCardContainer.localPosition = Vector3.right * OwnedCardCardContainer.localPosition.x + Vector3.up * (UseCardDeckContainer.offsetMax.y - UseCardDeckContainer.rect.height);
    }

    private void ReSize()
    {
        // Owned area height is padding plus one cell and one spacing per row plus the title
        // height. With padding 10 and 10, cell 200, spacing 20, three rows and a 60 title bar it
        // is 20 + 660 + 60 = 740.
        float renewalHolderSizeY =
            OwnedCardDeckHolderGLG.padding.top +
            OwnedCardDeckHolderGLG.padding.bottom +
            (OwnedCardDeckHolderGLG.cellSize.y + OwnedCardDeckHolderGLG.spacing.y) * GetOwnedDeckRowCount() +
            OwnedCardDeckContainer_TitleBar.rect.height;
        OwnedCardCardContainer.sizeDelta = new Vector2(OwnedCardCardContainer.rect.width, renewalHolderSizeY);
        // The scroll content height is the sum of the in-use area and the owned area, so the
        // scroll range covers both.
        ScrollRect.content.sizeDelta = new Vector2(ScrollRect.content.sizeDelta.x, UseCardDeckContainer.rect.height + OwnedCardCardContainer.rect.height);
    }

    //================================================================================

    private int GetOwnedDeckRowCount()
    {
        int ownedCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedCardDeckList().Count;
        // Rounds count divided by four up, for rows of four. With 10 cards: 10 * 0.25 = 2.5, plus
        // 1 because 10 % 4 is not 0, giving 3.5, which the int cast turns into 3. With 8 cards: 2
        // + 0 = 2. With none: 0.
        return (int)((ownedCount * 0.25f) + ((ownedCount % 4 == 0) ? 0 : 1));
    }

    private int GetNotOwnedRowCount()
    {
        int notOwnedCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetNotOwnedCardDeckList().Count;
        return (int)((notOwnedCount * 0.25f) + ((notOwnedCount % 4 == 0) ? 0 : 1));
    }

    //================================================================================

    public void OnValueChanged()
    {
        // Scroll callback that re-runs the visibility test so only slots and owned cards inside
        // the viewport keep their frames active.
        ActivateCurrentlyVisibleDeck();
    }

    public void OnBtnClick_GradeSorting()
    {
        // Switches the Btn link to its GroupSort state, sets grade order, and redraws the owned
        // list in that order.
        Helper_Linker.ToggleLinkedObject(Linker, "Btn", "GroupSort");
        CurrentStarCardSortType = SortType.GradeOrder;
        SetOwnedCardDeckList();
    }

    public void OnBtnClick_GroupSorting()
    {
        // Switches the Btn link to its GradeSort state, sets group order, and redraws the owned
        // list in that order.
        Helper_Linker.ToggleLinkedObject(Linker, "Btn", "GradeSort");
        CurrentStarCardSortType = SortType.GroupOrder;
        SetOwnedCardDeckList();
    }

    public void OnBtnClick_SetEffect()
    {
        AbstractGlobalInstance<LobbyUI>.Get().RelatedCardDeckUI_ShowStarCardSetEffect();
    }

    public void OnBtnClick_CardBack()
    {
        AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.POPUP_WINDOW_STARCARD_BACK, true);
    }


    public void OnBtnClick_Tutorial()
    {
        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowTutorial(WindowID.SWIPE_WINDOW_CARDDECK, 0);
    }


    //================================================================================

    private void CreateDynamicComponent()
    {
        List<STARCARD> dataList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedCardDeckList();
        // The component list is grown to match the data but never shrunk. Extra components from a
        // longer earlier list are hidden.
        if (OwnedCardDeckList.Count != dataList.Count)
        {
            for (int i = 0, count = dataList.Count; i < count; ++i)
            {
                if (OwnedCardDeckList.Count < i + 1)
                {
                    OwnedCardDeckList.Add(UIComponent_OwnedDeck.CreateComponent(OwnedCardDeckHolder));
                    OwnedCardDeckList[i].SetCardDeckState(UIComponent_OwnedDeck.CardDeckState.NORMAL);
                }
            }
            for (int i = dataList.Count; i < OwnedCardDeckList.Count; ++i)
            {
                OwnedCardDeckList[i].gameObject.SetActive(false);
            }
        }

        // Unity cannot start a coroutine on an inactive object, so the visibility test is only
        // scheduled while the window is active in the hierarchy.
        if (this.gameObject.activeInHierarchy == true)
        {
            StartCoroutine(StartRutine());
        }
    }

    private IEnumerator StartRutine()
    {
        // Waits for the next fixed update before testing visibility, instead of testing in the
        // same call that just created and resized the components.
        yield return new WaitForFixedUpdate();
        ActivateCurrentlyVisibleDeck();
    }


    //================================================================================

    #region Attach Component

    private void AttachComponent()
    {
        // Every one of the eight slots gets a component here, so later loops over UseCardDeckList
        // can use each entry without a null check.
        for (int i = 0; i < UseCardDeckList.Length; ++i)
        {
            UseCardDeckList[i] = UIComponent_UseDeck.CreateComponent(UseCardDeckHolder);
        }

        UseDummyCardDeck = UIComponent_OwnedDeck.CreateComponent(UseDummyCardDeckHolder);
        KeepDummyCardDeck = UIComponent_UseDeck.CreateComponent(KeepDummyCardDeckHolder);
    }

    private IEnumerator AttachComponentAsync()
    {
        for (int i = 0; i < UseCardDeckList.Length; ++i)
        {
            // Each slot's creation is awaited before the next begins, and the callback stores the
            // new component into the array.
            yield return UIComponent_UseDeck.CreateComponent_Async(UseCardDeckHolder,
                (UIComponent_UseDeck c) =>
                {
                    UseCardDeckList[i] = c;
                });
        }

        // The dummies are created after the slots, in the same order as in AttachComponent.
        yield return UIComponent_OwnedDeck.CreateComponent_Async(UseDummyCardDeckHolder,
            (UIComponent_OwnedDeck c) =>
            {
                UseDummyCardDeck = c;
            });

        yield return UIComponent_UseDeck.CreateComponent_Async(KeepDummyCardDeckHolder,
            (UIComponent_UseDeck c) =>
            {
                KeepDummyCardDeck = c;
            });
    }

    #endregion Attach Component
}

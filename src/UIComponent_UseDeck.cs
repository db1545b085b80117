/*
 * Drives one slot of the active deck: it shows a card's exp bar, small card, new mark and upgrade
 * or evolution cost, and reports taps to its owner through callbacks. Awake builds the child
 * components; SetUseDeck then stores the UID and Index and fills them. Taps move CurrentState from
 * NORMAL to SELECT and back, while in CHANGE a tap reports Index through the change handler. The
 * Change button starts a looping highlight and asks the owner to start change mode with this
 * card's UID; StopSelectAnim undoes the highlight. The owner wires the handlers and sets
 * CurrentState through SetCardDeckState.
 */
using UnityEngine;
using System.Collections;
using common.def;

/// <summary>
/// Deck slot for a card in the active deck at a given Index, with a looping select animation during
/// change mode.
/// </summary>
[AddComponentMenu("RenneRa/UIComponent/UseDeck")]
public class UIComponent_UseDeck : UILinker
{
    public UnityEngine.Transform WindowFrame;

    /// <summary>
    /// Parent for the exp bar that AttachComponent creates in Awake.
    /// </summary>
    public UnityEngine.Transform ExpBarHolder;

    /// <summary>
    /// Parent for the small star card that AttachComponent creates in Awake.
    /// </summary>
    public UnityEngine.Transform StarCardHolder;

    /// <summary>
    /// CurrentState starts as NONE, the enum default, and a tap in NONE matches no branch, so it
    /// does nothing until the owner sets a state.
    /// </summary>
    public enum CardDeckState
    {
        NONE,
        NORMAL,
        SELECT,
        CHANGE,
    }

    /// <summary>
    /// Slot position in the used deck, passed back through the change handler.
    /// </summary>
    public int Index { get; protected set; }
    public long StarCardUID { get; protected set; }
    public CardDeckState CurrentState { get; protected set; }

    /// <summary>
    /// Animation on this object that plays the select loop; DoSelectAnim_CardDeck skips playing
    /// when it is null.
    /// </summary>
    protected Animation SelectAnim;
    /// <summary>
    /// Its rect height gives the offsets in GetTopPosition and GetBottomPosition.
    /// </summary>
    protected RectTransform Self_RT;

    /// <summary>
    /// Both children exist only after Awake, so SetUseDeck must not run before it.
    /// </summary>
    protected UIComponent_ExpBar ExpBar;
    protected UIComponent_StarCard_S StarCard;

    /// <summary>
    /// Receives Index when this slot is tapped in CHANGE state.
    /// </summary>
    private CallbackInt OnEventHandler_OnChangeCardDeck = null;
    /// <summary>
    /// Receives this card's UID when the Change button starts change mode.
    /// </summary>
    private CallbackLong OnEventHandler_ActiveChangeCardDeck = null;
    /// <summary>
    /// Asks the owner to clear every slot's selection before this slot changes its own.
    /// </summary>
    private CallbackEmpty OnEventHandler_ReleaseSelectedAllCardDeck = null;

    private void Awake()
    {
        SelectAnim = GetComponent<Animation>();
        Self_RT = GetComponent<RectTransform>();

        LinkAllComponent();
        // Children are created inactive here; SetupComponent activates them once data is set.
        AttachComponent();
    }

    #region Setter/Getter/Toggle
    public void SetCardDeckState(CardDeckState state)
    {
        // Stores the state only; the visual is switched separately through the "State" linked
        // group.
        this.CurrentState = state;
    }

    public void SetToggleLinkedObject(string tag)
    {
        Helper_Linker.ToggleLinkedObject(this, "State", tag);
    }
    #endregion

    #region Main
    public void SetUseDeck(long StarCardUID, int index)
    {
        // Index and UID are stored before SetupComponent and SetButtonState, which read them.
        this.Index = index;
        this.StarCardUID = StarCardUID;

        SetupComponent();
        SetButtonState();
    }

    /// <summary>
    /// Same rule as the owned deck slot: max grade blocks, evolution condition shows evolution
    /// cost, else upgrade cost only on a non-evolution step with enough stacks.
    /// </summary>
    public void SetButtonState()
    {
        ClientLobbyStatus tStatus = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;

        if (tStatus == null)
        {
            return;
        }

        // A max grade card shows NotUpgrade even when it has stacks or gold to spare.
        if (tStatus.IsMaxiumGradeStarCard(StarCardUID))
        {
            Helper_Linker.ToggleLinkedObject(this, "BtnGroup", "NotUpgrade");	// 업그레이드 불가
        }
        else
        {
            if (tStatus.IsStarCardAnEvolvableCondition(StarCardUID))
            {
                int needMoneyForUpgrade = tStatus.GetStarCardEvolutionCost(StarCardUID);
                // Yellow when gold covers the cost, orange otherwise.
                string hexColorCode = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold() >= needMoneyForUpgrade ? "FBE444" : "FF661D";
                Color color = UIUtility.HexToColor(hexColorCode, 1.0f);

                Helper_Linker.SetMoney(this, "Cost_Money", needMoneyForUpgrade);
                Helper_Linker.SetMoneyColor(this, "Cost_Money", color);

                Helper_Linker.ToggleLinkedObject(this, "BtnGroup", "Upgrade");	// 소지금 부족 및 승급연출
            }
            else
            {
                // A card on an evolution step that has not met the evolution condition gets
                // NotUpgrade whatever its stack count.
                if (tStatus.IsStarCardAnEvolvableStep(StarCardUID) == false)
                {
                    if (tStatus.IsStarCardAnUpgradebleStack(StarCardUID))
                    {
                        int needMoneyForUpgrade = tStatus.GetStarCardUpgradeCost(StarCardUID);
                        string hexColorCode = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold() >= needMoneyForUpgrade ? "FBE444" : "FF661D";
                        Color color = UIUtility.HexToColor(hexColorCode, 1.0f);

                        Helper_Linker.SetMoney(this, "Cost_Money", needMoneyForUpgrade);
                        Helper_Linker.SetMoneyColor(this, "Cost_Money", color);

                        Helper_Linker.ToggleLinkedObject(this, "BtnGroup", "Upgrade");	// 소지금 부족 및 승급연출
                    }
                    else
                    {
                        Helper_Linker.ToggleLinkedObject(this, "BtnGroup", "NotUpgrade");	// 업그레이드 불가
                    }
                }
                else
                {
                    Helper_Linker.ToggleLinkedObject(this, "BtnGroup", "NotUpgrade");       // 업그레이드 불가
                }
            }
        }
    }

    private void SetupComponent()
    {
        // The exp bar is filled before it is activated, so it does not appear with empty data.
        ExpBar.SetData(StarCardUID);
        ExpBar.gameObject.SetActive(true);

        StarCard.SetOwnedDeck(StarCardUID);
        StarCard.gameObject.SetActive(true);

        // Reads the new mark flag from lobby status on each setup, so it reflects the current
        // status.
        bool isNewMark = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsStarCardNewMark(StarCardUID);
        Helper_Linker.SetActiveLinkedGO(this, "NewMark", isNewMark);
    }

    /// <summary>
    /// Stops the frame highlight and loop animation started by OnBtnClick_Change.
    /// </summary>
    public void StopSelectAnim()
    {
        // Both checks mean calling this when nothing is highlighted changes nothing.
        if (Helper_Linker.ActiveInHierarchy(this, "Frame_Line"))
        {
            Helper_Linker.SetActiveLinkedGO(this, "Frame_Line", false);
        }

        if (AnimationUtil.IsPlayingAnimation(SelectAnim, "UseDeck_Seleted_Loop"))
        {
            AnimationUtil.StopAnimation(SelectAnim, "UseDeck_Seleted_Loop");
        }
    }
    #endregion

    public Vector3 GetTopPosition()
    {
        // Half the rect height times 0.01 gives the world offset; a 150-unit slot puts the top
        // 0.75 above the centre.
        Vector3 posTop = new Vector3(transform.position.x, transform.position.y + (Self_RT.rect.height * 0.5f * 0.01f));
        return posTop;
    }

    public Vector3 GetBottomPosition()
    {
        Vector3 posTop = new Vector3(transform.position.x, transform.position.y - (Self_RT.rect.height * 0.5f * 0.01f));
        return posTop;
    }

    private void DoSelectAnim_CardDeck()
    {
        if (null != SelectAnim)
        {
            // Loop mode keeps the clip running until StopSelectAnim stops it.
            AnimationUtil.PlayAnimation(SelectAnim, "UseDeck_Seleted_Loop", WrapMode.Loop, 1.0f);
        }
    }

    #region Handler
    public void SetEventHandler_OnChangeCardDeck(CallbackInt hanlder)
    {
        // Each setter replaces the earlier handler; leaving one null turns its action into
        // nothing.
        this.OnEventHandler_OnChangeCardDeck = hanlder;
    }

    public void SetEventHandler_ActiveChangeCardDeck(CallbackLong hanlder)
    {
        this.OnEventHandler_ActiveChangeCardDeck = hanlder;
    }

    public void SetEventHandler_ReleaseSelectedAllCardDeck(CallbackEmpty hanlder)
    {
        this.OnEventHandler_ReleaseSelectedAllCardDeck = hanlder;
    }
    #endregion

    #region UIEvent
    /// <summary>
    /// Unlike the owned slot, tapping a selected used slot returns it to NORMAL itself; in CHANGE
    /// mode it reports its Index.
    /// </summary>
    public void OnBtnClick_CardDeck()
    {
        if (CurrentState == CardDeckState.NORMAL)
        {
            // Selections are released before this slot selects itself, so a reset of all slots
            // cannot undo the new SELECT.
            if (OnEventHandler_ReleaseSelectedAllCardDeck != null)
            {
                OnEventHandler_ReleaseSelectedAllCardDeck();
            }

            // Recomputes costs and their colours so gold spent since setup is shown.
            SetButtonState();
            ToggleLinkedObject("State", "Select");
            SetCardDeckState(CardDeckState.SELECT);
        }
        else if (CurrentState == CardDeckState.SELECT)
        {
            // Returns to NORMAL by itself without calling the release handler, so other slots are
            // left as they are.
            ToggleLinkedObject("State", "Normal");
            SetCardDeckState(CardDeckState.NORMAL);
        }
        else if (CurrentState == CardDeckState.CHANGE)
        {
            if (OnEventHandler_OnChangeCardDeck != null)
            {
                OnEventHandler_OnChangeCardDeck(Index);
            }
        }
    }

    public void OnBtnClick_Information()
    {
		AbstractGlobalInstance<LobbyUI>.Get().RelatedCardDeckUI_ShowStarCardInformation_OwnedStarCard(StarCardUID);
    }

    /// <summary>
    /// Starts the highlight before clearing other selections, then enters change mode with this
    /// card's UID.
    /// </summary>
    public void OnBtnClick_Change()
    {
        // The highlight and frame line start before the release handler runs.
        DoSelectAnim_CardDeck();

        if (!Helper_Linker.ActiveInHierarchy(this, "Frame_Line"))
        {
            Helper_Linker.SetActiveLinkedGO(this, "Frame_Line", true);
        }

        if (OnEventHandler_ReleaseSelectedAllCardDeck != null)
        {
            OnEventHandler_ReleaseSelectedAllCardDeck();
        }

        if (OnEventHandler_ActiveChangeCardDeck != null)
        {
            // The owner receives the UID, not Index; Index only goes back through the change
            // handler.
            OnEventHandler_ActiveChangeCardDeck(StarCardUID);
        }
    }
    #endregion

    private void AttachComponent()
    {
        ExpBar = UIComponent_ExpBar.CreateComponent(ExpBarHolder);
        StarCard = UIComponent_StarCard_S.CreateComponent(StarCardHolder);
    }

    public static UIComponent_UseDeck CreateComponent(Transform parent)
    {
        GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_UseDeck");
        GameObject gameObject = GameObject.Instantiate(prefab);

        gameObject.transform.localScale = prefab.transform.localScale;
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.SetParent(parent, false);
        // Left inactive so the caller can call SetUseDeck before the slot is shown.
        gameObject.SetActive(false);

        return gameObject.GetComponent<UIComponent_UseDeck>();
    }

    /// <summary>
    /// Coroutine creation; unlike the owned slot it does not wait a frame before placing the
    /// instance.
    /// </summary>
    public static IEnumerator CreateComponent_Async(Transform parent, System.Action<UIComponent_UseDeck> OnCreate)
    {
        GameObject _prefab = null;
        
        // Waits until the loader has finished; _prefab stays null unless its callback runs.
        yield return UIUtility.CreateComponent_OutGame_Async("UIComponent_UseDeck", p => { _prefab = p; });

        GameObject _gameObject = GameObject.Instantiate(_prefab);
        
        _gameObject.transform.localScale = _prefab.transform.localScale;
        _gameObject.transform.localPosition = Vector3.zero;
        _gameObject.transform.SetParent(parent, false);
        _gameObject.SetActive(false);

        // OnCreate runs once, with the inactive component, in the step that instantiated it.
        OnCreate(_gameObject.GetComponent<UIComponent_UseDeck>());
    }
}

/*
 * One owned star card entry in a deck list. It holds a child exp bar and a small star card, shows
 * a new mark, and picks the upgrade button group and cost colour from the lobby status. Awake
 * links components and creates both children under their holders, so SetOwnedDeck must run after
 * Awake. Button clicks report to callbacks that the owner registers. The component sets only
 * SELECT itself; every other state comes from outside through SetCardDeckState.
 */
using UnityEngine;
using System.Collections;
using common.def;

[AddComponentMenu("RenneRa/UIComponent/OwnedDeck")]
public class UIComponent_OwnedDeck : UILinker
{
    public UnityEngine.Transform WindowFrame;

    public UnityEngine.Transform ExpBarHolder;

    public UnityEngine.Transform StarCardHolder;

    /// <summary>
    /// NONE is CurrentState's default until SetCardDeckState is called. A card deck click in NONE
    /// does nothing.
    /// </summary>
    public enum CardDeckState
    {
        NONE,
        NORMAL,
        SELECT,
        CHANGE,
    }

    public long StarCardUID { get; protected set; }
    public CardDeckState CurrentState { get; protected set; }

    protected RectTransform Self_RT;

    protected UIComponent_ExpBar ExpBar;
    protected UIComponent_StarCard_S StarCard;

    /// <summary>
    /// The owner registers these handlers. Each one is called only when it is non-null, so an unset
    /// handler is simply skipped.
    /// </summary>
    private CallbackLong OnEventHandler_ActiveChangeCardDeck = null;
    private CallbackEmpty OnEventHandler_InactiveChangeCardDeck = null;
    private CallbackEmpty OnEventHandler_ReleaseSelectedAllCardDeck = null;

    private void Awake()
    {
        Self_RT = GetComponent<RectTransform>();

        LinkAllComponent();
        AttachComponent();
    }

    #region Setter/Getter/Toggle
    public void SetCardDeckState(CardDeckState state)
    {
        this.CurrentState = state;
    }

    public void SetToggleLinkedObject(string tag)
    {
        Helper_Linker.ToggleLinkedObject(this, "State", tag);
    }
    #endregion

    #region Main
    /// <summary>
    /// Both steps read StarCardUID, so it is stored first.
    /// </summary>
    public void SetOwnedDeck(long starCardUID)
    {
        this.StarCardUID = starCardUID;

        SetupComponent();
        SetButtonState();
    }

    /// <summary>
    /// Checks run in this order: maximum grade shows NotUpgrade. An evolvable condition shows
    /// Upgrade with the evolution cost. Otherwise an evolvable step shows NotUpgrade. A card that
    /// is not at an evolvable step shows Upgrade with the upgrade cost if it has an upgradable
    /// stack, and NotUpgrade if not.
    /// </summary>
    public void SetButtonState()
    {
        ClientLobbyStatus tStatus = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;

        if (tStatus == null)
        {
            return;
        }

        if (tStatus.IsMaxiumGradeStarCard(StarCardUID))
        {
            Helper_Linker.ToggleLinkedObject(this, "BtnGroup", "NotUpgrade");	// 업그레이드 불가
        }
        else
        {
            if (tStatus.IsStarCardAnEvolvableCondition(StarCardUID))
            {
                int needMoneyForUpgrade = tStatus.GetStarCardEvolutionCost(StarCardUID);
                // The first colour is used when gold covers the cost and the second when it falls
                // short. For example, 100 gold against a cost of 150 picks FF661D. The Upgrade
                // group is shown either way.
                string hexColorCode = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold() >= needMoneyForUpgrade ? "FBE444" : "FF661D";
                Color color = UIUtility.HexToColor(hexColorCode, 1.0f);

                Helper_Linker.SetMoney(this, "Cost_Money", needMoneyForUpgrade);
                Helper_Linker.SetMoneyColor(this, "Cost_Money", color);

                Helper_Linker.ToggleLinkedObject(this, "BtnGroup", "Upgrade");	// 소지금 부족 및 승급연출
            }
            else
            {
                // Reached when the evolution condition is not met. A card at an evolvable step
                // then stays NotUpgrade and never falls through to the upgrade cost.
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

    /// <summary>
    /// Both children were created inactive, so they are switched on only after their data is set.
    /// </summary>
    private void SetupComponent()
    {

        ExpBar.SetData(StarCardUID);
        ExpBar.gameObject.SetActive(true);

        StarCard.SetOwnedDeck(StarCardUID);
        StarCard.gameObject.SetActive(true);

        bool isNewMark = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsStarCardNewMark(StarCardUID);
        Helper_Linker.SetActiveLinkedGO(this, "NewMark", isNewMark);
    }

    public Vector3 GetTopPosition()
    {
        // Offsets the world Y by half the rect height scaled by 0.01. A height of 200 gives +1.0.
        // Z is always 0 because of the two-argument constructor.
        Vector3 posTop = new Vector3(transform.position.x, transform.position.y + (Self_RT.rect.height * 0.5f * 0.01f));
        return posTop;
    }

    public Vector3 GetBottomPosition()
    {
        Vector3 posTop = new Vector3(transform.position.x, transform.position.y - (Self_RT.rect.height * 0.5f * 0.01f));
        return posTop;
    }
    #endregion

    #region Handler
    public void SetEventHandler_ActiveChangeCardDeck(CallbackLong hanlder)
    {
        this.OnEventHandler_ActiveChangeCardDeck = hanlder;
    }

    public void SetEventHandler_InactiveChangeCardDeck(CallbackEmpty hanlder)
    {
        this.OnEventHandler_InactiveChangeCardDeck = hanlder;
    }

    public void SetEventHandler_ReleaseSelectedAllCardDeck(CallbackEmpty hanlder)
    {
        this.OnEventHandler_ReleaseSelectedAllCardDeck = hanlder;
    }
    #endregion

    #region UIEvent
    /// <summary>
    /// The release handler runs before this deck marks itself SELECT. Anything the handler resets
    /// on this deck is therefore set again afterwards.
    /// </summary>
    public void OnBtnClick_CardDeck()
    {
        if (CurrentState == CardDeckState.NORMAL)
        {
            if (OnEventHandler_ReleaseSelectedAllCardDeck != null)
            {
                OnEventHandler_ReleaseSelectedAllCardDeck();
            }

            SetButtonState();
            ToggleLinkedObject("State", "Select");
            SetCardDeckState(CardDeckState.SELECT);
        }
        else if (CurrentState == CardDeckState.SELECT)
        {
            if (OnEventHandler_ReleaseSelectedAllCardDeck != null)
            {
                OnEventHandler_ReleaseSelectedAllCardDeck();
            }
        }
        else if (CurrentState == CardDeckState.CHANGE)
        {
            if (OnEventHandler_InactiveChangeCardDeck != null)
            {
                OnEventHandler_InactiveChangeCardDeck();
            }
        }
    }

    /// <summary>
    /// Selections are released first, then this card's UID is passed to the change handler.
    /// </summary>
    public void OnBtnClick_Allocate()
    {
        if (OnEventHandler_ReleaseSelectedAllCardDeck != null)
        {
            OnEventHandler_ReleaseSelectedAllCardDeck();
        }

        if (OnEventHandler_ActiveChangeCardDeck != null)
        {
            OnEventHandler_ActiveChangeCardDeck(StarCardUID);
        }
    }

    public void OnBtnClick_Information()
    {
		AbstractGlobalInstance<LobbyUI>.Get().RelatedCardDeckUI_ShowStarCardInformation_OwnedStarCard(StarCardUID);
    }
    #endregion

    /// <summary>
    /// Called from Awake, so both children exist before any SetOwnedDeck call.
    /// </summary>
    private void AttachComponent()
    {
        ExpBar = UIComponent_ExpBar.CreateComponent(ExpBarHolder);
        StarCard = UIComponent_StarCard_S.CreateComponent(StarCardHolder);
    }

    public static UIComponent_OwnedDeck CreateComponent(Transform parent)
    {
        GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_OwnedDeck");
        GameObject gameObject = GameObject.Instantiate(prefab);

        gameObject.transform.localScale = prefab.transform.localScale;
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.SetParent(parent, false);
        gameObject.SetActive(false);

        return gameObject.GetComponent<UIComponent_OwnedDeck>();
    }

    /// <summary>
    /// Waits for the prefab to load through a callback, instantiates it, and waits one frame before
    /// setting the transform. The inactive component is handed to OnCreate instead of being
    /// returned.
    /// </summary>
    public static IEnumerator CreateComponent_Async(Transform parent, System.Action<UIComponent_OwnedDeck> OnCreate)
    {
        GameObject _prefab = null;

        yield return UIUtility.CreateComponent_OutGame_Async("UIComponent_OwnedDeck", p => { _prefab = p; });

        GameObject _gameObject = GameObject.Instantiate(_prefab);

        yield return null;

        _gameObject.transform.localScale = _prefab.transform.localScale;
        _gameObject.transform.localPosition = Vector3.zero;
        _gameObject.transform.SetParent(parent, false);
        _gameObject.SetActive(false);

        OnCreate(_gameObject.GetComponent<UIComponent_OwnedDeck>());
    }
}

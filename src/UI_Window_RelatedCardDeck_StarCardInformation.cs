/*
 * Shows one star card in detail and runs its upgrade. A caller picks the card with
 * SetOwnedStarCard (by UID) or SetNotOwnedStarCard (by ID, optionally with a grade), and
 * SetupComponent then redraws the texts, card visual, stack gauge, five option slots and button
 * row from LobbyManager's lobby status. The upgrade button opens the promotion window, sends a
 * starcard_upgrade request, or offers a gold purchase. A successful response updates lobby data
 * and enters the UPGRADE flow state, which locks input and plays a clip that Update polls each
 * frame; when the clip ends, the options animate, input unlocks and everything is redrawn. The
 * card visual and slots come from Initialize_AfterAwake or its async form and must exist before
 * any setter runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using common.dto.web;
using common.net.msg.web.request;
using common.net.msg.web.response;

using Network.Web.Client;
using Singleton.Component;

using RenneRa.Window;

public class UI_Window_RelatedCardDeck_StarCardInformation : UI_Window_RelatedCardDeck
{
	/// <summary>
	/// Flow states: NONE and CLOSED carry no callbacks, while UPGRADE starts the upgrade clip on
	/// enter and polls for its end on update.
	/// </summary>
	private enum StateID
	{
		NONE,
		CLOSED,
		UPGRADE,
	}

    //인스펙터창에서 할당
    [SerializeField]
    private Button AllocateButton;
    [SerializeField]
    private Button UpgradeButton;
    [SerializeField]
    private Button CloseButton;
    [SerializeField]
    private Transform StarCardHolder;
    [SerializeField]
    private Transform OptionContainer;
    [SerializeField]
    private UIComponent_ProgressBar StackBar;
    [SerializeField]
    private UIComponent_ProgressBar FullStackBar;

    //코드상 셋팅
	protected UILinker								Linker;
    /// <summary>
    /// Large card visual created under StarCardHolder by AttachComponent; it stays null until then,
    /// which SetStarCard checks before drawing.
    /// </summary>
    protected UIComponent_StarCard_L				StarCard = null;
	protected Animation								_Animation = null;
	/// <summary>
	/// Clip last started by StateUpgrade_OnEnter. Close, Escape, Allocate and Upgrade are ignored
	/// while this clip plays; it is empty until the first upgrade.
	/// </summary>
	protected string								CurrentAniName = string.Empty;

    //Data
    protected int StarCardID = 0;
    /// <summary>
    /// The setters fill one of StarCardID and StarCardUID and zero the other, and lookups pass both
    /// to GetDBStarCard; the not-owned setters leave the UID at 0.
    /// </summary>
    protected long StarCardUID = 0;
    /// <summary>
    /// Grade supplied with a card that is not owned; GDE_SCG_None means none was given, and the
    /// card visual and option slots then fall back to GDE_SCG_S.
    /// </summary>
    protected GDE_StarCardGrade StarCardGrade = GDE_StarCardGrade.GDE_SCG_None;

    //Components
    protected UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot[] StarCardOptionList = new UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot[5];
	/// <summary>
	/// Every grade color changer anywhere under this window, gathered once in InitWindow and
	/// recolored together by SetStarCard.
	/// </summary>
	protected List<UIComponent_ColorChangeByStarcardGrade>			AllColorChanger = new List<UIComponent_ColorChangeByStarcardGrade>();

    // 카드 정보창 최적화
    FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();

	public UI_Window_RelatedCardDeck_StarCardInformation()
		: base(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_INFORMATION, false)
	{

	}

    /// <summary>
    /// Drives the flow controller every frame; in UPGRADE this is what notices that the clip has
    /// ended.
    /// </summary>
    private void Update()
    {
        this.FlowControl.UpdateState();
    }

    /// <summary>
    /// Linker is linked before anything else because every text, gauge and button container is
    /// later reached through it by name.
    /// </summary>
    protected override void InitWindow()
	{
		_Animation = this.transform.GetComponent<Animation>();
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();

        // 카드 정보창 최적화
        this.MakeFlowControl();

        //컨테이너 상관없이 뒤져서 가져옴
		UIComponent_ColorChangeByStarcardGrade[] changer = this.transform.GetComponentsInChildren<UIComponent_ColorChangeByStarcardGrade>();
		for(int i = 0; i < changer.Length; ++i)
		{
			AllColorChanger.Add(changer[i]);
		}

        base.InitWindow();
	}

    /// <summary>
    /// Both initialization paths fill StarCard and the five option slots; one of them has to run
    /// before a card is set, since SetOptionList uses the slots without a null check.
    /// </summary>
    public override void Initialize_AfterAwake()
    {
        AttachComponent();
    }

    public override IEnumerator Initialize_AfterAwake_Async()
    {
        yield return AttachComponentAsync();
    }

    /// <summary>
    /// Redraws the already chosen card from fresh lobby data before the base handling runs.
    /// </summary>
    public override void ReceiveServerData()
	{
		SetupComponent();
		base.ReceiveServerData();
	}

    /// <summary>
    /// The escape handler is added on show and the same delegate removed on hide, pairing escape
    /// handling with visibility.
    /// </summary>
    public override void ShowWindow(bool isAnimation)
    {
        SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Close);
        base.ShowWindow(isAnimation);
    }

    public override void HideWindow(bool isAnimation)
    {
        SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Close);
        base.HideWindow(isAnimation);
    }

    /// <summary>
    /// Ignored while a web request is pending or the upgrade clip plays, the same guard the close
    /// button uses.
    /// </summary>
    void OnEscape_Close()
    {
        if (HttpProtocolManager.GetInstance().IsWaitingResponse == true)
        {
            return;
        }

        if (AnimationUtil.IsPlayingAnimation(this._Animation, this.CurrentAniName) == false)
        {
            this.HideWindow(true);
        }
    }

    /// <summary>
    /// Clears ID and grade so the owned card is described by its UID, then redraws at once.
    /// </summary>
    public void SetOwnedStarCard(long starCardUID)
	{
        this.StarCardID = 0;
        this.StarCardUID = starCardUID;
		this.StarCardGrade = GDE_StarCardGrade.GDE_SCG_None;
		SetupComponent();
	}

    public void SetNotOwnedStarCard(int starCardID)
    {
        this.StarCardUID = 0;
        this.StarCardID = starCardID;
        this.StarCardGrade = GDE_StarCardGrade.GDE_SCG_None;
        SetupComponent();
    }

    /// <summary>
    /// The grade given here is used both for the card visual and for the option values instead of
    /// the S fallback.
    /// </summary>
    public void SetNotOwnedStarCard(int starCardID, GDE_StarCardGrade _grade)
    {
        this.StarCardUID = 0;
        this.StarCardID = starCardID;
        this.StarCardGrade = _grade;
        SetupComponent();
    }

    /// <summary>
    /// Texts and sub-parts are drawn only when a DB star card is found, but the new-mark check
    /// below runs regardless.
    /// </summary>
    void SetupComponent()
	{
        ClientLobbyStatus clientLobbyStatus = LobbyManager.Get().LobbyStatus;

		if(null != clientLobbyStatus)
		{
            GDS_ClientDefine.GDS_StarCard starCard = clientLobbyStatus.GetDBStarCard(StarCardUID, StarCardID);

            if(null != starCard)
			{
				string name = UIUtility.GetStarCard_Name_LK(starCard.Name);
				string birthDay = UIUtility.GetStarCard_BirthDay(starCard.Name);
				string debutDay = UIUtility.GetStarCard_DebutDay(starCard.Name);
				string debutTitle = UIUtility.GetStarCard_DebutTitle(starCard.Name);
                // Only black cards show a title; every other card type gets an empty title text.
                string title = (GDE_StarCardType.GDE_SCT_BlackCard == starCard.CardType ? UIUtility.GetStarCard_Title_LK(starCard.Title) : string.Empty);
				
				Helper_Linker.SetText(Linker, "Name_Text", name);
				Helper_Linker.SetText(Linker, "Title_Text", title);
				Helper_Linker.SetText(Linker, "BirthDay_Text", birthDay);
				Helper_Linker.SetText(Linker, "DebutDay_Text", debutDay);
				Helper_Linker.SetText(Linker, "DebutTitle_Text", debutTitle);
				
				SetStarCard();
				SetStackBar();
				SetOptionList();
				SetButtonState();
			}
			
			// A card still bearing a new mark is saved as seen, and the card deck and main
			// controller windows are told to reload their server data so they redraw.
			if(true ==  clientLobbyStatus.IsStarCardNewMark(StarCardUID))
            {
                clientLobbyStatus.SaveClient_StarCard(StarCardUID);

                LobbyManager.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CARDDECK);
				LobbyManager.Get().ReceiveUIServerData(WindowID.MAIN_WINDOW_CONTROLLER);
            }	
		}

	}

	void SetStarCard()
	{
		if(null != StarCard)
		{
			// Owned cards are drawn from their UID, passing grade S to the visual, and the Grade
			// object is toggled to the label from GetStarCardGradeImg; cards not owned are drawn
			// from their ID with the caller's grade or S.
			if(true == LobbyManager.Get().LobbyStatus.IsOwnedStarCard(StarCardUID))
			{
                StarCard.SetOwnedStarCard(StarCardUID, GDE_StarCardGrade.GDE_SCG_S);
				string imageName = GetStarCardGradeImg();
				Helper_Linker.ToggleLinkedObject(Linker, "Grade", imageName);
			}
			else
			{
				GDE_StarCardGrade tempStarCardGrade = (GDE_StarCardGrade.GDE_SCG_None == StarCardGrade ? GDE_StarCardGrade.GDE_SCG_S : StarCardGrade);
				StarCard.SetNotOwnedStarCard(StarCardID, tempStarCardGrade);
			}
			
			Helper_UI.SetActive(StarCard, true);
			
			// 카드 등급에 따라 카드 배경 색 변경 추가됨.
			STARCARD dtoStarCard = LobbyManager.Get().LobbyStatus.FindStarCardFromStarCardUID(StarCardUID);
			// Recoloring needs the owned card record for its grade, so when no record is found for
			// StarCardUID the color changers keep their current colors.
			if(null != dtoStarCard)
			{
				GDS_ClientDefine.GDS_StarCard dbStarCard	= common.GameDB.instance.FindStarCard(dtoStarCard.STARCARD_ID);
				
				if(null != dbStarCard)
				{
					for(int i = 0; i < AllColorChanger.Count; ++i)
					{
						AllColorChanger[i].ChangeColor(dbStarCard.CardType,(GDE_StarCardGrade)dtoStarCard.GRADE);
					}
				}
			}
		}
	}

	/// <summary>
	/// The gauge is shown only for owned cards; cards not owned hide the StackGage object entirely.
	/// </summary>
	void SetStackBar()
	{
		if(true == LobbyManager.Get().LobbyStatus.IsOwnedStarCard(StarCardUID))
		{
			Helper_Linker.SetActiveLinkedGO(Linker, "StackGage", true);
			
			// The StackGage object is already active at this point, so missing bars leave it shown
			// but not filled.
			if(null == StackBar || null == FullStackBar)
			{
				return;
			}
			
			bool isEvoableCondition = LobbyManager.Get().LobbyStatus.IsStarCardAnEvolvableStep(StarCardUID);
			
			int stackCount = LobbyManager.Get().LobbyStatus.GetStarCardStackCount(StarCardUID);
			
			// The target depends on the step: at an evolvable step the bar counts toward the
			// evolution stack count, otherwise toward the upgrade stack count.
			int maxCount = (isEvoableCondition ? LobbyManager.Get().LobbyStatus.GetStarCardEvolutionStackCount(StarCardUID) : LobbyManager.Get().LobbyStatus.GetStarCardUpgradeStackCount(StarCardUID));
				
			string localizeStr = string.Empty;
			// At maximum grade the text is the max label instead of a count such as 3 of 5.
			if(true == LobbyManager.Get().LobbyStatus.IsMaxiumGradeStarCard(StarCardUID))
			{
				localizeStr = Localization.Instance.GetLocalizeStr("LOBBY_COMMON_BUTTON_UPGRADE_MAX");
			}
			else
			{
                localizeStr = Localization.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT", stackCount.ToString(), maxCount.ToString());
			}
			
			// Example: 3 stacks against a target of 5 shows the partial bar with its count text; 5
			// or more of 5 swaps to the full bar, which gets the same text and values.
			if(stackCount >= maxCount)
			{
				Helper_UI.SetActive(StackBar, false);
				Helper_UI.SetActive(FullStackBar, true);
				Helper_Linker.SetText(Linker, "FullStack_Text", localizeStr);
                FullStackBar.Init(stackCount, maxCount);
			}
			else
			{
				Helper_UI.SetActive(StackBar, true);
				Helper_UI.SetActive(FullStackBar, false);
				Helper_Linker.SetText(Linker, "Statck_Text", localizeStr);
                StackBar.Init(stackCount, maxCount);
			}
		}
		else
		{
			Helper_Linker.SetActiveLinkedGO(Linker, "StackGage", false);
		}
	}

	void SetOptionList()
	{
        GDS_ClientDefine.GDS_StarCard tempDBStarCard = LobbyManager.Get().LobbyStatus.GetDBStarCard(StarCardUID, StarCardID);

        if (null != tempDBStarCard)
        {
            // An explicit grade passed by the caller wins; without one, an owned card takes its
            // stored grade and a card not owned SSR, as SetStarCard draws it.
            GDE_StarCardGrade grade = (GDE_StarCardGrade.GDE_SCG_None == StarCardGrade ? (LobbyManager.Get().LobbyStatus.IsOwnedStarCard(StarCardUID) ? LobbyManager.Get().LobbyStatus.GetStarCardGrade(StarCardUID) : GDE_StarCardGrade.GDE_SCG_S) : StarCardGrade);
			
			// Slot i shows option i + 1, so the five slots cover option values 1 to 5 in order.
			int count = StarCardOptionList.Length;
			
            for (int i = 0; i < count; ++i)
			{
                StarCardOptionList[i].SetOptionData(grade, (GDE_StarCardOption)(i + 1), tempDBStarCard.AbilityID);
			}

        }
	}

    /// <summary>
    /// Btn01 row for owned cards, Btn02 row otherwise; owned cards then get one of four button
    /// faces, tested in order: max grade, evolvable condition, upgradable stack outside an
    /// evolvable step, and NotUpgrade for everything else.
    /// </summary>
    void SetButtonState()
    {
        ClientLobbyStatus clientLobbyStatus = LobbyManager.Get().LobbyStatus;

        if(null == clientLobbyStatus)
        {
            return;
        }

        bool isOwnedStarCard = clientLobbyStatus.IsOwnedStarCard(StarCardUID);
        
        Helper_Linker.SetActiveLinkedGO(Linker, "Btn01_Container", isOwnedStarCard);
        Helper_Linker.SetActiveLinkedGO(Linker, "Btn02_Container", !isOwnedStarCard);
        
        if(isOwnedStarCard)
        {
            if (true == clientLobbyStatus.IsMaxiumGradeStarCard(StarCardUID))
            {
                //업그레이드 완료상태
                Helper_Linker.ToggleLinkedObject(Linker, "Btn", "MaxLevel");
            }
            else if (true == clientLobbyStatus.IsStarCardAnEvolvableCondition(StarCardUID))
            {
                int UpgradeCost = clientLobbyStatus.GetStarCardEvolutionCost(StarCardUID);
					
                // The cost text is colored one way when account gold covers the cost and another
                // way when it does not; the button stays Upgrade either way, and
                // OnBtnClick_Upgrade handles the shortfall.
                string hexStr = (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold() >= UpgradeCost ? "FBE444" : "FF661D");
                Color textColor = UIUtility.HexToColor(hexStr, 1.0f);
					
                Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Upgrade");
                Helper_Linker.SetMoney(Linker, "UpgradeCost_Money", UpgradeCost);
                Helper_Linker.SetMoneyColor(Linker, "UpgradeCost_Money", textColor);
            }
            else if (false == clientLobbyStatus.IsStarCardAnEvolvableStep(StarCardUID) && true == clientLobbyStatus.IsStarCardAnUpgradebleStack(StarCardUID))
            {    
                
                int UpgradeCost = clientLobbyStatus.GetStarCardUpgradeCost(StarCardUID);
                
                string hexStr = (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold() >= UpgradeCost ? "FBE444" : "FF661D");
                Color textColor = UIUtility.HexToColor(hexStr, 1.0f);
                
                Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Upgrade");
                Helper_Linker.SetMoney(Linker, "UpgradeCost_Money", UpgradeCost);
                Helper_Linker.SetMoneyColor(Linker, "UpgradeCost_Money", textColor);
            }
            else
            {
                // NotUpgrade still shows a cost: the evolution cost at an evolvable step,
                // otherwise the upgrade cost.
                int UpgradeCost = (true == clientLobbyStatus.IsStarCardAnEvolvableStep(StarCardUID)) ? clientLobbyStatus.GetStarCardEvolutionCost(StarCardUID) : clientLobbyStatus.GetStarCardUpgradeCost(StarCardUID);
                    
                Helper_Linker.ToggleLinkedObject(Linker, "Btn", "NotUpgrade");
                Helper_Linker.SetMoney(Linker, "NotUpgradeCost_Money", UpgradeCost);
            }
        }
    }

    /// <summary>
    /// Label the Grade object is toggled to: the localized GDE_SCG_R string for black cards
    /// whatever their stored grade, otherwise the localized stored grade, and empty when no DB card
    /// is found.
    /// </summary>
    string GetStarCardGradeImg()
    {
        GDS_ClientDefine.GDS_StarCard combinationData = LobbyManager.Get().LobbyStatus.GetDBStarCard(StarCardUID, StarCardID);

        if(null != combinationData)
        {
            GDE_StarCardGrade gradeData = LobbyManager.Get().LobbyStatus.GetStarCardGrade(StarCardUID);

            return (GDE_StarCardType.GDE_SCT_BlackCard == combinationData.CardType ? Localization.Instance.GetLocalizeStr("GDE_SCG_R") : UIUtility.GetStarCard_Grade_LK(gradeData));
        }

        return string.Empty;
    }

	/// <summary>
	/// Disables the three buttons and shows their matching blocker objects together, so input stays
	/// locked for the whole upgrade clip; passing false undoes both.
	/// </summary>
	void ActiveNotClickable(bool isActive)
	{
		AllocateButton.enabled = !isActive;
		UpgradeButton.enabled = !isActive;
		CloseButton.enabled = !isActive;
		
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_Allocate", isActive);
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_Upgrade", isActive);
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_Close", isActive);
	}

	/// <summary>
	/// Only runs when an Animation component exists: it plays the upgrade sound, locks input and
	/// enters UPGRADE, whose enter callback starts the clip.
	/// </summary>
	void DoUpgradeAnim_StarCard()
	{
		if(null != _Animation)
		{
			PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_CARD_UPGRADE, false);
			ActiveNotClickable(true);
			this.FlowControl.ChangeState(StateID.UPGRADE);
		}
	}

    /// <summary>
    /// Only option slots active in the hierarchy play their upgrade animation.
    /// </summary>
    void DoUpgradeAnim_StarCardOption()
    {
        int starCardOptionSlotCount = StarCardOptionList.Length;
        for (int i = 0; i < starCardOptionSlotCount; ++i)
        {
            if (StarCardOptionList[i].gameObject.activeInHierarchy == true)
            {
                StarCardOptionList[i].DoUpgradeAnim_StarCardOption();
            }
        }
    }

    /// <summary>
    /// Redraws just the card visual and gauge; option slots and buttons are redrawn by
    /// StateUpgrade_OnUpdate once the clip ends.
    /// </summary>
    void OnAnimEvent_StarCardChange()
    {
        this.SetStarCard();
        this.SetStackBar();
    }

	/// <summary>
	/// Returns early while another request is pending, so repeated taps send one request; the
	/// success callback is where the upgrade animation starts.
	/// </summary>
	void OnRequest_StarCardUpgrade()
    {
        if (true == HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.starcard_upgrade request = new common.net.msg.web.request.starcard_upgrade();
        if (request != null)
        {
            request.starcard_uid = this.StarCardUID;
            HttpProtocolManager.GetInstance().Request(request, (response) => { this.OnSuccess_StarCardUpgrade(response); }, null, true);
        }
    }

    void OnSuccess_StarCardUpgrade(common.net.msg.web.response.header _response)
    {
        common.net.msg.web.response.starcard_upgrade response = _response as common.net.msg.web.response.starcard_upgrade;

        // Non-success results are dropped here. On success the account and card records are
        // updated before the animation starts, so the redraw after the clip reads the new grade
        // and stacks; then missions are checked and the main controller, card deck and store
        // windows reload.
        if (response.result_code == common.net.msg.web.result.success)
        {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(response.account_info);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalStarCard(response.starcard_info);
            this.DoUpgradeAnim_StarCard();
            
            // 미션 체크
            Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
            
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.MAIN_WINDOW_CONTROLLER);
			AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CARDDECK);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_STORE);
        }
    }

    #region Button Event
	/// <summary>
	/// Same pending-request and playing-clip guard as Escape before the base close runs.
	/// </summary>
	public override void OnBtnClick_Close()
    {
        if (true == HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        if (AnimationUtil.IsPlayingAnimation(this._Animation, this.CurrentAniName) == false)
        {
            base.OnBtnClick_Close();
        }
    }
    
    public void OnBtnClick_Confirm()
    {
        HideWindow(true);
    }

    /// <summary>
    /// Passes this card's UID to SwipeUI_ActiveChangeCardDeck and hides the window, guarded like
    /// the close button.
    /// </summary>
    public void OnBtnClick_Allocate()
    {
        if (true == HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        if (AnimationUtil.IsPlayingAnimation(this._Animation, this.CurrentAniName) == false)
        {
            LobbyUI.Get().SwipeUI_ActiveChangeCardDeck(this.StarCardUID);
            HideWindow(true);
        }
    }

    public void OnBtnClick_Upgrade()
    {
        if (true == HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        if (AnimationUtil.IsPlayingAnimation(this._Animation, this.CurrentAniName) == false)
        {
            ClientLobbyStatus clientLobbyStatus = LobbyManager.Get().LobbyStatus;

            if (null != clientLobbyStatus)
            {
                // Decision order: an evolution-enabled card opens the promotion ask window;
                // outside an evolvable step with enough gold the upgrade request is sent; every
                // other case offers a gold purchase for the evolution or upgrade cost, whichever
                // the step calls for.
                if (true == clientLobbyStatus.IsEvolutionEnabledStarCard(StarCardUID))
                {
                    LobbyUI.Get().RelatedCardDeckUI_ShowStarCardPromotionAsk(this.StarCardUID);
                }
                else if (false == clientLobbyStatus.IsStarCardAnEvolvableStep(StarCardUID) && true == clientLobbyStatus.IsStarCardAnUpgradebleGold(StarCardUID))
                {
                    this.OnRequest_StarCardUpgrade();
                }
                else
                {
                    int upgradeCost = (true == clientLobbyStatus.IsStarCardAnEvolvableStep(StarCardUID) ? clientLobbyStatus.GetStarCardEvolutionCost(StarCardUID) : clientLobbyStatus.GetStarCardUpgradeCost(StarCardUID));
                    LobbyManager.Get().LobbyStatus.TryBuy_NotEnouchGold(upgradeCost, PopUpID.NOT_ENOUCH_GOLD_UPGRADE_STARCARD, WndID);
                }
            }
        }
    }

    public void OnBtnClick_NotUpgrade()
    {
        LobbyUI.Get().CreateMessageBox(PopUpID.NOT_ENOUCH_CARD_UPGRADE_STARCARD, LobbyUI.ButtonState.ONE_BTN_CONFIRM, null, 0L, 0L, 0L, 0L);
    }

    public void OnBtnClick_MaxLevel()   //최대단계 팝업
    {
		LobbyUI.Get().CreateMessageBox(PopUpID.NOT_MAX_LEVEL_UPGRADE_STARCARD, LobbyUI.ButtonState.ONE_BTN_CONFIRM, null, 0L, 0L, 0L, 0L);
	}
    #endregion Button Event

    #region Attach

    /// <summary>
    /// Creates the card visual under StarCardHolder and fills the fixed five-entry slot array in
    /// order with new slots under OptionContainer.
    /// </summary>
    void AttachComponent()
    {
        //스타카드
        StarCard = UIComponent_StarCard_L.CreateComponent(StarCardHolder);

        //스타카드 옵션.
        int starCardOptionSlotCount = StarCardOptionList.Length;
        for (int i = 0; i < starCardOptionSlotCount; ++i)
        {
            StarCardOptionList[i] = UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot.CreateComponent(OptionContainer);
        }
    }

    /// <summary>
    /// Coroutine form of AttachComponent: waits for each creation in turn, card first and then the
    /// slots, storing each one through its callback.
    /// </summary>
    IEnumerator AttachComponentAsync()
    {
        yield return UIComponent_StarCard_L.CreateComponent_Async(StarCardHolder, (c) => { StarCard = c; });

        int _count = StarCardOptionList.Length;
        for (int i = 0; i < _count; ++i)
        {
            yield return UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot.CreateComponent_Aysnc(
                OptionContainer, (c) => { StarCardOptionList[i] = c; });
        }
    }

    #endregion

    #region FlowControl

    /// <summary>
    /// Only UPGRADE has callbacks: enter starts the clip and update polls for its end, and no state
    /// has an exit callback.
    /// </summary>
    void MakeFlowControl()
    {
        //state add
        this.FlowControl.AddState(StateID.NONE, null, null, null);
        this.FlowControl.AddState(StateID.CLOSED, null, null, null);
        this.FlowControl.AddState(StateID.UPGRADE, this.StateUpgrade_OnEnter, this.StateUpgrade_OnUpdate, null);
    }

    void StateClosed_OnEnter()
    {
    }

    /// <summary>
    /// Picks the black or normal upgrade clip by card type and plays it once; CurrentAniName is set
    /// first so the button guards and OnUpdate poll this same clip.
    /// </summary>
    void StateUpgrade_OnEnter()
    {
        if (null != this._Animation)
        {
            GDS_ClientDefine.GDS_StarCard starCard = LobbyManager.Get().LobbyStatus.GetDBStarCard(this.StarCardUID, this.StarCardID);
            if (starCard != null)
            {
                this.CurrentAniName = (GDE_StarCardType.GDE_SCT_BlackCard == starCard.CardType ? "StarCard_Black_Upgrade" : "StarCard_Normal_Upgrade");
                AnimationUtil.PlayAnimation(this._Animation, this.CurrentAniName, WrapMode.Once, 1.0f);
            }
        }
    }

    /// <summary>
    /// Switches to CLOSED before the other steps so this poll does not fire again on the next
    /// frame, then animates options, unlocks input and redraws the whole window.
    /// </summary>
    void StateUpgrade_OnUpdate()
    {
        if (AnimationUtil.IsPlayingAnimation(this._Animation, this.CurrentAniName) == false)
        {
            this.FlowControl.ChangeState(StateID.CLOSED);
            DoUpgradeAnim_StarCardOption();
            this.ActiveNotClickable(false);
            this.SetupComponent();
        }
    }
    #endregion
}

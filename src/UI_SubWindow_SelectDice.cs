/*
 * A lobby sub-window for choosing which owned die is in use and for upgrading it. DiceDataList
 * holds one slot per die ID, owned dice first and unowned dice after, and CurSelectIndex points
 * into that list. Opening, server data, the use-dice reply and the end of the upgrade animation
 * each rebuild the list and then call TryListUpdate, which fills the detail panel, the four option
 * rows and the scroll list. An upgrade goes from the button checks to a web request, then the
 * success handler, the UPGRADE state and back to CLOSED. That state machine is driven from Update
 * and keeps input locked while the animation plays.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using common;
using common.dto.web;
using common.util;
using RenneRa.Window;
using Network.Web.Client;
using Singleton.Component;

public class UI_SubWindow_SelectDice : SubWindowBase
{
	/// <summary>
	/// One row of the dice list: either an owned DICE record, or an unowned die that only has its
	/// game-data entry.
	/// </summary>
	protected struct DiceSlotData
	{
		public DICE Data;
		public int  DiceID;
		public long DiceUID;
		/// <summary>
		/// True only when Data is non-null. GetCurSelectDiceData and slot clicks rely on it to tell
		/// owned rows from display-only rows.
		/// </summary>
		public bool IsOwned;

		/// <summary>
		/// When data is null, script must be non-null, because the ID is read from it. For example,
		/// (null, entry with ID 7) gives DiceID 7, DiceUID 0 and IsOwned false.
		/// </summary>
		public DiceSlotData( DICE data, GDS_ClientDefine.GDS_Dice script )
		{
			Data    = data;
			IsOwned = (null != data);
			DiceUID = IsOwned ? data.DICE_UID : 0;
			DiceID	= IsOwned ? data.DICE_ID : script.ID;
		}

		/// <summary>
		/// IsOwned is always recomputed, but Data, DiceID and DiceUID are replaced only when the
		/// incoming DICE_ID differs from the stored one.
		/// </summary>
		public void SetData( DICE data )
		{
			IsOwned = (null != data);
			if(true == IsOwned && DiceID != data.DICE_ID)
			{
				Data	= data;
				DiceID	= Data.DICE_ID;
				DiceUID	= Data.DICE_UID;
			}
		}

		/// <summary>
		/// Resets the row to the unowned form only when the game-data ID differs. When the ID
		/// matches, the owned fields are left as they are.
		/// </summary>
		public void SetData( GDS_ClientDefine.GDS_Dice script )
		{
			if(DiceID != script.ID)
			{
				DiceID	= script.ID;
				DiceUID	= 0;
				Data	= null;
				IsOwned	= false;
			}
		}

		public void Clear()
		{
			Data    = null;
			DiceID  = 0;
			DiceUID = 0;
			IsOwned = false;
		}
	}

	/// <summary>
	/// States for FlowControl. UPGRADE runs while the upgrade animation plays, and CLOSED is
	/// entered once it finishes.
	/// </summary>
	private enum StateID
	{
		NONE,
		CLOSED,
		UPGRADE,
	}

	[SerializeField] private Button SelectButton;
	[SerializeField] private Button UpgradeButton;
	[SerializeField] private Button PreViewButton;
	[SerializeField] private Button DicePreViewButton;

	[SerializeField] private Transform OptionContainer;
	[SerializeField] private UI_ScrollContent_DiceList ScrollContent;

	protected UILinker Linker;
	protected RawImage _RTImg;
	protected Animation _Animation;

	/// <summary>
	/// Rebuilt by InitDiceData. It holds at most one row per DiceID, and indexes into it are shared
	/// with the scroll list and CurSelectIndex.
	/// </summary>
	protected List<DiceSlotData> DiceDataList = new List<DiceSlotData>();

	/// <summary>
	/// Exactly four option rows, filled by AttachComponent in Awake. SetDiceOptionList maps
	/// Ability_1 to Ability_4 onto them by position.
	/// </summary>
	protected UIComponent_RelatedCharacter_SelectDiceSubWindow_OptionSlot[] DiceOptionList = new UIComponent_RelatedCharacter_SelectDiceSubWindow_OptionSlot[4];
	/// <summary>
	/// -1 means nothing is selected. It is set to -1 by Clear and to 0 when the window opens or the
	/// list is rebuilt.
	/// </summary>
	private int CurSelectIndex = -1;

	/// <summary>
	/// Ticked every frame from Update. Its states are registered in MakeFlowControl during Awake.
	/// </summary>
	private FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();


	/// <summary>
	/// Finds the render-texture image and the upgrade Animation by fixed child paths, so renaming
	/// those children breaks the lookup. The state machine and the option rows are set up here,
	/// before any open or Update can use them.
	/// </summary>
	private void Awake()
	{
		_RTImg = transform.FindChild("Dice_Information/Dice_Upgrade/DICE_RT").GetComponent<RawImage>();
		_Animation = transform.FindChild("Dice_Information/Dice_Upgrade").GetComponent<Animation>();

		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();

		MakeFlowControl();
		AttachComponent();
	}

	/// <summary>
	/// Turns on the lobby render view for the selected die whenever this object becomes active.
	/// </summary>
	public void OnEnable()
	{
		AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_SelectDice(true);
	}

	/// <summary>
	/// Closes the window when it is deactivated while still open. The render manager is checked for
	/// existence before its view is hidden.
	/// </summary>
	public void OnDisable()
	{
		if(true == IsOpen)
		{
			CloseSubWindow();
		}

		if(null != AbstractGlobalInstance<LobbyRTMgr>.Get())
			AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_SelectDice(false);
	}

	private void Update()
	{
		FlowControl.UpdateState();
	}

	/// <summary>
	/// Hooks the scroll list callbacks before building data, then selects index 0, which is the
	/// first owned die after sorting.
	/// </summary>
	public override void OpenSubWindow()
	{
		base.OpenSubWindow();

		if (null != ScrollContent)
		{
			ScrollContent.eventUpdateItem = OnScrollUpdateListItem;
			ScrollContent.eventClearItem = OnScrollClearListItem;
		}

		InitDiceData(true);
		CurSelectIndex = 0;

		TryListUpdate(true, true);
	}

	/// <summary>
	/// Clears the scroll list and the row data before the base close runs. It then asks LobbyStatus
	/// to save its client-side dice record.
	/// </summary>
	public override void CloseSubWindow()
	{
		if (null != ScrollContent)
		{
			ScrollContent.Clear();
		}

		Clear();

		base.CloseSubWindow();

		if(null != AbstractGlobalInstance<LobbyManager>.Get())
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SaveClient_Dice();
	}

	/// <summary>
	/// Refreshes only while the window is open. This mirrors the open sequence and then forwards to
	/// the base handler.
	/// </summary>
	public override void ReceiveServerData()
	{
		if(true == IsOpen)
		{
			InitDiceData(true);
			CurSelectIndex = 0;
			TryListUpdate(true, true);

			base.ReceiveServerData();
		}
	}

	//---------------------------------------------------------------------------------------------------
	// call stack
	//---------------------------------------------------------------------------------------------------
	private void Clear()
	{
		for(int i = 0, count = DiceDataList.Count; i < count; ++i)
		{
			DiceDataList[i].Clear();
		}

		DiceDataList.Clear();

		CurSelectIndex = -1;
	}

	/// <summary>
	/// Does nothing at all, not even a scroll list refresh, when the selection is out of range or
	/// points to an unowned row. The scroll list gets its item count from DiceDataList.Count, and
	/// isSelect also moves its highlight to CurSelectIndex.
	/// </summary>
	private void TryListUpdate(bool isChanged, bool isSelect = false)
	{
		DICE dice = GetCurSelectDiceData();
		if(null == dice)
			return;

		SetButtonState();
		SetupComponent(dice);
		SetBonusAbility(dice);
		SetDiceOptionList(dice);

		if (null != ScrollContent)
		{
			ScrollContent.TryListUpdate(DiceDataList.Count, isChanged);
			if (isSelect)
				ScrollContent.SelectedItem(CurSelectIndex);
		}
	}


	private void SetButtonState()
	{
		// Only index 0 shows the checked state, so this depends on each sorted rebuild leaving the
		// die in use at the top.
		bool isSelectedItem = (0==CurSelectIndex);
		Helper_Linker.SetActiveLinkedGO(Linker, "Btn_Select",		!isSelectedItem);
		Helper_Linker.SetActiveLinkedGO(Linker, "Btn_Select_Check",	isSelectedItem);
	}

	/// <summary>
	/// Fills the detail panel: the render model, the level text (formatted level, a slash, then
	/// UpgradeMax), the name, the description, and either the cost block or the max-level block.
	/// </summary>
	private void SetupComponent(DICE dice)
	{
		ClientLobbyStatus status = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
		if (null == status)
			return;

		GDS_ClientDefine.GDS_Dice diceData = GameDB.instance.FindDice(dice.DICE_ID);
		if (null == diceData)
			return;

		// call RT Change
		ChangeDiceRT_Model(diceData.ID);
		Helper_Linker.SetText(Linker, "Lv_Text", UIUtility.GetDice_Level(dice.LEV)+"/"+diceData.UpgradeMax);
		Helper_Linker.SetText(Linker, "Name_Text", UIUtility.GetDice_Name(diceData.Name));
		Helper_Linker.SetText(Linker, "Ment_Text", UIUtility.GetDice_Ment(diceData.Name));

		// The cost text uses one color when the gold is enough and a different one when it is not.
		// The button itself stays available either way, and OnBtnClick_Upgrade handles the
		// shortfall.
		if ( status.IsDiceAnUpgradebleCondition(dice.DICE_UID) )
		{
			int	  needMoney    = status.GetDiceUpgradeCost(dice.DICE_UID);

			bool  isOverCost   = status.IsDiceAnUpgradebleMoney(dice.DICE_UID);
			Color moneyTxtCol  = UIUtility.HexToColor((isOverCost) ? "FBE444" : "DB3D3D");

			Helper_Linker.SetMoney(Linker, "UpgradeCost_Text", needMoney);
			Helper_Linker.SetMoneyColor(Linker, "UpgradeCost_Text", moneyTxtCol);

			Helper_Linker.ToggleLinkedObject(Linker, "State", "Upgrade");
		}
		else
		{
			Helper_Linker.ToggleLinkedObject(Linker, "State", "MaxLevel");
		}
	}

	/// <summary>
	/// Shows the "All" or "None" bonus-ability group depending on LobbyStatus. Inside "All", the
	/// detail row appears only when this die's game data defines a bonus ability.
	/// </summary>
	private void SetBonusAbility(DICE dice)
	{
		GDS_ClientDefine.GDS_Dice diceData = GameDB.instance.FindDice(dice.DICE_ID);
		if (null == diceData)
			return;

		bool isBonusAbility = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsBonusAbilityDice(dice.DICE_UID);
		if ( true == isBonusAbility )
		{
			Helper_Linker.ToggleLinkedObject(Linker, "BonusAbility", "All");
			if ( diceData.BonusAbility != GDE_AbilityType.GDE_ABT_None )
			{
				string abbTxt  = UIUtility.GetDice_BonusAbilityName(diceData.BonusAbility);
				string addTxt  = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_BONUSABILITY_ADD", diceData.BonusAbilityVal.ToString());

				Helper_Linker.SetText(Linker, "DiceBonusName_Txt"  , abbTxt);
				Helper_Linker.SetText(Linker, "DiceBonusValue_Txt" , addTxt);
				Helper_Linker.SetActiveLinkedGO(Linker,"DiceBonusAbility"  , true);
			}
			else 
			{
				Helper_Linker.SetActiveLinkedGO(Linker,"DiceBonusAbility"  , false);
			}
		}
		else
		{
			Helper_Linker.ToggleLinkedObject(Linker, "BonusAbility", "None");
		}
	}

	/// <summary>
	/// A row whose ability is GDE_OPT_None keeps its previous data and is only hidden. Every row's
	/// visibility is set on each call.
	/// </summary>
	private void SetDiceOptionList(DICE dice)
	{
		if (null == dice)
			return;

		GDS_ClientDefine.GDS_Dice diceData = GameDB.instance.FindDice(dice.DICE_ID);
		if (null == diceData)
			return;

		// Dice Option Setting
		if(DiceOptionList.Length == 4)
		{
			if (diceData.Ability_1 != GDE_Option.GDE_OPT_None)
				DiceOptionList[0].SetOptionData(diceData.Ability_1, diceData.AbilityValBase_1, diceData.AbilityValMax_1, dice.LEV);
			if (diceData.Ability_2 != GDE_Option.GDE_OPT_None)
				DiceOptionList[1].SetOptionData(diceData.Ability_2, diceData.AbilityValBase_2, diceData.AbilityValMax_2, dice.LEV);
			if (diceData.Ability_3 != GDE_Option.GDE_OPT_None)
				DiceOptionList[2].SetOptionData(diceData.Ability_3, diceData.AbilityValBase_3, diceData.AbilityValMax_3, dice.LEV);
			if (diceData.Ability_4 != GDE_Option.GDE_OPT_None)
				DiceOptionList[3].SetOptionData(diceData.Ability_4, diceData.AbilityValBase_4, diceData.AbilityValMax_4, dice.LEV);

			DiceOptionList[0].gameObject.SetActive(diceData.Ability_1 != GDE_Option.GDE_OPT_None);
			DiceOptionList[1].gameObject.SetActive(diceData.Ability_2 != GDE_Option.GDE_OPT_None);
			DiceOptionList[2].gameObject.SetActive(diceData.Ability_3 != GDE_Option.GDE_OPT_None);
			DiceOptionList[3].gameObject.SetActive(diceData.Ability_4 != GDE_Option.GDE_OPT_None);
		}
	}


	//---------------------------------------------------------------------------------------------------
	// UI Event
	//---------------------------------------------------------------------------------------------------
	void ActiveNotClickable( bool isActive )
	{
		SelectButton.enabled 		= !isActive;
		UpgradeButton.enabled 		= !isActive;
		PreViewButton.enabled 		= !isActive;
		DicePreViewButton.enabled 	= !isActive;

		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_Upgrade", isActive);
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_PreView", isActive);
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_Confirm", isActive);
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_DiceView", isActive);
		AbstractGlobalInstance<LobbyUI>.Get().SwipeUI_ActiveNotClickable(isActive);
	}

	/// <summary>
	/// Starts the upgrade presentation. It plays the sound, locks the buttons and swipe, and
	/// switches to UPGRADE, whose OnEnter plays the animation.
	/// </summary>
	private void DoUpgradeAnim_Dice()
	{
		PlaySound_UI.Play( PlaySound_UI.UISoundType.LOBBY_DICE_UPGRADE );

		ActiveNotClickable( true );
		FlowControl.ChangeState(StateID.UPGRADE);

		AbstractGlobalInstance<LobbyUI>.Get()._Controller.DisableSwipe();
	}

	/// <summary>
	/// Only rows that are currently visible in the hierarchy play their option upgrade animation.
	/// </summary>
	private void DoUpgradeAnim_DiceOption()
	{
		for (int i = 0, max = DiceOptionList.Length; i < max; i++)
		{
			if (DiceOptionList[i].gameObject.activeInHierarchy)
			{
				DiceOptionList[i].DoUpgradeAnim_DiceOption();
			}
		}
	}


	//---------------------------------------------------------------------------------------------------
	// Data
	//---------------------------------------------------------------------------------------------------
	private void InitDiceData(bool isSort = false)
	{
		// Owned dice are added before unowned ones, so every owned row comes before any unowned
		// row. With 3 owned and 5 unowned, indexes 0 to 2 are selectable and 3 to 7 are
		// display-only. Sorting applies only when isSort is true.
		DiceDataList.Clear();

		List<DICE> ownedDiceList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedDiceList();
		if ( true == isSort )
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortOwnedDiceList(ref ownedDiceList);
		}
		for (int i = 0, count = ownedDiceList.Count; i < count; ++i)
		{
			AddDiceData(ownedDiceList[i]);
		}

		List<GDS_ClientDefine.GDS_Dice> notOwnedDiceList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetNotOwnedDiceList();
		if ( true == isSort )
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortNotOwnedDiceList(ref notOwnedDiceList);
		}
		for (int i = 0, count = notOwnedDiceList.Count; i < count; ++i)
		{
			AddDiceData(notOwnedDiceList[i]);
		}
	}

	/// <summary>
	/// Matches on DiceID. When a row for that ID already exists, no second row is added.
	/// </summary>
	private void AddDiceData(DICE dice)
	{
		if (DiceDataList.Count > 0)
		{
			int findIndex = DiceDataList.FindIndex((DiceSlotData data) =>
			{
				return data.DiceID == dice.DICE_ID;
			});
			if (findIndex >= 0)
				DiceDataList[findIndex].SetData(dice);
			else
				DiceDataList.Add(new DiceSlotData(dice, null));
		}
		else
		{
			DiceDataList.Add(new DiceSlotData(dice, null));
		}
	}

	/// <summary>
	/// Same ID matching as the owned overload. It never adds a second row for a die ID that is
	/// already listed.
	/// </summary>
	private void AddDiceData(GDS_ClientDefine.GDS_Dice dice)
	{
		if (DiceDataList.Count > 0)
		{
			int findIndex = DiceDataList.FindIndex((DiceSlotData data) =>
			{
				return data.DiceID == dice.ID;
			});
			if (findIndex >= 0)
				DiceDataList[findIndex].SetData(dice);
			else
				DiceDataList.Add(new DiceSlotData(null, dice));
		}
		else
		{
			DiceDataList.Add(new DiceSlotData(null, dice));
		}
	}

	/// <summary>
	/// Returns null for an empty list, an index outside 0 to Count-1, or an unowned row. Callers
	/// treat null as "nothing to show or request".
	/// </summary>
	private DICE GetCurSelectDiceData()
	{
		if (null != DiceDataList)
		{
			if (0 <= CurSelectIndex && CurSelectIndex < DiceDataList.Count)
			{
				if (true == DiceDataList[CurSelectIndex].IsOwned)
				{
					return DiceDataList[CurSelectIndex].Data;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Points the shared render view at the given die ID, drawing into this window's raw image.
	/// </summary>
	private void ChangeDiceRT_Model(int diceID)
	{
		AbstractGlobalInstance<LobbyRTMgr>.Get().ChangeViewSelectDice(_RTImg, diceID);
	}

	//---------------------------------------------------------------------------------------------------
	// Web Request
	//---------------------------------------------------------------------------------------------------
	private void OnRequest_UseDice()
	{
		// Sends the previously used die and the die chosen for the selected UID. When nothing is
		// selected, UID 0 is passed through to GetToUseDice.
		common.net.msg.web.request.use_dice req = new common.net.msg.web.request.use_dice();
		if (null == req)
			return;

		DICE	curSelectData = GetCurSelectDiceData();
		long	curSelectUID  = (null != curSelectData) ? curSelectData.DICE_UID : 0;
		
		req.prev_dice = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetInUseDice();
		req.curr_dice = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetToUseDice(curSelectUID);

		// No request is sent when the die to use is already the one in use.
		if ( req.prev_dice.DICE_UID == req.curr_dice.DICE_UID )
			return;

		HttpProtocolManager.GetInstance().Request(req, OnSuccess_UseDice);
	}

	/// <summary>
	/// On success, LobbyStatus gets the server's dice list. The list is re-sorted and the selection
	/// resets to index 0.
	/// </summary>
	private void OnSuccess_UseDice(common.net.msg.web.response.header response)
	{
		common.net.msg.web.response.use_dice res = response as common.net.msg.web.response.use_dice;
		if ( res.result_code != common.net.msg.web.result.success )
			return;

		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalDiceList(res.dice_list);
		InitDiceData(true);

		CurSelectIndex = 0;
		TryListUpdate(true, true);
	}


	/// <summary>
	/// Returns without a request when a web response is pending, when nothing owned is selected, or
	/// when LEV has reached UpgradeMax. For example, UpgradeMax 10 and LEV 10 stops here.
	/// </summary>
	private void OnRequest_UpgradeDice()
	{
		if(HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		common.net.msg.web.request.dice_upgrade req = new common.net.msg.web.request.dice_upgrade();
		if (null == req)
			return;

		DICE curSelectData = GetCurSelectDiceData();
		if(null != curSelectData)
		{
			GDS_ClientDefine.GDS_Dice	 selectDiceData = GameDB.instance.FindDice(curSelectData.DICE_ID);
			if(selectDiceData.UpgradeMax <= curSelectData.LEV)
				return;
			
			req.dice_uid = curSelectData.DICE_UID;
			HttpProtocolManager.GetInstance().Request(req, OnSuccess_UpgradeDice);
		}
			
	}

	/// <summary>
	/// Account and die data are stored and the asset display refreshed before the animation starts.
	/// That way the rebuild at the end of the animation reads the new level.
	/// </summary>
	private void OnSuccess_UpgradeDice(common.net.msg.web.response.header response)
	{
		common.net.msg.web.response.dice_upgrade res = response as common.net.msg.web.response.dice_upgrade;
		if ( res.result_code != common.net.msg.web.result.success )
			return;

		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(res.account_info);
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalDice(res.dice_info);

		AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();

		DoUpgradeAnim_Dice();
	}

	//---------------------------------------------------------------------------------------------------
	// IUIScrollListUpdater
	//---------------------------------------------------------------------------------------------------
	private void OnScrollUpdateListItem(int index, UIComponent_DiceSlot diceSlot)
	{
		// Called by the scroll list for each visible item. Indexes outside DiceDataList are
		// ignored.
		if (null == DiceDataList || 0 > index || index >= DiceDataList.Count)
			return;

		DiceSlotData diceSlotData = DiceDataList[index];

		bool isSelected = (0 <= CurSelectIndex && CurSelectIndex == index);

		long diceUID	= (null != diceSlotData.Data) ? diceSlotData.Data.DICE_UID : 0;
		// A row is flagged as new when LobbyStatus has no client-side record for its DiceID.
		bool isNew		= !AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsLoadClient_Dice(diceSlotData.DiceID);
		diceSlot.Init(index, diceUID, diceSlotData.DiceID, diceSlotData.IsOwned, isSelected, isNew, OnEventHandler_SlotClick);
	}

	private void OnScrollClearListItem(int index, UIComponent_DiceSlot diceSlot)
	{
		if (null != diceSlot)
			diceSlot.Clear();
	}

	//---------------------------------------------------------------------------------------------------
	// Event Handler
	//---------------------------------------------------------------------------------------------------
	private void OnEventHandler_SlotClick( int selectIndex )
	{
		// Clicks are ignored while a request is pending or the upgrade animation plays.
		if (HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		if (AnimationUtil.IsPlayingAnimation(_Animation, "Dice_Upgrade"))
			return;

		// Only owned rows can be selected. Clicking the current row does nothing. The list is
		// refreshed without re-centering the selection.
		if ( true == DiceDataList[selectIndex].IsOwned && CurSelectIndex != selectIndex )
		{
			// 선택 슬롯 갱신
			CurSelectIndex = selectIndex;
			TryListUpdate(true, false);
		}
	}

	/// <summary>
	/// On accept, the lobby pages to the store and preselects the dice sub-category.
	/// </summary>
	private void OnMessageEvent(RenneRa.Window.ButtonID BtnID)
	{
		if (BtnID == ButtonID.BUTTON_ACCEPT)
		{
			AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetDirectPagingScrollView(WindowID.SWIPE_WINDOW_STORE);
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetSelectSubCategory(ShopLogic.StoreSubCateCmbData.CmbDiceList.SUB_CATEGORY);
		}
	}


	//---------------------------------------------------------------------------------------------------
	// UI Event
	//---------------------------------------------------------------------------------------------------
	public void OnBtnClick_DiceCollect()
	{
		// Like the other button handlers, this does nothing while a web response is pending or the
		// upgrade animation is playing.
		if (HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		if (AnimationUtil.IsPlayingAnimation(_Animation, "Dice_Upgrade"))
			return;

		AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowDiceCollect();
	}

	/// <summary>
	/// Checks run in order: the max-level popup comes first, then the purchase flow for missing
	/// gold with the required cost, and only after both passes is the request sent.
	/// </summary>
	public void OnBtnClick_Upgrade()
	{
		if (HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		if (AnimationUtil.IsPlayingAnimation(_Animation, "Dice_Upgrade"))
			return;

		ClientLobbyStatus status = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
		if (null == status)
			return;

		DICE dice = GetCurSelectDiceData();
		if ( null == dice )
			return;

		if ( true == status.IsMaxLevelDice(dice.DICE_UID) )
		{
			AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(PopUpID.NOT_MAX_LEVEL_UPGRADE_DICE, LobbyUI.ButtonState.ONE_BTN_CONFIRM);
			return;
		}

		if ( false == status.IsDiceAnUpgradebleMoney(dice.DICE_UID) )
		{
			int	  needMoney = status.GetDiceUpgradeCost(dice.DICE_UID);
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchGold(needMoney, PopUpID.NOT_ENOUCH_GOLD_UPGRADE_DICE, WindowID.SWIPE_WINDOW_CHARACTER);
			return;
		}

		OnRequest_UpgradeDice();
	}

	/// <summary>
	/// Opens the preview for the selected owned die's ID. When nothing owned is selected, it does
	/// nothing.
	/// </summary>
	public void OnBtnClick_Preview()
	{
		if (HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;
		if (AnimationUtil.IsPlayingAnimation(_Animation, "Dice_Upgrade"))
			return;

		DICE curSelectData = GetCurSelectDiceData();
		if (null != curSelectData)
			AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowDicePreview(curSelectData.DICE_ID);
	}

	/// <summary>
	/// Guarded like the other buttons. OnRequest_UseDice skips the request itself when the selected
	/// die is already in use.
	/// </summary>
	public void OnBtnClick_Confirm()
	{
		if (HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		if (AnimationUtil.IsPlayingAnimation(_Animation, "Dice_Upgrade"))
			return;

		OnRequest_UseDice();
	}


	//---------------------------------------------------------------------------------------------------
	// Attach Component
	//---------------------------------------------------------------------------------------------------
	private void AttachComponent()
	{
		// Creates one option row under OptionContainer for each of the four slots in
		// DiceOptionList.
		for(int i = 0, count = DiceOptionList.Length; i < count; ++i)
		{
			// 다이스 옵션 리스트 붙이기
			DiceOptionList[i] = UIComponent_RelatedCharacter_SelectDiceSubWindow_OptionSlot.CreateComponent(OptionContainer);
		}
	}


	/// <summary>
	/// Instantiates the prefab, copies its scale, sets a zero local position and parents it without
	/// keeping the world position. The window is returned inactive.
	/// </summary>
	public static UI_SubWindow_SelectDice CreateSubWindow(Transform parent)
	{
		GameObject prefab = UIUtility.CreateWindow_OutGame("UISubWindow_SelectDice");

		GameObject obj = UnityEngine.Object.Instantiate(prefab);
		UI_SubWindow_SelectDice subWindow = obj.GetComponent<UI_SubWindow_SelectDice>();
		obj.transform.localScale = prefab.transform.localScale;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.SetParent(parent, false);
		obj.SetActive(false);

		return subWindow;
	}

	/// <summary>
	/// Loads the prefab asynchronously, instantiates it and waits one frame before the same setup
	/// as CreateSubWindow. OnCreate receives the inactive window.
	/// </summary>
	public static IEnumerator CreateSubWindowAsync(Transform parent, Action<UI_SubWindow_SelectDice> OnCreate)
	{
		GameObject _prefab = null;

		yield return UIUtility.CreateWindow_OutGame_Async("UISubWindow_SelectDice", delegate (GameObject p)
		{
			_prefab = p;
		});

		GameObject _gameObject = GameObject.Instantiate(_prefab);

		yield return null;  // 객체가 완전하게 로딩되지 않았을 수 있으므로 프레임을 넘김.

		UI_SubWindow_SelectDice _subWindow = _gameObject.GetComponent<UI_SubWindow_SelectDice>();
		_gameObject.transform.localScale = _prefab.transform.localScale;
		_gameObject.transform.localPosition = Vector3.zero;
		_gameObject.transform.SetParent(parent, false);
		_gameObject.SetActive(false);

		OnCreate(_subWindow);
	}

	/// <summary>
	/// NONE has no callbacks. CLOSED has only an enter handler, and UPGRADE has enter and update
	/// handlers.
	/// </summary>
	private void MakeFlowControl()
	{
		FlowControl.AddState(StateID.NONE, null, null, null);
		FlowControl.AddState(StateID.CLOSED, StateClosed_OnEnter, null, null);
		FlowControl.AddState(StateID.UPGRADE, StateUpgrade_OnEnter, StateUpgrade_OnUpdate, null);
	}

	private void StateClosed_OnEnter()
	{

	}

	/// <summary>
	/// The escape handler is registered only when an Animation was found. StateUpgrade_OnUpdate
	/// removes it again.
	/// </summary>
	private void StateUpgrade_OnEnter()
	{
		AbstractGlobalInstance<LobbyRTMgr>.Get().ShowDicePowerUpEffect();
		if (null != _Animation)
		{
			AnimationUtil.PlayAnimation(_Animation, "Dice_Upgrade", WrapMode.Once, 1.0f);
			WindowEscapeMgr.Instance.AddEscapeWindow(OnEscape_Dealy);
		}
	}

	/// <summary>
	/// Runs each frame until the upgrade animation stops. Then it rebuilds the sorted list and
	/// restores the selection, unlocks input, animates the option rows and moves to CLOSED.
	/// </summary>
	private void StateUpgrade_OnUpdate()
	{
		if (false == AnimationUtil.IsPlayingAnimation(_Animation, "Dice_Upgrade"))
		{
			// Update DisplayList
			DICE prevDice = GetCurSelectDiceData();
			long prevUID  = (null != prevDice) ? prevDice.DICE_UID : 0;
			InitDiceData(true);
			// Re-finds the upgraded die by UID, because sorting may have moved it. If it is not
			// found, the selection falls back to index 0.
			int foundIndex = DiceDataList.FindIndex((DiceSlotData data) =>
			{
				return data.DiceUID == prevUID;
			});
			CurSelectIndex = (foundIndex >= 0) ? foundIndex : 0;
			TryListUpdate(true, false);

			// Enable button
			ActiveNotClickable( false );
			DoUpgradeAnim_DiceOption();

			FlowControl.ChangeState(StateID.CLOSED);
			AbstractGlobalInstance<LobbyUI>.Get()._Controller.EnableSwipe();

			WindowEscapeMgr.Instance.RemoveEscapeWindow(OnEscape_Dealy);
		}
	}

	private void OnEscape_Dealy()
	{
	}
}

/*
 * Lets the player fill three material slots with owned items of the target item's grade, send an
 * upgrade request, watch an upgrade animation, and then see the window reload around the upgraded
 * item. SetWindowData stores the target UID and SetupComponent rebuilds the cost, buttons, target
 * and next-grade previews, and the candidate list. Scroll callbacks and slot click events move
 * items between the list and the material slots, and each move refreshes the button toggle. On a
 * successful response, lobby status is updated, DoUpgradeAni_Item puts FlowControl into UPGRADE,
 * and Update drives it until the animation stops, while animation events clear the slots and
 * reload with the new UID. InitWindow must run first, because AttachComponent creates the slots
 * that every other method uses.
 */
using protocol;
using protocol.net.web;
using Network.Web.Client;
using UnityEngine;
using System;
using System.Collections.Generic;
using Random = System.Random;
using UnityEngine.UI;
using RenneRa;
using LorlaNor;
using Singleton.Data;
using result_code = common.net.msg.web.result;
using common.net.msg.web.response;
using common.net.msg.web.request;
using common.dto.web;
using RenneRa.Window;
using common;

public class UI_Window_RelatedCharacter_ItemUpgrade : UI_Window_RelatedCharacter
{
	/// <summary>
	/// States run by FlowControl: UPGRADE lasts while the upgrade animation plays, CLOSED is
	/// entered once it stops, and NONE has no handlers.
	/// </summary>
	protected enum StateID
	{
		NONE,
		CLOSED,
		UPGRADE
	}
	
	[SerializeField]
	private Button UpgradeButton;
	[SerializeField]
	private Button CancelButton;
	[SerializeField]
	private Button CloseButton;

	[SerializeField]
	private Transform UpgardeItemHolder;
	[SerializeField]
	private Transform EvolveItemHolder;
	[SerializeField]
	private Transform MaterialItemContainer;

	[SerializeField]
	private UI_ScrollContent_ItemList ScrollContent;

	protected UILinker Linker = null;
	protected UIComponent_ItemSlot UpgradeItem = null;
	protected UIComponent_ItemSlot EvolveItem = null;
	/// <summary>
	/// Three fixed material slots. Upgrading needs all three filled, and the request sends all
	/// three UIDs. The entries stay null until AttachComponent fills them.
	/// </summary>
	protected UIComponent_ItemSlot[] MaterialItemList = new UIComponent_ItemSlot[3];

	/// <summary>
	/// UpgradeItemUID is the item being upgraded. EvolveItemUID is set from the server response and
	/// passed to SetWindowData once the animation's renewal event fires.
	/// </summary>
	protected long UpgradeItemUID = 0;
	protected long EvolveItemUID = 0;

	/// <summary>
	/// Backing data for the scroll list: scroll row i shows OwnedItemList[i].
	/// </summary>
	protected List<CHARACTER_ITEM> OwnedItemList = new List<CHARACTER_ITEM>();
	protected Animation UpgradeAnim = null;

	private FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();

	public UI_Window_RelatedCharacter_ItemUpgrade() : base(WindowID.RELATED_CHARACTER_WINDOW_ITEM_UPGRADE)
	{
	}
	
	/// <summary>
	/// The order matters. Linker must link before any keyed lookup, the states must be registered
	/// before Update ticks them, and the slots must exist before the setup methods run. The lobby
	/// animation event dispatcher gets two handlers: the int event clears the material slot at that
	/// index, and the empty event reloads the window.
	/// </summary>
	protected override void InitWindow()
	{
		UpgradeAnim = transform.FindChild("Fx_ItemUpgrade").GetComponent<Animation>();

		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();

		MakeFlowControl();
		AttachComponent();
		base.InitWindow();

		if (null != ScrollContent)
		{
			ScrollContent.eventUpdateItem = OnScrollUpdateListItem;
			ScrollContent.eventClearItem = OnScrollClearListItem;
		}

		if (null != LobbyManager_AniEvent.Get())
		{
			LobbyManager_AniEvent.Get().SetEventHandler_Int(OnAnimEvent_ClearMaterial);
			LobbyManager_AniEvent.Get().SetEventHandler_Empty(OnAnimEvent_RenewalData);
		}
	}

	public override void ReceiveServerData()
	{
	}

	/// <summary>
	/// Ticks the flow controller every frame. Only UPGRADE has an update handler, so nothing
	/// happens outside an upgrade.
	/// </summary>
	void Update()
	{
		FlowControl.UpdateState();
	}

	/// <summary>
	/// Entry point from outside, and also reused after an upgrade with the new item's UID.
	/// </summary>
	public void SetWindowData(long itemUID)
	{
		UpgradeItemUID = itemUID;
		SetupComponent();
	}

	/// <summary>
	/// Returns early without touching the UI if the lobby status, the item or its DB entry is
	/// missing, so earlier contents stay on screen. The cost shown is EvolvePrice for the item's
	/// current grade. When the player can afford it, the two cost labels get different colors; when
	/// not, both get the same color.
	/// </summary>
	protected void SetupComponent()
	{
		ClientLobbyStatus playerData = LobbyManager.Get().LobbyStatus;
		if (playerData == null)
		{
			return;
		}

		CHARACTER_ITEM targetCharacterItem = LobbyManager.Get().LobbyStatus.FindItemByItemUID(UpgradeItemUID);
		if (targetCharacterItem == null)
		{
			return;
		}

		GDS_ClientDefine.GDS_CharacterItem itemInfo = GameDB.instance.FindItem(targetCharacterItem.ITEM_ID, (GDE_ItemGrade)targetCharacterItem.GRADE);
		if (itemInfo == null)
		{
			return;
		}

		Helper_Linker.SetMoney(Linker, "UpgradeCost_Money", itemInfo.EvolvePrice);
		Helper_Linker.SetMoney(Linker, "NotUpgradeCost_Money", itemInfo.EvolvePrice);
		
		bool isActiveUpgrade = playerData.IsItemAnUpgradebleMoney(UpgradeItemUID);
		Color textColor = UIUtility.HexToColor(isActiveUpgrade ? "FBE444" : "DB3D3D");
		Color textColor2 = UIUtility.HexToColor(isActiveUpgrade ? "7D7D7D" : "DB3D3D");
		Helper_Linker.SetMoneyColor(Linker, "UpgradeCost_Money", textColor);
		Helper_Linker.SetMoneyColor(Linker, "NotUpgradeCost_Money", textColor2);

		// Material slots are emptied before SetButtonState so the toggle falls to NotUpgrade, and
		// before SetOwnedItem so no list row starts with a check mark.
		SetMaterialItemList();
		SetButtonState();
		SetUpgradeItem();
		SetEvolveItem();
		SetOwnedItem();
	}

	/// <summary>
	/// Switches the linked "Btn" group between its Upgrade and NotUpgrade objects, depending on
	/// whether all three material slots are filled.
	/// </summary>
	protected void SetButtonState()
	{
		if (IsFullMaterialItem())
		{
			Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Upgrade");
		}
		else
		{
			Helper_Linker.ToggleLinkedObject(Linker, "Btn", "NotUpgrade");
		}
	}

	/// <summary>
	/// Shows the owned target item in its slot with its localized name and description. If the item
	/// or its DB entry is missing, the UI is left as it was.
	/// </summary>
	protected void SetUpgradeItem()
	{
		CHARACTER_ITEM upgradeCharacterItem = LobbyManager.Get().LobbyStatus.FindItemByItemUID(UpgradeItemUID);
		if (upgradeCharacterItem != null)
		{
			GDS_ClientDefine.GDS_CharacterItem itemInfo = GameDB.instance.FindItem(upgradeCharacterItem.ITEM_ID, (GDE_ItemGrade)upgradeCharacterItem.GRADE);
			if (itemInfo != null)
			{
				UpgradeItem.Clear();
				UpgradeItem.SetOwnedItem(UpgradeItemUID);

				Helper_UI.SetActive(UpgradeItem, true);
				string name = UIUtility.GetItem_Name_LK(itemInfo.InName);
				string desc = UIUtility.GetItem_Desc_LK(itemInfo.InName);

				Helper_Linker.SetText(Linker, "UpgradeItemName_Text", name);
				Helper_Linker.SetText(Linker, "UpgradeItemDesc_Text", desc);
			}
		}
	}

	/// <summary>
	/// Previews the next grade by looking up the same ITEM_ID at GRADE + 1; for example, a grade 2
	/// item shows the grade 3 entry. If no entry exists and the grade is 4, the preview is hidden
	/// and its texts are cleared; any other miss leaves the old preview.
	/// </summary>
	protected void SetEvolveItem()
	{
		CHARACTER_ITEM targetCharacterItem = LobbyManager.Get().LobbyStatus.FindItemByItemUID(UpgradeItemUID);
		if (targetCharacterItem != null)
		{
			GDS_ClientDefine.GDS_CharacterItem itemInfo = GameDB.instance.FindItem(targetCharacterItem.ITEM_ID, (GDE_ItemGrade)targetCharacterItem.GRADE + 1);
			if (itemInfo != null)
			{
				EvolveItem.Clear();
				EvolveItem.SetNotOwnedItemSlot(itemInfo.GroupID, itemInfo.Grade);

				Helper_UI.SetActive(EvolveItem, true);
				string name = UIUtility.GetItem_Name_LK(itemInfo.InName);
				string desc = UIUtility.GetItem_Desc_LK(itemInfo.InName);

				Helper_Linker.SetText(Linker, "EvolveItemName_Text", name);
				Helper_Linker.SetText(Linker, "EvolveItemDesc_Text", desc);
			}
			else
			{
				if (targetCharacterItem.GRADE == 4)	// max
				{
					Helper_UI.SetActive(EvolveItem, false);
					Helper_Linker.SetText(Linker, "EvolveItemName_Text", string.Empty);
					Helper_Linker.SetText(Linker, "EvolveItemDesc_Text", string.Empty);
				}
			}
		}
	}

	/// <summary>
	/// Builds the candidate list. If there is no in-use character, it returns without updating the
	/// scroll list.
	/// </summary>
	protected void SetOwnedItem()
	{
		CHARACTER charData = LobbyManager.Get().LobbyStatus.GetInUseCharacter();
		if (charData == null)
		{
			return;
		}
		
		OwnedItemList = LobbyManager.Get().LobbyStatus.GetCurrentOwnedItemExceptEquipItemList(charData.CHARACTER_UID);
		// Iterates backward so RemoveAt does not shift unvisited entries. For example, [A g2,
		// target g2, B g3] removes B at index 2 and then the target at index 1, leaving only A.
		for (int i = OwnedItemList.Count - 1; i >= 0; --i)
		{
			CHARACTER_ITEM targetItem = LobbyManager.Get().LobbyStatus.FindItemByItemUID(UpgradeItemUID);
			if (targetItem == null)
			{
				continue;
			}

			// GRADE가 다른 것은 재료로 사용 못하기에 제거 해주자.
			if (OwnedItemList[i].ITEM_UID == targetItem.ITEM_UID ||
				OwnedItemList[i].GRADE != targetItem.GRADE)
			{
				OwnedItemList.RemoveAt(i);
			}
		}

		// Resizes the scroll list to the filtered count; each row is filled through
		// OnScrollUpdateListItem.
		ScrollContent.TryListUpdate(OwnedItemList.Count);
	}

	/// <summary>
	/// Resets all three material slots to visible empty slots.
	/// </summary>
	protected void SetMaterialItemList()
	{
		int materialItemLen = MaterialItemList.Length;
		for (int i = 0; i < materialItemLen; ++i)
		{
			MaterialItemList[i].Clear();
			MaterialItemList[i].SetEmptyItemSlot();
			Helper_UI.SetActive(MaterialItemList[i], true);
		}
	}

	protected bool IsFullMaterialItem()
	{
		int materialItemLen = MaterialItemList.Length;
		for (int i = 0; i < materialItemLen; ++i)
		{
			if (MaterialItemList[i].IsEmptySlot()) return false;
		}

		return true;
	}

	/// <summary>
	/// While true, disables the three buttons and shows their linked overlays. Only
	/// StateUpgrade_OnUpdate turns this back off.
	/// </summary>
	protected void ActiveNotClickable(bool isActive)
	{
		UpgradeButton.enabled = !isActive;
		CancelButton.enabled = !isActive;
		CloseButton.enabled = !isActive;
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_Upgrade", isActive);
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_Cancel", isActive);
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_Close", isActive);
	}

	/// <summary>
	/// Without UpgradeAnim nothing happens here: no lock, no state change, and so no animation
	/// events.
	/// </summary>
	protected void DoUpgradeAni_Item()
	{
		if (null != UpgradeAnim)
		{
			ActiveNotClickable(true);
			FlowControl.ChangeState(StateID.UPGRADE);
			PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_ITEM_UPGRADE);
		}
	}

	/// <summary>
	/// Called from an animation event. index must fall within the three material slots. Filled
	/// slots are emptied and made non-clickable.
	/// </summary>
	protected void OnAnimEvent_ClearMaterial(int index)
	{
		if (!MaterialItemList[index].IsEmptySlot())
		{
			MaterialItemList[index].Clear();
			MaterialItemList[index].SetEmptyItemSlot();
			MaterialItemList[index].SetButtonState(false);
		}
	}

	/// <summary>
	/// Reloads the whole window around the upgraded item, so the next upgrade targets the new UID.
	/// </summary>
	protected void OnAnimEvent_RenewalData()
	{
		SetWindowData(EvolveItemUID);
	}
	#region Server

	/// <summary>
	/// Sends the UIDs in slot order together with the target UID. The only caller,
	/// OnBtnClick_Upgrade, has already checked that all slots are filled.
	/// </summary>
	protected void OnRequest_ItemUpgrade()
	{
		common.net.msg.web.request.item_upgrade request = new common.net.msg.web.request.item_upgrade();
		if (request != null)
		{
			int materialItemLen = MaterialItemList.Length;
			for (int i = 0; i < materialItemLen; ++i)
			{
				request.material_item_uid_list.Add(MaterialItemList[i].ItemUID);
			}
							
			request.item_uid = UpgradeItemUID;
			HttpProtocolManager.GetInstance().Request(request, OnSuccess_ItemUpgrade, null, true);
		}
	}
	
	/// <summary>
	/// Only a success code is handled. EvolveItemUID is recorded and lobby status is updated before
	/// the animation starts, because the animation events and StateUpgrade_OnUpdate look the new
	/// item up by that UID. The character and supervise windows are then told to refresh.
	/// </summary>
	protected void OnSuccess_ItemUpgrade(common.net.msg.web.response.header response)
	{
		if (response.result_code == result_code.success)
		{
			common.net.msg.web.response.item_upgrade data = response as common.net.msg.web.response.item_upgrade;
			EvolveItemUID = data.upgrade_item_info.ITEM_UID;

			LobbyManager.Get().LobbyStatus.SetAccount(data.account_info);
			LobbyManager.Get().LobbyStatus.RenewalItem(data.upgrade_item_info);
			LobbyManager.Get().LobbyStatus.RemoveItemList(data.remove_item_uid_list);

			DoUpgradeAni_Item();

			LobbyUI.Get()._Controller.SetAssetMark();
			LobbyUI.Get()._Controller.SetAssetAmount();
			LobbyUI.Get().RelatedCharacterUI_HideItemDetailInfo();

			LobbyManager.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CHARACTER);
			LobbyManager.Get().ReceiveUIServerData(WindowID.RELATED_CHARACTER_WINDOW_ITEM_SUPERVISE);
		}
	}
	#endregion

	#region ScrollContent

	/// <summary>
	/// A row gets a check mark when its item UID is already in a material slot. The row index is
	/// passed to the slot so a later selection event can say which row to redraw.
	/// </summary>
	protected void OnScrollUpdateListItem(int index, UIComponent_ItemSlot itemSlot)
	{
		if (0 <= index && index < OwnedItemList.Count)
		{
			bool isMaterial = false;
			for (int i = 0, iLen = MaterialItemList.Length; i < iLen; ++i)
			{
				if (OwnedItemList[index].ITEM_UID == MaterialItemList[i].ItemUID)
				{
					isMaterial = true;
					break;
				}
			}
			itemSlot.SetButtonState(true);	
			itemSlot.SetCheckMark(isMaterial);
			itemSlot.SetOwnedItem(OwnedItemList[index].ITEM_UID, index);			

			itemSlot.SetSelectMaterialSlotEventHandler(OnEventHandler_SelectMaterial);
		}
	}

	protected void OnScrollClearListItem(int index, UIComponent_ItemSlot itemSlot)
	{
		if (null != itemSlot)
		{
			itemSlot.Clear();
		}
	}

	/// <summary>
	/// Puts the item into the first empty slot and swaps that slot's handler so clicking it clears
	/// it. The clicked row is redrawn to show its check mark. When all slots are full, it only
	/// logs.
	/// </summary>
	protected void OnEventHandler_SelectMaterial(long itemUID, int index)
	{
		int materialItemLen = MaterialItemList.Length;
		for (int i = 0; i < materialItemLen; ++i)
		{
			if (MaterialItemList[i].IsEmptySlot())
			{	
				MaterialItemList[i].SetButtonState(true);	// ItemSlotState Item으로 바꿔준다.
				MaterialItemList[i].SetOwnedItem(itemUID, index);
				MaterialItemList[i].SetSelectMaterialSlotEventHandler(OnEventHandler_ClearMaterial);

				ScrollContent.TryItemUpdate(index);
				SetButtonState();
				return;
			}
		}
		common.log.debug("Full Material Item");
	}

	/// <summary>
	/// Empties the slot holding itemUID. index is the scroll row stored with the slot when it was
	/// filled, so that row is redrawn without its check mark.
	/// </summary>
	protected void OnEventHandler_ClearMaterial(long itemUID, int index)
	{
		int materialItemLen = MaterialItemList.Length;
		for (int i = 0; i < materialItemLen; ++i)
		{
			if (!MaterialItemList[i].IsEmptySlot() && MaterialItemList[i].ItemUID == itemUID)
			{
				MaterialItemList[i].Clear();
				MaterialItemList[i].SetEmptyItemSlot();
				MaterialItemList[i].SetButtonState(false);

				ScrollContent.TryItemUpdate(index);
				SetButtonState();
				return;
			}
		}
	}
	#endregion

	#region BtnEvent
	/// <summary>
	/// Closing is ignored while the upgrade animation plays.
	/// </summary>
	public override void OnBtnClick_Close()
	{
		if (!AnimationUtil.IsPlayingAnimation(UpgradeAnim, "Item_Upgrade"))
		{
			base.OnBtnClick_Close();
		}
	}
	/// <summary>
	/// Hiding is ignored while the upgrade animation plays.
	/// </summary>
	public void OnBtnClick_Cancel()
	{
		if (!AnimationUtil.IsPlayingAnimation(UpgradeAnim, "Item_Upgrade"))
		{
			HideWindow();
		}
	}

	/// <summary>
	/// Acts only when no animation is playing and all three slots are filled. If the money check
	/// passes, the request is sent; otherwise the upgrade cost is passed to the not-enough-gold
	/// flow.
	/// </summary>
	public void OnBtnClick_Upgrade()
	{
		if (!AnimationUtil.IsPlayingAnimation(UpgradeAnim, "Item_Upgrade") && IsFullMaterialItem())
		{
			if (LobbyManager.Get().LobbyStatus.IsItemAnUpgradebleMoney(UpgradeItemUID))
			{
				OnRequest_ItemUpgrade();
			}
			else
			{
				int upgradeCost = LobbyManager.Get().LobbyStatus.GetItemUpgradeCost(UpgradeItemUID);
				LobbyManager.Get().LobbyStatus.TryBuy_NotEnouchGold(upgradeCost, PopUpID.NOT_ENOUCH_GOLD_UPGRADE_ITEM, WindowID.RELATED_CHARACTER_WINDOW_ITEM_UPGRADE);
			}
		}
	}

	/// <summary>
	/// Shows the lack-of-material popup while any slot is still empty.
	/// </summary>
	public void OnBtnClick_NotUpgrade()
	{
		if (!IsFullMaterialItem())
		{
			LobbyUI.Get().CreateMessageBox(PopUpID.NOT_UPGARDE_ITME_LACK_MATERIAL, LobbyUI.ButtonState.ONE_BTN_CONFIRM);
		}
	}
	#endregion

	/// <summary>
	/// Creates the target and preview slots under their holders, and all three material slots under
	/// one shared container.
	/// </summary>
	protected void AttachComponent()
	{
		UpgradeItem = UIComponent_ItemSlot.CreateComponent(UpgardeItemHolder);
		EvolveItem = UIComponent_ItemSlot.CreateComponent(EvolveItemHolder);

		int slotCount = MaterialItemList.Length;
		for (int i = 0; i < slotCount; ++i)
		{
			MaterialItemList[i] = UIComponent_ItemSlot.CreateComponent(MaterialItemContainer);
		}
	}

	/// <summary>
	/// Only CLOSED and UPGRADE have enter handlers, and only UPGRADE has an update handler.
	/// </summary>
	protected void MakeFlowControl()
	{
		// Add State
		FlowControl.AddState(StateID.NONE, null, null, null);
		FlowControl.AddState(StateID.CLOSED, StateClosed_OnEnter, null, null);
		FlowControl.AddState(StateID.UPGRADE, StateUpgrade_OnEnter, StateUpgrade_OnUpdate, null);
	}

	protected void StateClosed_OnEnter()
	{
		
	}

	protected void StateUpgrade_OnEnter()
	{
		if (null != UpgradeAnim)
		{
			AnimationUtil.PlayAnimation(UpgradeAnim, "Item_Upgrade");
		}
	}

	/// <summary>
	/// Polled every frame. Once the animation stops, it moves to CLOSED so this runs only once.
	/// Controls are unlocked only if the upgraded item is found. At grade 4 it shows the max-level
	/// popup and hides the window.
	/// </summary>
	protected void StateUpgrade_OnUpdate()
	{
		if (!AnimationUtil.IsPlayingAnimation(UpgradeAnim, "Item_Upgrade"))
		{
			FlowControl.ChangeState(StateID.CLOSED);

			CHARACTER_ITEM targetCharacterItem = LobbyManager.Get().LobbyStatus.FindItemByItemUID(EvolveItemUID);
			if (targetCharacterItem != null)
			{
				ActiveNotClickable(false);
				if (targetCharacterItem.GRADE == 4)
				{
					LobbyUI.Get().CreateMessageBox(PopUpID.ITEM_MAX_LEVEL_ACHIEVE, LobbyUI.ButtonState.ONE_BTN_CONFIRM);
					HideWindow();
				}
			}
		}
	}

}

/*
 * Shows one character's voice lines as a scroll list, plays a chosen line with a speech bubble,
 * and sells the character's voice pack. SetWindowData loads the character, hands CharacterImage to
 * LobbyRTMgr for the character view, rebuilds VoiceDataList from the game DB and selects the first
 * row. Clicking a slot plays the clip and blocks the list with an overlay until a coroutine has
 * waited the clip's length. A purchase goes to the server; on success the lobby status is updated
 * and ReceiveServerData redraws the price box and the list. Hiding and closing both call
 * LobbyRTMgr so the character view is closed.
 */
using protocol;
using protocol.net.web;
using Network.Web.Client;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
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

public class UI_Window_RelatedCharacter_VoicePurchase : UI_Window_RelatedCharacter
{
	/// <summary>
	/// Per-row IDs copied from a character animation DB entry; the scroll slot gets both IDs.
	/// </summary>
	protected class VoiceSlotData
	{
		public int CharacterID;
		public int CharacterAniID;

		public VoiceSlotData(GDS_ClientDefine.GDS_CharacterAni script)
		{
			CharacterAniID = script.ID;
			CharacterID = script.CharacterID;
		}

		/// <summary>
		/// Overwrites the IDs only when the animation ID differs; the same ID leaves the entry as
		/// it is.
		/// </summary>
		public void SetData(GDS_ClientDefine.GDS_CharacterAni script)
		{
			if (CharacterAniID != script.ID)
			{
				CharacterAniID = script.ID;
				CharacterID = script.CharacterID;
			}
		}

		public void Clear()
		{
			CharacterID = 0;
			CharacterAniID = 0;
		}
	}

	[SerializeField]
	private RawImage CharacterImage;
	[SerializeField]
	private UI_ScrollContent_VoiceList ScrollContent;
	
	protected UILinker Linker = null;

	protected int CharacterID = 0;
	/// <summary>
	/// Clip length from the last slot click, which StartRoutine waits on.
	/// </summary>
	protected float VoiceSountLength = 0f;
	/// <summary>
	/// -1 means no selection; SetWindowData sets it to 0, and TryListUpdate re-selects it.
	/// </summary>
	protected int CurSelectIndex = -1;

	protected List<VoiceSlotData> VoiceDataList = new List<VoiceSlotData>();

	public UI_Window_RelatedCharacter_VoicePurchase() : base(WindowID.RELATED_CHARACTER_WINDOW_VOICE_PURCHASE)
	{
	}

	protected override void InitWindow()
	{
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();
		base.InitWindow();
	}

	/// <summary>
	/// Scroll callbacks are assigned on every show, after the base show runs.
	/// </summary>
	public override void ShowWindow(bool isAnimation = true)
	{
		base.ShowWindow(isAnimation);

		if (null != ScrollContent)
		{
			ScrollContent.eventUpdateItem = OnScrollUpdateListItem;
			ScrollContent.eventClearItem = OnScrollClearListItem;
		}
	}

	/// <summary>
	/// Closes the character view before the base hide runs.
	/// </summary>
	public override void HideWindow(bool isAnimation = true)
	{
		LobbyRTMgr.Get().CloseVoicePurchaseWindow();
		base.HideWindow(isAnimation);
	}

	/// <summary>
	/// Does nothing while hidden. Otherwise it re-reads the purchase state and redraws the list,
	/// keeping CurSelectIndex selected.
	/// </summary>
	public override void ReceiveServerData()
	{
		if (IsShown)
		{
			SetupComponent();
			TryListUpdate(true, true);
		}
	}

	/// <summary>
	/// Resizes the scroll list to VoiceDataList.Count, passes isChanged through, and optionally
	/// re-applies the current selection.
	/// </summary>
	protected void TryListUpdate(bool isChanged, bool isSelect = false)
	{
		if (null != ScrollContent)
		{
			ScrollContent.TryListUpdate(VoiceDataList.Count, isChanged);
			if (isSelect)
			{
				ScrollContent.SelectedItem(CurSelectIndex);
			}
		}
	}

	/// <summary>
	/// CurSelectIndex is set to 0 even when the list is empty.
	/// </summary>
	public void SetWindowData(int characterID)
	{
		CharacterID = characterID;
		SetupComponent();
		SetCharacter();
		InitVoiceData();

		CurSelectIndex = 0;
		TryListUpdate(true, true);
	}

	/// <summary>
	/// Does nothing if the character is missing from the DB. It clears a leftover slot-list
	/// overlay. If the voices are already bought, the price box is hidden; otherwise it shows the
	/// coin icon for the price type and the price.
	/// </summary>
	protected void SetupComponent()
	{
		GDS_ClientDefine.GDS_Character characterInfo = GameDB.instance.FindCharacter(CharacterID);
		if (characterInfo != null)
		{
			if (Helper_Linker.ActiveInHierarchy(Linker, "NotClickable_SlotList"))
			{
				Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_SlotList", false);
			}

			bool isActivePurchaseVoiceList = LobbyManager.Get().LobbyStatus.IsPurchasedVoiceFromCharID(CharacterID);
			
			if (isActivePurchaseVoiceList)
			{
				Helper_Linker.SetActiveLinkedGO(Linker, "Operate_Box", false);
			}
			else
			{
				string coinType = UIUtility.GetPrice_CoinIcon_Lobby(characterInfo.VoicePriceType);
				Sprite coinTypeSprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, coinType);

				Helper_Linker.SetSprite(Linker, "Coin_Icon", coinTypeSprite);
				Helper_Linker.SetMoney(Linker, "Cost_Money", characterInfo.VoicePrice);
				Helper_Linker.SetActiveLinkedGO(Linker, "Operate_Box", true);
			}
		}
	}

	protected void SetCharacter()
	{
		if (null != CharacterImage)
		{
			LobbyRTMgr.Get().OpenVoicePurchaseWindow(CharacterImage, CharacterID);
		}
	}

	/// <summary>
	/// The list is cleared first, so it holds only this character's entries.
	/// </summary>
	protected void InitVoiceData()
	{
		VoiceDataList.Clear();
		
		List<GDS_ClientDefine.GDS_CharacterAni> characterAviList = GameDB.instance.GetCharacterAniList(CharacterID);
		if (characterAviList != null)
		{
			for (int i = 0, len = characterAviList.Count; i < len; ++i)
			{
				AddVoiceData(characterAviList[i]);
			}
		}
	}

	/// <summary>
	/// Deduplicates by animation ID: a repeated ID updates the existing row instead of adding one.
	/// For example, IDs [10, 11, 10] give two rows.
	/// </summary>
	protected void AddVoiceData(GDS_ClientDefine.GDS_CharacterAni characterAni)
	{
		if (VoiceDataList.Count > 0)
		{
			int dataIndex = VoiceDataList.FindIndex((VoiceSlotData data) => { return data.CharacterAniID == characterAni.ID; });			
			if (dataIndex >= 0)
			{
				VoiceDataList[dataIndex].SetData(characterAni);
			}
			else
			{
				VoiceDataList.Add(new VoiceSlotData(characterAni));
			}
		}
		else
		{
			VoiceDataList.Add(new VoiceSlotData(characterAni));
		}
	}

	/// <summary>
	/// Empties the list and drops the selection back to -1.
	/// </summary>
	protected void Clear()
	{
		VoiceDataList.Clear();
		CurSelectIndex = -1;
	}
	#region Server

	/// <summary>
	/// Character ID and price type both come from the DB entry. If the entry is missing, no request
	/// is sent.
	/// </summary>
	protected void OnRequest_VoicePurchase()
	{
		common.net.msg.web.request.buy_voice request = new common.net.msg.web.request.buy_voice();
		if (request != null)
		{
			GDS_ClientDefine.GDS_Character characterInfo = GameDB.instance.FindCharacter(CharacterID);
			if (characterInfo != null)
			{
				request.character_id = characterInfo.ID;
				request.price_type = characterInfo.VoicePriceType;

				HttpProtocolManager.GetInstance().Request(request, OnSuccess_VoicePurchase, null, true);
			}
		}
	}

	/// <summary>
	/// Only a success code is handled. The account and the returned character info go into lobby
	/// status, then the preview window and this window are told to refresh.
	/// </summary>
	protected void OnSuccess_VoicePurchase(common.net.msg.web.response.header response)
	{
		if (response.result_code == result_code.success)
		{
			common.net.msg.web.response.buy_voice data = response as common.net.msg.web.response.buy_voice;
			LobbyManager.Get().LobbyStatus.SetAccount(data.account_info);
			LobbyManager.Get().LobbyStatus.AddCharacter(data.character_info);

			LobbyManager.Get().ReceiveUIServerData(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_PREVIEW);	// 음성 리스트 갱신
			LobbyManager.Get().ReceiveUIServerData(WindowID.RELATED_CHARACTER_WINDOW_VOICE_PURCHASE);
			LobbyUI.Get()._Controller.SetAssetAmount();
			LobbyUI.Get()._Controller.SetAssetMark();
		}
	}
	#endregion

	#region ScrollContent

	/// <summary>
	/// Gives the slot its row's IDs and routes its clicks to OnCallback_SlotClick.
	/// </summary>
	protected void OnScrollUpdateListItem(int index, UIComponent_RelatedCharacter_VoicePurchaseWindow_VoiceSlot slot)
	{
		if (0 <= index && index < VoiceDataList.Count)
		{
			VoiceSlotData data = VoiceDataList[index];
			if (data != null)
			{
				slot.SetVoiceData(data.CharacterID, data.CharacterAniID);
				slot.SetEventHandler(OnCallback_SlotClick);		
			}
		}
	}

	protected void OnScrollClearListItem(int index, UIComponent_RelatedCharacter_VoicePurchaseWindow_VoiceSlot slot)
	{
		if (null != slot)
		{
			slot.Clear();
		}
	}

	/// <summary>
	/// The clip length is read before the clip plays. The list overlay blocks further clicks until
	/// StartRoutine ends.
	/// </summary>
	protected void OnCallback_SlotClick(int characterAniID)
	{
		GDS_ClientDefine.GDS_CharacterAni characterAni = GameDB.instance.FindCharacterAni(characterAniID);
		if (characterAni != null)
		{
			string speechText = Localization.Instance.GetLocalizeStr(characterAni.LocalizeKey);

			Helper_Linker.SetActiveLinkedGO(Linker, "SpeechBubble_Box", true);
			Helper_Linker.SetText(Linker, "Speech_Text", speechText);
			VoiceSountLength = PlaySound_Character.Length(characterAni.ArtistVoiceFile, true);
			PlaySound_Character.Play_ArtistVoice(characterAni.ArtistVoiceFile, false);
			Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_SlotList", true);
			StartCoroutine(StartRoutine());
		}
	}

	/// <summary>
	/// Waits the clip length, then hides the speech bubble and the list overlay.
	/// </summary>
	protected IEnumerator StartRoutine()
	{
		yield return new WaitForSeconds(VoiceSountLength);
		Helper_Linker.SetActiveLinkedGO(Linker, "SpeechBubble_Box", false);
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_SlotList", false);
	}
	#endregion
	#region BtnEvent
	public override void OnBtnClick_Close()
	{
		LobbyRTMgr.Get().CloseVoicePurchaseWindow();
		base.OnBtnClick_Close();
	}
	public void OnBtnClick_Cancel()
	{
		HideWindow();
	}

	/// <summary>
	/// When the check on CharacterID passes, the purchase request is sent. Otherwise the not-enough
	/// popup flow for gold or dia is started, and any other price type does nothing.
	/// </summary>
	public void OnBtnClick_Purchase()
	{
		if (LobbyManager.Get().LobbyStatus.IsPurchaseVoiceFromCharID(CharacterID))
		{
			OnRequest_VoicePurchase();
		}
		else
		{
			GDS_ClientDefine.GDS_Character characterInfo = GameDB.instance.FindCharacter(CharacterID);
			if (characterInfo != null)
			{
				if (characterInfo.VoicePriceType == GDE_PriceType.GDE_PT_Gold)
				{
					LobbyManager.Get().LobbyStatus.TryBuy_NotEnouchGold(characterInfo.VoicePrice, PopUpID.NOT_ENOUCH_GOLD_PURCHASE_VOICE, WndID);
				}
				else if (characterInfo.VoicePriceType == GDE_PriceType.GDE_PT_Dia)
				{
					LobbyManager.Get().LobbyStatus.TryBuy_NotEnouchDia(PopUpID.NOT_ENOUCH_DIA_PURCHASE_VOICE);
				}
			}
		}
	}
	#endregion
}

/*
 * Drives a Unity lobby sub-window for choosing a character. Opening or receiving server data
 * rebuilds a slot list with owned characters first and unowned ones after, each group sorted by
 * the lobby status. Whenever the selection changes, the same owned-character record fills every
 * detail panel: account level and experience, bonus abilities, equipment slots and their items,
 * the option rows, and the render-texture view. The scroll list pulls row data through three
 * callbacks set on open, and a coroutine pings it every three seconds to flip unowned rows.
 * Confirm sends a use_character request, and a successful reply rebuilds everything with index 0
 * selected.
 */
using System.Collections;
using System.Collections.Generic;
using Network.Web.Client;
using RenneRa.Window;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using common.def;

#region [#UISubWindow_SelectCharacter_New] 캐릭터 선택 하위 윈도우
/// <summary>
/// [#UISubWindow_SelectCharacter_New] 캐릭터 선택 하위 윈도우
/// </summary>
public class UI_SubWindow_SelectCharacter_New : SubWindowBase
{
	#region [#Component]
	/// <summary>
	/// Fill image for the account experience bar, set to current-level progress in SetupComponent.
	/// </summary>
	[SerializeField] Image				BaseGage		= null;
	[SerializeField] Transform			ItemContainer	= null;
	[SerializeField] Transform			OptionContainer	= null;
	[SerializeField] UI_ScrollContent_CharacterList ScrollContent = null;
	#endregion


	#region [#Instance]
	/// <summary>
	/// Resolved and linked in Awake; every Helper_Linker lookup by name below goes through it.
	/// </summary>
	protected  UILinker									Linker;
	/// <summary>
	/// RawImage found in Awake under Character_Mask/Char_Transform; LobbyRTMgr draws the selected
	/// character into it.
	/// </summary>
	protected  RawImage									_RTImg;
	private	   bool										IsMakeRTCharacter;
	/// <summary>
	/// Handle of the ToggleDualPrice loop, started in OpenSubWindow and stopped in CloseSubWindow.
	/// </summary>
	protected  Coroutine								_Coroutine;
	protected  IEnumerator  							_IEnumerator;

	protected  List<CharacterSlotData>					CharacterDataList		= new List<CharacterSlotData>();
	/// <summary>
	/// Sized here to four equipment slots and eight option rows; AttachComponent fills both arrays
	/// in Awake, so they must not be used earlier.
	/// </summary>
	protected  UIComponent_ItemSlot[]					CharacterItemSlotList	= new UIComponent_ItemSlot[4];
	protected  UIComponent_RelatedCharacter_SelectCharacterSubWindow_OptionSlot[] CharacterOptionList	= new UIComponent_RelatedCharacter_SelectCharacterSubWindow_OptionSlot[8];
	/// <summary>
	/// Index into CharacterDataList; -1 after Clear means nothing is selected, which
	/// GetCurSelectCharData turns into null.
	/// </summary>
	private	   int										CurSelectIndex = -1;

	/// <summary>
	/// One scroll-list row: either an owned character record or only a table ID, plus the row's
	/// saved DualPriceIndex so a redraw keeps its state.
	/// </summary>
	protected class CharacterSlotData
	{
		public bool			IsOwned;
		public common.dto.web.CHARACTER		 Data;
		public int			CharacterID;
		public long			CharacterUID;
		public int			DualPriceIndex;

		/// <summary>
		/// With data present the row is owned and takes ID and UID from it; with null data it takes
		/// the ID from script and UID 0.
		/// </summary>
		public CharacterSlotData(common.dto.web.CHARACTER data, GDS_ClientDefine.GDS_Character script)
		{
			Data		    = data;
			DualPriceIndex  = 0;

			IsOwned		    = (null != data);
			CharacterID     = (IsOwned ? data.CHARACTER_ID : script.ID);
			CharacterUID    = (IsOwned ? data.CHARACTER_UID : 0);
		}
		/// <summary>
		/// Updates only when the ID differs; with the same ID just IsOwned is refreshed, and with
		/// null data IsOwned turns false but Data keeps its old value.
		/// </summary>
		public void SetData(common.dto.web.CHARACTER data)
		{
			IsOwned			= (null != data);
			if(IsOwned && CharacterID != data.CHARACTER_ID) 
			{
				Data		 = data;
				DualPriceIndex= 0;

				CharacterID = Data.CHARACTER_ID;
				CharacterUID = Data.CHARACTER_UID;	
			}
		}
		/// <summary>
		/// Switching to a table entry with a new ID drops any owned record; the same ID leaves the
		/// row untouched.
		/// </summary>
		public void SetData(GDS_ClientDefine.GDS_Character script)
		{
			if(CharacterID != script.ID) 
			{
				CharacterID     = script.ID;
				Data		    = null;
				IsOwned		    = false;
				CharacterUID    = 0;
				DualPriceIndex  = 0;
			}
		}

		public void Clear()
		{
			Data			= null;
			IsOwned			= false;
			CharacterID     = 0;
			CharacterUID    = 0;
			DualPriceIndex  = 0;
		}
	}
	#endregion


	#region [#Unity&Override]
	/// <summary>
	/// Links components before AttachComponent so the slot containers are ready when the slots are
	/// created under them.
	/// </summary>
	private void		Awake()
	{
		_RTImg				= transform.FindChild("Character_Mask/Char_Transform").GetComponent<RawImage>();
		Linker				= GetComponent<UILinker>();
		Linker.LinkAllComponent();
		
		AttachComponent();
	}

	public  void		OnEnable()
	{
		AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_SelectCharacter(true);	
	}
	/// <summary>
	/// Closing here stops the coroutine and saves client character state even when the object is
	/// disabled without an explicit close; the manager is null-checked before use.
	/// </summary>
	public  void		OnDisable()
	{
		if( IsOpen )				CloseSubWindow();
		if( AbstractGlobalInstance<LobbyRTMgr>.Get() != null) 
			AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_SelectCharacter(false);
	}

	public	override	void	OpenSubWindow()
	{
		base.OpenSubWindow();

		// 스크롤 컨텐츠 콜백방법 설정
		if (null != ScrollContent)
		{
			// The callbacks must be set before TryListUpdate below, because the scroll content
			// calls them while it rebuilds its rows.
			ScrollContent.eventUpdateItem  = OnScrollUpdateListItem;
			ScrollContent.eventClearItem   = OnScrollClearListItem;
			ScrollContent.eventCallback    = OnScrollCallback;
		}

		CurSelectIndex	= 0;
		InitCharacterData();
		TryListUpdate(true, true);

		// First tick comes three seconds after opening; the loop has no end of its own.
		_IEnumerator   =ToggleDualPrice();
		_Coroutine     =StartCoroutine(_IEnumerator);
	}
	/// <summary>
	/// Clearing the scroll content first releases its rows through OnScrollClearListItem before the
	/// data list they index is emptied.
	/// </summary>
	public	override	void	CloseSubWindow()
	{
		if (null != ScrollContent)
		{
			ScrollContent.Clear();
		}

		Clear();
		base.CloseSubWindow();

		// Persists client character state; IsLoadClient_Character later decides each row's isNew
		// flag from it.
		if(null != AbstractGlobalInstance<LobbyManager>.Get())
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SaveClient_Character();

		if (null != _Coroutine)
			StopCoroutine(_Coroutine);
	}

	/// <summary>
	/// Ignored while closed; when open it resets the selection to the first row and rebuilds as on
	/// open.
	/// </summary>
	public	override	void	ReceiveServerData()
	{
		if(IsOpen)
		{
			CurSelectIndex	= 0;
			InitCharacterData();
			TryListUpdate(true, true);
			base.ReceiveServerData();
		}
	}
	#endregion


	#region [#SetInfo]
	/// <summary>
	/// Returns without touching any panel or the scroll list when the selection is out of range or
	/// unowned; isSelect also tells the scroll content which row to highlight.
	/// </summary>
	private	void	TryListUpdate(bool isChanged, bool isSelect = false)
	{
		common.dto.web.CHARACTER selectData = GetCurSelectCharData();
		if (null == selectData)
			return;

		// 선택 버튼 처리
		SetButtonState();
		// SetCharacterSlotList must run before SetCharacterItemList, since the latter fills only
		// slots the former left active and empty.
		SetupComponent(selectData);// 캐릭터 정보
		SetBonusAbility(selectData);// 보너스 능력정보
		SetCharacterSlotList(selectData);// 장비 슬롯창
		SetCharacterItemList(selectData);// 장비 슬롯 아이템
		SetCharacterOptionList(selectData);// 캐릭터 옵션창
		SetCharater(selectData.CHARACTER_ID);// 캐릭터 3d정보


		// 스크롤 컨텐츠 갱신
		if (null != ScrollContent)
		{
			// isChanged is passed through so the scroll content knows whether the row count or
			// contents changed.
			ScrollContent.TryListUpdate(CharacterDataList.Count, isChanged);

			// 하단 왼쪽 리스트의 슬롯 화면을 갱신한다.
			if (isSelect)
			{
				ScrollContent.SelectedItem(CurSelectIndex);
			}
		}
	}

	/// <summary>
	/// Row 0 shows the check button; any other row shows the confirm button.
	/// </summary>
	private void SetButtonState()
	{
		// 0: 현재 선택된 캐릭터가 선택 상태
		var selected = (0 == CurSelectIndex);
		Helper_Linker.SetActiveLinkedGO( Linker, "Btn_Confirm",		!selected);
		Helper_Linker.SetActiveLinkedGO( Linker, "Btn_Confirm_Check",selected);
	}

	private void SetCharater(int characterID)
	{
		AbstractGlobalInstance<LobbyRTMgr>.Get().ChangeViewSelectCharacter(_RTImg, characterID);
	}
	
	/// <summary>
	/// Asks the scroll content to run OnScrollCallback over all rows; called every three seconds by
	/// ToggleDualPrice.
	/// </summary>
	private	void	SetCharacterDualPrice()
	{
		int count = CharacterDataList.Count;
		this.ScrollContent.TryCallback(count);
	}

	/// <summary>
	/// Fills level, name, nickname and the experience bar; stops at once if the character is not in
	/// GameDB.
	/// </summary>
	private	void	SetupComponent(common.dto.web.CHARACTER character)
	{
		// 디비정보
		var dbCharacter = common.util.singleton<common.GameDB>.instance.FindCharacter(character.CHARACTER_ID);			if(null == dbCharacter)	return;

		// 계정레벨
		string	str_Level	= UIUtility.GetCharacter_Level_LK((byte)AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel());
		// 캐릭터 이름
		string	str_Name	= UIUtility.GetCharacter_Name_LK(dbCharacter.Name);
		// 플레이어 닉네임
		string	str_NickName= AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountNickName();
		
		// 캐릭터 정보 UI ( 좌상단 캐릭터 GUI )
		Helper_Linker.SetText(Linker, "Lv_Text", str_Level);
		Helper_Linker.SetText(Linker, "Name_Text", str_Name);
		Helper_Linker.SetText(Linker, "NickName_Text", str_NickName);

		// 계정 경험치 및 레벨
		if( AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsAccountMaxLevel() )
		{
			Helper_Linker.ToggleLinkedObject( Linker, "Exp", "Max");
		}
		else
		{
			// Progress is measured from the previous level's max. Example: level 5, exp 1200, max
			// of level 4 = 1000, max 1500 and min 1000 for level 5 gives 200 of 500, so a fill of
			// 0.4.
			float   curExp = (float)AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountExp() - (float)common.util.singleton<common.GameDB>.instance.GetAccountExp_Max(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel() - 1);
			float	maxExp = common.util.singleton<common.GameDB>.instance.GetAccountExp_Max(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel()) - common.util.singleton<common.GameDB>.instance.GetAccountExp_Min(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel());
	
			// A total below the previous level's max would give a negative value, so it is clamped
			// to 0.
			if( curExp < 0.0f )
				curExp = 0.0f;

			string	str_Exp     = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_EXP", new string[] { curExp.ToString(), maxExp.ToString() });
			Helper_Linker.SetText(Linker, "ExpValue_Text",      str_Exp);
			
			Helper_Linker.ToggleLinkedObject( Linker, "Exp", "NotMax");	
			Helper_UI.SetImageFillAmount( BaseGage, curExp / maxExp );
		}
	}

	/// <summary>
	/// Leaves the bonus panel as it was if there is no dice in use, or if the dice or character is
	/// missing from GameDB.
	/// </summary>
	private	void	SetBonusAbility(common.dto.web.CHARACTER character)
	{
		// 수집중인 주사위 가지고 옴
		var curDice = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetInUseDice();				if(null == curDice)		return;
		
		// 디비정보
		var dbDice = common.util.singleton<common.GameDB>.instance.FindDice(curDice.DICE_ID);				if(null == dbDice)		return;
		var dbCharacter = common.util.singleton<common.GameDB>.instance.FindCharacter(character.CHARACTER_ID);if(null == dbCharacter)	return;
		
		// 보너스 능력치
		bool	isBonus		= AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsBonusAbilityCharacter(character.CHARACTER_UID)
						   || AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsBonusAbilityDice(curDice.DICE_UID);
		
		// Either the character's UID or the in-use dice's UID being flagged shows the whole panel.
		if( isBonus )
		{
			Helper_Linker.ToggleLinkedObject( Linker, "BonusAbility", "All");

			// 캐릭터/주사위 보너스는 각각 독립적으로 갱신, 여기서 판단 안함.
			// 캐릭터 보너스 능력치
			if( dbCharacter.BonusAbility != GDE_AbilityType.GDE_ABT_None )
			{
				string str_BonusName = UIUtility.GetCharacter_BonusAbilityName(dbCharacter.BonusAbility);
				string str_BonusValue = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_BONUSABILITY_ADD", new string[] { dbCharacter.BonusAbilityVal.ToString() });
				
				Helper_Linker.SetText(Linker, "CharBonusName_Txt",  str_BonusName);
				Helper_Linker.SetText(Linker, "CharBonusValue_Txt", str_BonusValue);
				Helper_Linker.SetActiveLinkedGO(Linker, "CharBonusAbility", true);
			}
			else
			{
				Helper_Linker.SetActiveLinkedGO(Linker, "CharBonusAbility", false);
			}


			// 주사위 보너스 능력치
			if( dbDice.BonusAbility != GDE_AbilityType.GDE_ABT_None )
			{
				string str_BonusName = UIUtility.GetDice_BonusAbilityName(dbDice.BonusAbility);
				string str_BonusValue = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_BONUSABILITY_ADD", new string[] { dbDice.BonusAbilityVal.ToString() });				
				Helper_Linker.SetText(Linker, "DiceBonusName_Txt",  str_BonusName);
				Helper_Linker.SetText(Linker, "DiceBonusValue_Txt", str_BonusValue);
				Helper_Linker.SetActiveLinkedGO(Linker, "DiceBonusAbility", true);
			}
			else
			{
				Helper_Linker.SetActiveLinkedGO(Linker, "DiceBonusAbility", false);
			}			
		}
		else
		{
			Helper_Linker.ToggleLinkedObject( Linker, "BonusAbility", "None");
		}
	}

	/// <summary>
	/// Shows the first ItemSlot slots and hides the rest; for example ItemSlot 2 shows slots 0 and
	/// 1 and hides 2 and 3.
	/// </summary>
	private	void	SetCharacterSlotList(common.dto.web.CHARACTER character)
	{
		// 디비정보
		var dbCharacter = common.util.singleton<common.GameDB>.instance.FindCharacter(character.CHARACTER_ID);			if(null == dbCharacter)	return;

		for( int i=0, max=CharacterItemSlotList.Length; i<max; ++i)
		{
			if( dbCharacter.ItemSlot > i )
			{
				CharacterItemSlotList[i].gameObject.SetActive(true);
				CharacterItemSlotList[i].SetSelectSlotEventHandler(null);
				CharacterItemSlotList[i].SetButtonState(false);

				// Each slot's unlock level is the GameDB constant ItemSlot_Open_Level_1 to _4;
				// below that account level the slot is drawn locked with that level.
				int level = common.util.singleton<common.GameDB>.instance.FindConstance( "ItemSlot_Open_Level_" + (i+1).ToString() );

				if( AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel() >= level )
				{
					CharacterItemSlotList[i].SetEmptyItemSlot();
				}
				else
				{
					CharacterItemSlotList[i].SetLockItemSlot(level);
				}
			}
			else
			{
				CharacterItemSlotList[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Equipped items go to slots by list position, not by EQUIP_SLOT_ID, and only into slots that
	/// are active and still empty.
	/// </summary>
	private	void	SetCharacterItemList(common.dto.web.CHARACTER character)
	{
		// 디비정보
		var dbCharacter = common.util.singleton<common.GameDB>.instance.FindCharacter(character.CHARACTER_ID);			if(null == dbCharacter)	return;

		// 케릭터에게 장착된 장비 아이템 정보 셋업
		var equipList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetEquipItemList( character.CHARACTER_UID );	if(null == equipList)	return;

		for( int i=0, max=equipList.Count; i<max; ++i )
		{
			if( CharacterItemSlotList[i].gameObject.activeInHierarchy &&
				CharacterItemSlotList[i].IsEmptySlot() )
			{
				CharacterItemSlotList[i].SetOwnedItem( equipList[i].ITEM_UID, i );
				CharacterItemSlotList[i].SetSelectSlotEventHandler(null);
				CharacterItemSlotList[i].SetButtonState(false);
			}
		}
	}

	private	void	SetCharacterOptionList(common.dto.web.CHARACTER character)
	{
		for( int i = 0, max = CharacterOptionList.Length; i < max; ++i)
		{
			// Option types are taken as 1 to 8 from the row index, since the first row is i+1 = 1.
			CharacterOptionList[i].SetOptionData( character, (GDE_Option)(i+1) );
			Helper_UI.SetActive(CharacterOptionList[i], true);
		}
	}

	/// <summary>
	/// Searches the in-use character's equipment, not the selected row's; on a match it writes the
	/// item UID to itemUID, and otherwise leaves it unchanged and returns false.
	/// </summary>
	private	bool	IsItemEquipSlotIndex( ref long itemUID, int slotIndex )
	{
		var curSelCharData = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetInUseCharacter();				if(null == curSelCharData)	return false;

		var equipList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetEquipItemList( curSelCharData.CHARACTER_UID );	if(null == equipList)	return false;

		for( int i=0, max=equipList.Count; i<max; ++i )
		{
			if( equipList[i].EQUIP_SLOT_ID == slotIndex )
			{
				itemUID = equipList[i].ITEM_UID;
				return true;
			}
		}
			
		return false;
	}
	#endregion


	#region [#DualPrice]
	private	IEnumerator  ToggleDualPrice()
	{
		// The wait object is built once and reused by every loop iteration.
		var _delay = new WaitForSeconds(3.0f);

		while(true)
		{
			yield return _delay;

			SetCharacterDualPrice();
		}
	}
	#endregion


	#region [#All List Handle]
	/// <summary>
	/// Rebuilds from scratch: owned characters first, then unowned, each sorted by the lobby status
	/// before being added.
	/// </summary>
	private	void InitCharacterData()
	{
		// Clear All
		CharacterDataList.Clear();

		// 보유한
		var ownedCharList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedCharacterList();
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortOwnedCharacterList(ref ownedCharList);
		for (int i =0; i<ownedCharList.Count; ++i)
		{
			AddCharacterData(ownedCharList[i]);		
		}
		

		// 보유하지 않은
		var notOwnedCharList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetNotOwnedCharacterList();
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortNotOwnedCharacterList(ref notOwnedCharList);
		for (int i=0 ; i <notOwnedCharList.Count ; ++i)
		{
			AddCharacterData(notOwnedCharList[i]);
		}		
	}

	/// <summary>
	/// Keeps one row per CharacterID: an existing row is updated through SetData and a new ID is
	/// appended.
	/// </summary>
	private	void AddCharacterData(common.dto.web.CHARACTER Character)
	{
		if (CharacterDataList.Count > 0)
		{
			int index = CharacterDataList.FindIndex(data => data.CharacterID == Character.CHARACTER_ID);
			if (index >= 0)
			{
				CharacterDataList[index].SetData(Character);
			}
			else
			{
				CharacterDataList.Add(new CharacterSlotData(Character, null));
			}
		}
		else
			CharacterDataList.Add(new CharacterSlotData(Character, null));
	}

	private	void AddCharacterData(GDS_ClientDefine.GDS_Character DB_Character)
	{
		if (CharacterDataList.Count > 0)
		{
			int index = CharacterDataList.FindIndex(data => data.CharacterID == DB_Character.ID);
			if (index >= 0)
			{
				CharacterDataList[index].SetData(DB_Character);
			}    
			else
			{
				CharacterDataList.Add(new CharacterSlotData(null, DB_Character));
			}
		}
		else
			CharacterDataList.Add(new CharacterSlotData(null, DB_Character));	
	}

	/// <summary>
	/// Clears every row before emptying the list and sets the selection to none.
	/// </summary>
	private	void	Clear()
	{
		for(int i=0; i<CharacterDataList.Count; ++i) 
			CharacterDataList[i].Clear();
		CharacterDataList.Clear();

		CurSelectIndex = -1;
	}

	/// <summary>
	/// Gives null for a missing list, an index out of range, -1, or an unowned row; callers use
	/// null to skip their work.
	/// </summary>
	private	common.dto.web.CHARACTER GetCurSelectCharData()
	{
		if(null != CharacterDataList && 0 <= CurSelectIndex && CurSelectIndex < CharacterDataList.Count)
		{
			if(CharacterDataList[CurSelectIndex].IsOwned)
				return CharacterDataList[CurSelectIndex].Data;
		}
		return null;
	}
	#endregion


	#region [#Request]
	/// <summary>
	/// A selection with no owned record sends UID 0 to GetToUseCharacter; the request goes out only
	/// when that result's UID differs from the in-use character's.
	/// </summary>
	private	void			OnRequest_UseCharacter()
	{
		var packet = new common.net.msg.web.request.use_character();
		if(null != packet)
		{
			var character = GetCurSelectCharData();
			long tgtCharacterUID = (null == character) ? 0 : character.CHARACTER_UID;

			packet.prev_char = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetInUseCharacter();
			packet.curr_char = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetToUseCharacter(tgtCharacterUID);

			// 다른 캐릭터 선택 시
			if(packet.prev_char.CHARACTER_UID != packet.curr_char.CHARACTER_UID)
				HttpProtocolManager.GetInstance().Request( packet, OnSuccess_UseCharacter, null, true);
		}
	}

	private	void	OnSuccess_UseCharacter(common.net.msg.web.response.header response)
	{
		var responsePacket = response as common.net.msg.web.response.use_character;

		// Only a success refreshes the list; any other result leaves the window as it was.
		if (responsePacket.result_code == common.net.msg.web.result.success)
		{
			// Replaces the lobby's character list with the server's copy and notifies the world
			// tour window before this list is rebuilt from it.
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalCharacterList(responsePacket.character_list);

			AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_WORLDTOUR);

			CurSelectIndex = 0;
			InitCharacterData();
			TryListUpdate(true, true);
		}
	}
	#endregion


	#region [#Scroll Event]
	/// <summary>
	/// Indices outside the data list are ignored; the saved DualPriceIndex and the click handler
	/// are passed to each row it draws.
	/// </summary>
	private	void	OnScrollUpdateListItem(int index, UIComponent_CharacterSlot charSlot)
	{
		if( 0 <= index && index < CharacterDataList.Count )
		{
			var data = CharacterDataList[index];
			// CurSelectIndex of -1 never matches, so no row is highlighted after Clear.
			bool isSelected	= (0 <= CurSelectIndex && CurSelectIndex == index);
			bool isNew		= (!AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsLoadClient_Character(data.CharacterID));

			charSlot.Init(index, data.CharacterUID, data.CharacterID, data.IsOwned, isSelected, isNew, data.DualPriceIndex,
							new CallbackInt(OnEventHandler_SlotClick));
		}
	}

	private	void	OnScrollClearListItem(int index, UIComponent_CharacterSlot charSlot)
	{
		if (null != charSlot)
		{
			charSlot.Clear();
		}
	}

	/// <summary>
	/// Owned rows are skipped, so only unowned rows flip on each three-second tick.
	/// </summary>
	private	void	OnScrollCallback(int index, UIComponent_CharacterSlot charSlot)
	{
		if (0 <= index && index < CharacterDataList.Count)
		{
			// 데이터 처리
			var data = CharacterDataList[index];
			if(!data.IsOwned)
			{
				charSlot.ToggleDuarPrice();
				data.DualPriceIndex = charSlot.GetDualPriceIndex(); // 저장해야 새로 그릴게 위치가 변하지 않는다.
			}
		}
	}

	// 아이템 클릭
	private	void	OnEventHandler_SlotClick(int index)
	{
		// Clicking the row already selected does nothing; a new index refreshes the panels without
		// calling SelectedItem on the scroll content.
		if(CurSelectIndex != index)
		{
			CurSelectIndex = index;
			TryListUpdate(true);	
		}
	}
	#endregion


	#region [#OnClick]
	public	void	OnBtnClick_Confirm()
	{
		OnRequest_UseCharacter();
	}

	public	void	OnBtnClick_Costume()
	{
	}

	/// <summary>
	/// Does nothing when the selected row is unowned.
	/// </summary>
	public	void	OnBtnClick_ItemSupervise()
	{
		var clickedItem  = GetCurSelectCharData();	if(null == clickedItem) return;
		AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowItemSupervise(clickedItem.CHARACTER_UID);
	}

	public	void	OnBtnClick_CharacterCollect()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowCharacterCollect();
	}

	public	void	OnBtnClick_Preview()
	{
		var clickedItem  = GetCurSelectCharData();	if(null == clickedItem) return;
		AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowCharacterPreview(clickedItem.CHARACTER_ID);
	}
	#endregion


	#region [#AttachComponent]
	/// <summary>
	/// Creates four item slots under ItemContainer and eight option rows under OptionContainer, one
	/// per array element.
	/// </summary>
	private			void				AttachComponent()
	{
		for( int i =0; i < CharacterItemSlotList.Length; ++i)
		{
			CharacterItemSlotList[i] = UIComponent_ItemSlot.CreateComponent(ItemContainer);
		}
		for( int i = 0; i < CharacterOptionList.Length; ++i)
		{
			CharacterOptionList[i] = UIComponent_RelatedCharacter_SelectCharacterSubWindow_OptionSlot.CreateComponent(OptionContainer);
		}
	}
	#endregion



	#region [#CreateSubWindow]
	/// <summary>
	/// Copies the prefab's scale and zero local position, then parents with worldPositionStays
	/// false so those local values are kept; the window starts inactive.
	/// </summary>
	public	static	UI_SubWindow_SelectCharacter_New		CreateSubWindow(Transform parent)
	{
		var prefab		= UIUtility.CreateWindow_OutGame("UISubWindow_SelectCharacter_New");
		var gameObject	= Object.Instantiate(prefab);
		var subWindow	= gameObject.GetComponent<UI_SubWindow_SelectCharacter_New>();

		gameObject.transform.localScale		= prefab.transform.localScale;
		gameObject.transform.localPosition	= Vector3.zero;
		gameObject.transform.SetParent(parent, false);
		gameObject.SetActive(false);

		return subWindow;
	}
	public	static	IEnumerator		CreateSubWindowAsync(Transform parent, System.Action<UI_SubWindow_SelectCharacter_New> OnCreate)
	{
		GameObject _prefab = null;
		yield return UIUtility.CreateWindow_OutGame_Async("UISubWindow_SelectCharacter_New", p => _prefab = p);

		GameObject _gameObject = Object.Instantiate(_prefab);

		// Waits one frame after instantiating before reading the component and placing it;
		// OnCreate receives the window once it is parented and inactive.
		yield return null;

		var subWindow = _gameObject.GetComponent<UI_SubWindow_SelectCharacter_New>();
		_gameObject.transform.localScale		= _prefab.transform.localScale;
		_gameObject.transform.localPosition	= Vector3.zero;
		_gameObject.transform.SetParent(parent, false);
		_gameObject.SetActive(false);

		OnCreate(subWindow);
	}
	#endregion
}
#endregion

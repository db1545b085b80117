/*
 * Keeps the client's copy of the account's owned items, offices, star cards, decks and star card
 * backs, and answers the lobby's questions about them by combining that state with the static
 * GameDB tables and the account's gold and cash. The login, dev-login and relogin responses each
 * refill the office and star card lists through the private SetData_ overloads, which replace the
 * lists wholesale. Later server replies patch single entries through the Add, Renewal and Remove
 * methods. Most owned lookups are linear scans keyed by UID or ID that return null, 0 or false
 * when nothing matches. Card back changes go out as HTTP requests whose success callbacks update
 * the list and refresh the card back popup if it is open.
 */
using UnityEngine;
using System.Collections.Generic;
using GDS_ClientDefine;
using Network.Web.Client;

using common.dto.web;
using common.logic;

//------------------------------------------------------------------------------
//
// 클라이언트에서 사용되는 LoginManager의 세팅/소셜/인증 등의.. 클라이언트 로비 값이 저장된 부분
//
//------------------------------------------------------------------------------
public partial class ClientLobbyStatus
{
	//-----------------------------------------------------------------------------.
	// 캐릭터 상태 관련 함수들
	//-----------------------------------------------------------------------------.
	public bool IsItemAnUpgradebleCondition(long ItemUID)
	{
		// Returns true only for an owned item whose stored GRADE is numerically below GDE_CIG_A;
		// an unowned UID or a missing item gives false.
		if (IsOwnedItem(ItemUID))
		{
			CHARACTER_ITEM ItemInfo = FindItemByItemUID(ItemUID);
			if (ItemInfo != null)
			{
				if ((int)GDE_ItemGrade.GDE_CIG_A > ItemInfo.GRADE)
					return true;
			}
		}

		return false;
	}

	public bool IsItemAnUpgradebleMoney(long ItemUID)
	{
		// Looks up the GameDB item row by the item's ID and current grade and compares account
		// gold to that row's EvolvePrice, so a balance equal to the price counts as enough; any
		// failed lookup yields false.
		if (IsOwnedItem(ItemUID))
		{
			CHARACTER_ITEM ItemInfo = FindItemByItemUID(ItemUID);
			if (ItemInfo != null)
			{
				GDS_CharacterItem gds = common.util.singleton<common.GameDB>.instance.FindItem(ItemInfo.ITEM_ID, (GDE_ItemGrade)ItemInfo.GRADE);
				if (gds != null)
				{
					if (GetAccountGold() >= gds.EvolvePrice)
						return true;
				}
			}
		}

		return false;
	}

	public  int GetItemUpgradeCost(long ItemUID)
	{
		// Uses the same lookup as IsItemAnUpgradebleMoney and returns the row's EvolvePrice; 0
		// comes back for an unowned item or a missing row, so callers cannot tell that apart from
		// a free upgrade.
		if (IsOwnedItem(ItemUID))
		{
			CHARACTER_ITEM ItemInfo = FindItemByItemUID(ItemUID);
			if (ItemInfo != null)
			{
				GDS_CharacterItem gds = common.util.singleton<common.GameDB>.instance.FindItem(ItemInfo.ITEM_ID, (GDE_ItemGrade)ItemInfo.GRADE);
				if (gds != null)
					return gds.EvolvePrice;
			}
		}

		return 0;
	}

	public void	SortOwnedItemList(ref List<CHARACTER_ITEM> List, common.logic.game.SortType SortType)
	{
		// Sorts the caller's list in place with OwnedItemSort for the given sort type; the ref is
		// never reassigned.
		List.Sort(new OwnedItemSort(SortType));
	}

	//-----------------------------------------------------------------------------.
	// 사무실 상태 관련 함수들
	//-----------------------------------------------------------------------------.
	private void SetData_Office(common.net.msg.web.response.account_login Response)
	{
		// Each login response variant feeds its office_list through SetOwnedOfficeList, replacing
		// whatever was held before.
		SetOwnedOfficeList(Response.office_list);
	}

	private void SetData_Office(common.net.msg.web.response.account_login_dev Response)
	{
		SetOwnedOfficeList(Response.office_list);
	}

	private void SetData_Office(common.net.msg.web.response.account_relogin Response)
	{
		SetOwnedOfficeList(Response.office_list);
	}

	public void SetAllOfficeList()
	{
		// Fills AllOfficeList from the GameDB office table; GetAllOfficeList hands out that same
		// list, so it stays unfilled until this runs.
		common.util.singleton<common.GameDB>.instance.GetAllOffice(ref AllOfficeList);
	}

	public List<GDS_Office> GetAllOfficeList()
	{
		return AllOfficeList;
	}

	public void SetOwnedOfficeList(List<OFFICE> List)
	{
		// Clears and then copies, so the held list keeps its identity and the caller's list stays
		// a separate object.
		OwnedOfficeList.Clear();
		OwnedOfficeList.AddRange(List);
	}

	public void SetRenewalSlotList(Dictionary<int, bool> List)
	{
		// Clears the dictionary currently held before storing the caller's one by reference, so
		// anything else still holding the previous dictionary sees it emptied, and later clears
		// act on the caller's dictionary.
		RenewalSlotList.Clear();	// 이전 팝업에서 받았던 슬롯 리스트를 지운다.
		RenewalSlotList = List;
	}

	public List<OFFICE> GetOwnedOfficeList()
	{
		return OwnedOfficeList;
	}

	public Dictionary<int, bool> GetRenewalSlotList()
	{
		return RenewalSlotList;
	}

	public void ClearRenewalSlotList()
	{
		RenewalSlotList.Clear();
	}

	public OFFICE GetInUseOffice()
	{
		// Returns the first owned office whose ISUSE_OFFICE is exactly 1, or null when none is
		// flagged.
		int ListCount = OwnedOfficeList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			if (OwnedOfficeList[i].ISUSE_OFFICE == 1)
				return OwnedOfficeList[i];
		}

		return null;
	}

	public List<int> GetOfficeSlotList(int OfficeID)
	{
		int ListCount = OwnedOfficeList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			if (OwnedOfficeList[i].OFFICE_ID == OfficeID)
			{
				// Returns the slot list of the first owned office with a matching ID; null means
				// the office is not owned.
				return OFFICE_EXTENSIONS.get_office_slot_list(OwnedOfficeList[i]);
			}
		}

		return null;
	}

	public OFFICE FindOfficeByOfficeID(int OfficeID)
	{
		// Linear scan by OFFICE_ID; IsOwnedOffice relies on the null result for an unowned office.
		int ListCount = OwnedOfficeList.Count;
		for(int i=0; i<ListCount; ++i)
		{
			if(OwnedOfficeList[i].OFFICE_ID == OfficeID)
			{
				return OwnedOfficeList[i];
			}
		}

		return null;
	}

	public void AddOffice(OFFICE Office)
	{
		// Null offices and IDs of zero or below are dropped; otherwise an entry with the same ID
		// is replaced and a new ID is appended, so this path never adds a duplicate ID.
		if (Office == null)
			return;

		if (Office.OFFICE_ID <= 0)
			return;

		int ListCount = OwnedOfficeList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			if (OwnedOfficeList[i].OFFICE_ID == Office.OFFICE_ID)
			{
				OwnedOfficeList[i] = Office;
				return;
			}
		}

		OwnedOfficeList.Add(Office);
	}

	public void RenewalOffice(OFFICE Office)
	{
		if (Office == null)
			return;

		if (Office.OFFICE_ID <= 0)
			return;

		// Replace-only form of AddOffice: an office that is not already owned is ignored rather
		// than added.
		int ListCount = OwnedOfficeList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			if (OwnedOfficeList[i].OFFICE_ID == Office.OFFICE_ID)
			{
				OwnedOfficeList[i] = Office;
				return;
			}
		}
	}

	public void RenewalOfficeList(List<OFFICE> OfficeList)
	{
		// Upserts every incoming office without the null or ID checks that AddOffice applies. The
		// inner loop re-reads Count, so an office appended earlier in the same call is found
		// again; an input holding ID 7 twice with no owned 7 appends the first and then overwrites
		// it with the second.
		for (int OfficeListIndex = 0 ; OfficeListIndex < OfficeList.Count ; ++OfficeListIndex)
		{
			bool IsRenew = false;
			for (int i = 0 ; i < OwnedOfficeList.Count ; ++i)
			{
				if (OwnedOfficeList[i].OFFICE_ID == OfficeList[OfficeListIndex].OFFICE_ID)
				{
					IsRenew = true;
					OwnedOfficeList[i] = OfficeList[OfficeListIndex];
					break;
				}
			}

			if (false == IsRenew)
			{
				OwnedOfficeList.Add(OfficeList[OfficeListIndex]);
			}
		}
	}


	// 오피스 슬롯에 배포될 정보들.
	public void SetOfficeDeployCharIDList(int OfficeID)
	{
		// Stores the list from GetOfficeSlotList, which is null for an unowned office; the clear,
		// count, renewal and membership methods below read its Count, so they need a list to have
		// been stored here.
		OfficeDeployCharIDList = GetOfficeSlotList(OfficeID);
	}

	public void ClearOfficeDeployCharIDList()
	{
		// Marks every slot empty with -1 without changing the number of slots.
		int ListCount = OfficeDeployCharIDList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			OfficeDeployCharIDList[i] = -1;
		}
	}

	public List<int> GetOfficeDeployCharIDList()
	{
		return OfficeDeployCharIDList;
	}

	public int GetOfficeDeployCharCount()
	{
		// Counts slots holding a positive character ID that GameDB knows; -1, 0 and unknown IDs
		// are skipped. For slots [3, -1, 9] with only 3 in GameDB the result is 1.
		int CharCount = 0;
		for (int i = 0 ; i < OfficeDeployCharIDList.Count ; ++i)
		{
			if (0 < OfficeDeployCharIDList[i])
			{
				GDS_Character gds = common.util.singleton<common.GameDB>.instance.FindCharacter(OfficeDeployCharIDList[i]);
				if (gds != null)
				{
					CharCount += 1;
				}
			}
		}

		return CharCount;
	}

	public void RenewalOfficeDeployCharID(int Index, int CharacterID)
	{
		// An index outside the current slot list is ignored without error.
		if (Index >= 0 && Index < OfficeDeployCharIDList.Count)
		{
			OfficeDeployCharIDList[Index] = CharacterID;
		}
	}

	public bool IsOfficeDeployCharID(long CharacterUID)
	{
		// Resolves the UID to the owned character, then matches its CHARACTER_ID against the
		// slots, so the slots hold character IDs rather than UIDs; an unowned UID gives false.
		if (IsOwnedCharacter(CharacterUID))
		{
			CHARACTER CharInfo = FindCharacterFromCharacterUID(CharacterUID);
			if (CharInfo != null)
			{
				int ListCount = OfficeDeployCharIDList.Count;
				for (int i = 0 ; i < ListCount ; ++i)
				{
					if (OfficeDeployCharIDList[i] == CharInfo.CHARACTER_ID)
					{
						return true;
					}
				}
			}
		}

		return false;
	}

	public bool IsOwnedOffice(int OfficeID)
	{

		// Ownership here means the office appears in OwnedOfficeList.
		OFFICE Office = FindOfficeByOfficeID(OfficeID);
		if (Office != null)
		{
			return true;
		}

		return false;
	}

	public bool IsPurchaseOffice(int OfficeID)
	{
		// Reads balances from the LobbyStatus held by the global LobbyManager rather than from
		// this instance. Dia prices are compared with the account cash sum and gold prices with
		// gold, equality counts as affordable, and any other price type or an unknown office ID
		// returns false.
		GDS_Office AllOffice = common.util.singleton<common.GameDB>.instance.FindOffice(OfficeID);
		if (AllOffice == null)
			return false;

		if (AllOffice.PriceType == GDE_PriceType.GDE_PT_Dia)
		{
			if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountCashSum() >= AllOffice.Price)
				return true;

		}
		else if (AllOffice.PriceType == GDE_PriceType.GDE_PT_Gold)
		{
			if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold() >= AllOffice.Price)
				return true;
		}

		return false;
	}


	public void SortOfficeList(ref List<GDS_Office> List)
	{
		// Sorts the caller's list in place with OfficeSort.
		List.Sort(new OfficeSort());
	}

	//-----------------------------------------------------------------------------.
	// 스타 카드 상태 관련 함수들
	//-----------------------------------------------------------------------------.
	private void SetData_StarCard(common.net.msg.web.response.account_login Response)
	{
		// Star card login data is applied in this order: owned cards, which also runs
		// InitClient_StarCard, then the deck list, then the card back list.
		SetOwnedStarCardList(Response.starcard_list);
		SetUseCardDeckList(Response.deck_list);

		SetOwnedStarCardBackList(Response.starcard_back_list);
	}

	private void SetData_StarCard(common.net.msg.web.response.account_login_dev Response)
	{
		SetOwnedStarCardList(Response.starcard_list);
		SetUseCardDeckList(Response.deck_list);

		SetOwnedStarCardBackList(Response.starcard_back_list);
	}

	private void SetData_StarCard(common.net.msg.web.response.account_relogin Response)
	{
		SetOwnedStarCardList(Response.starcard_list);
		SetUseCardDeckList(Response.deck_list);

		SetOwnedStarCardBackList(Response.starcard_back_list);
	}

	public void SetAllStarCardList()
	{
		// Fills AllStarCardList from the GameDB star card table; GetNotOwnedCardDeckList copies
		// this list, so it needs this call first.
		common.util.singleton<common.GameDB>.instance.GetAllStarCard(ref AllStarCardList);		
	}

	public List<GDS_StarCard> GetAllStarCardList()
	{
		return AllStarCardList;
	}

	public int GetAllStarCardCount()
	{
		return AllStarCardList.Count;
	}



	public void SetOwnedStarCardList(List<STARCARD> List)
	{
		// Replaces the owned cards and then calls InitClient_StarCard; the Add and Renewal paths
		// for single cards do not make that call.
		OwnedStarCardList.Clear();
		OwnedStarCardList.AddRange(List);

		InitClient_StarCard();
	}

	public List<STARCARD> GetOwnedStarCardList()
	{
		return OwnedStarCardList;
	}

	public int GetOwnedStarCardListCount()
	{
		return OwnedStarCardList.Count;
	}

	//보유하고 있는 스타카드의 개수를 알려준다.
	public int GetOwnedStarCardStack(int StarCardID)
	{
		// Returns the STACK_COUNT of the first owned card with this ID, or 0 when none is owned.
		STARCARD starcard = FindStarCardFromStarCardID(StarCardID);
		if(starcard != null)
		{
			return starcard.STACK_COUNT;
		}

		return 0;
	}


	// 검색 리턴 시점이 명확함으로 null을 리턴하므로써 성능 향상
	public STARCARD FindStarCardFromStarCardID(int StarCardID)
	{
		// Returns the first owned card whose STARCARD_ID matches; null covers a null list, an
		// empty list and no match alike.
		if(OwnedStarCardList != null)
		{
			// 스타카드가 하나도 없다고 해도 에러는 아니다 신규 회원
			if(0 < OwnedStarCardList.Count)
			{
				return OwnedStarCardList.Find((STARCARD data) =>
				{
					return data.STARCARD_ID == StarCardID;
				});
			}
		}

		return null;
	}
	
	// 검색 리턴 시점이 명확함으로 null을 리턴하므로써 성능 향상
	public STARCARD FindStarCardFromStarCardUID(long StarCardUID)
	{
		// The same search keyed by STARCARD_UID; IsOwnedStarCard and every upgrade, evolution and
		// cost check below resolve cards through it.
		if(OwnedStarCardList != null)
		{
			// 스타카드가 하나도 없다고 해도 에러는 아니다 신규 회원
			if(0 < OwnedStarCardList.Count)
			{
				return OwnedStarCardList.Find((STARCARD data) =>
				{
					return data.STARCARD_UID == StarCardUID;
				});
			}
		}

		return null;
	}



	public bool HasOwnedStarCard(int StarCardID)
	{
		// 검색 리턴 시점이 명확함으로 null을 리턴하므로써 성능 향상
		STARCARD card = FindStarCardFromStarCardID(StarCardID);
		if(null != card) return true;
		return false;
	}

	public void AddStarCard(STARCARD StarCard)
	{
		// Upserts by UID: an entry with the same STARCARD_UID is replaced and the scan stops,
		// otherwise the card is appended.
		bool IsRenew = false;
		int ListCount = OwnedStarCardList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			if (OwnedStarCardList[i].STARCARD_UID == StarCard.STARCARD_UID)
			{
				OwnedStarCardList[i] = StarCard;
				IsRenew = true;
				break;
			}
		}

		if (false == IsRenew)
		{
			OwnedStarCardList.Add(StarCard);
		}
	}

	public void RemoveStarCard(STARCARD StarCard)
	{
		int ListCount = OwnedStarCardList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			// Removes a card only when the passed card carries DESTROY == 1; a matching UID
			// without that flag leaves the list untouched, and at most the first match is removed.
			if (OwnedStarCardList[i].STARCARD_UID == StarCard.STARCARD_UID && StarCard.DESTROY == 1)
			{
				OwnedStarCardList.RemoveAt(i);
				break;
			}
		}
	}

	public void RenewalStarCard(STARCARD StarCard)
	{
		int ListCount = OwnedStarCardList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			// Replaces every entry with a matching UID, since the loop has no break, and does
			// nothing when the UID is not owned.
			if (OwnedStarCardList[i].STARCARD_UID == StarCard.STARCARD_UID)
			{
				OwnedStarCardList[i] = StarCard;
			}
		}
	}

	public void RenewalStarCardList(List<STARCARD> List)
	{
		// Empty input returns at once; otherwise each card is upserted by UID, and because Count
		// is re-read, a card appended earlier in this call can be replaced by a later one with the
		// same UID.
		if (List.Count <= 0)
			return;

		bool IsRenew = false;

		for (int ListIndex = 0 ; ListIndex < List.Count ; ++ListIndex)
		{
			IsRenew = false;
			for (int i = 0 ; i < OwnedStarCardList.Count ; ++i)
			{
				if (List[ListIndex].STARCARD_UID == OwnedStarCardList[i].STARCARD_UID)
				{
					IsRenew = true;
					OwnedStarCardList[i] = List[ListIndex];
					break;
				}
			}

			if (false == IsRenew)
			{
				OwnedStarCardList.Add(List[ListIndex]);
			}
		}
	}


	public void SetUseCardDeckList(List<DECK> List)
	{
		// Replaces the held decks; the methods below treat the deck with DECK_NUM 1 as the one in
		// use.
		UseDeckList.Clear();
		UseDeckList.AddRange(List);
	}

	public DECK GetUseCardDeck()
	{
		// Returns the first deck numbered 1, or null if the account has none.
		int ListCount = UseDeckList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			if (UseDeckList[i].DECK_NUM == 1)
				return UseDeckList[i];
		}

		return null;
	}

	/// <summary>
	/// Asks DECK_extensions for the star card UIDs in deck number 1 of UseDeckList;
	/// GetOwnedCardDeckList filters against this list.
	/// </summary>
	public List<long> GetUseCardDeckList()
	{
		// 클라이언트 서버간 웹 데이터 교환을 목적으로 복잡한 DECK 함수 대신 간단한 리스트로 변경
		// DECK이 아닌 실제 DATA 사용을 위해 리스트 추가
		List<long> data = DECK_extensions.deck_in_starcard_get_list(UseDeckList, 1);
		return data;
	}

	public List<STARCARD> GetOwnedCardDeckList()
	{
		// Works on a copy so OwnedStarCardList is unchanged, and walks from the end so RemoveAt
		// does not shift unvisited entries. The result is the owned cards whose UID is not in the
		// in-use deck: owned UIDs [10, 11, 12] with deck [11] give [10, 12].
		List<STARCARD> temp = new List<STARCARD>(OwnedStarCardList);

		List<long> selected_deck = GetUseCardDeckList();
		// Selected Deck Card 제외
		// 안전하게 Reverse For 문으로.
		for (int i = temp.Count - 1; i >= 0; --i)
		{
			for (int j = 0; j < selected_deck.Count; ++j)
			{
				if (temp[i].STARCARD_UID == selected_deck[j])
				{
					temp.RemoveAt(i);
					break;
				}
			}
		}

		return temp;
	}

	// 서버 데이터 변경으로 클라이언트 보유 카드(기존)를 따로 가지고 있지 않음.
	// 전체 카드 중 서버에서 준 데이터(타 유저를 포함한 모든 데이터)를 가지고 
	// 검색해서 없는 데이터만 추출
	public List<GDS_StarCard> GetNotOwnedCardDeckList()
	{
		// Copies every GameDB star card and drops each one whose ID equals the STARCARD_ID of any
		// owned card, so one held instance marks that ID as owned. Table IDs [1, 2, 3] with owned
		// IDs [2] give 1 and 3.
		List<GDS_StarCard> temp = new List<GDS_StarCard>(AllStarCardList);

		// 보유하지 않은 스타카드만 Predicate.
		for (int i = temp.Count - 1; i >= 0; --i)
		{
			for (int j = 0; j < OwnedStarCardList.Count; ++j)
			{
				if (temp[i].ID == OwnedStarCardList[j].STARCARD_ID)
				{
					temp.RemoveAt(i);
					break;
				}
			}
		}

		return temp;
	}

	public List<int> GetSelectSetEffectIDList()
	{
		// Returns a new two-element list, BUFF_ID_1 then BUFF_ID_2, from the first deck numbered
		// 1, or null when there is none.
		int ListCount = UseDeckList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			if (UseDeckList[i].DECK_NUM == 1)
			{
				List<int> SelectSetEffectList = new List<int>();

				SelectSetEffectList.Add(UseDeckList[i].BUFF_ID_1);
				SelectSetEffectList.Add(UseDeckList[i].BUFF_ID_2);

				return SelectSetEffectList;
			}
		}

		return null;
	}

	public void RenewalDeck(DECK Deck)
	{
		// Overwrites every deck numbered 1 with the given deck, whatever that deck's own number;
		// if no deck numbered 1 exists, nothing is stored.
		int ListCount = UseDeckList.Count;
		for (int i = 0 ; i < ListCount ; ++i)
		{
			if (UseDeckList[i].DECK_NUM == 1)
				UseDeckList[i] = Deck;
		}
	}

	//--------------------------------------
	// 스타 카드 뒷면
	//--------------------------------------
	public void SetOwnedStarCardBackList(List<STARCARD_BACK> _list)
	{
		// Replaces the owned backs with the server list as given; unlike SetOwnedStarCardBack,
		// entries with UID 0 are not filtered here.
		OwnedStarCardBackList.Clear();
		OwnedStarCardBackList.AddRange(_list);

	}

	public void RenewalStarCardBackList(List<STARCARD_BACK> _list)
	{
		// Upserts each entry through SetOwnedStarCardBack, so zero-UID entries are skipped on this
		// path.
		for (int i = 0; i < _list.Count; ++i)
		{
			SetOwnedStarCardBack(_list[i]);
		}
	}


	// new, use data set
	public void SetOwnedStarCardBack( STARCARD_BACK _card_back_data)
	{
		// A zero UID is ignored. Otherwise the entry with the same UID is replaced or the new one
		// appended; purchases and in-use flag changes both reach the list this way.
		if(0 == _card_back_data.STARCARD_BACK_UID)
		{
			return;
		}
		// 검색 리턴 시점이 명확함으로 null을 리턴하므로써 성능 향상
		int idx = OwnedStarCardBackList.FindIndex((STARCARD_BACK data) =>
		{
			return data.STARCARD_BACK_UID == _card_back_data.STARCARD_BACK_UID;
		});

		if (0 <= idx)
		{
			OwnedStarCardBackList[idx] = _card_back_data;
		}
		else
		{
			OwnedStarCardBackList.Add(_card_back_data);
		}

	}

	// detail using
	// 사용하는 back ID 얻음
	public int GetUseStarCardBackID()
	{
		// 검색 리턴 시점이 명확함으로 null을 리턴하므로써 성능 향상
		int idx = OwnedStarCardBackList.FindIndex((STARCARD_BACK data) =>
		{
			// Takes the first back with a positive ISUSE_STARCARD_BACK as the one in use; with
			// none flagged the result is 0.
			return 0 < data.ISUSE_STARCARD_BACK;
		});

		if (0 <= idx)
		{
			return OwnedStarCardBackList[idx].STARCARD_BACK_ID;
		}
		else
		{
			return 0;
		}
	}

	public long GetUseStarCardBackUID()
	{
		// 검색 리턴 시점이 명확함으로 null을 리턴하므로써 성능 향상
		int idx = OwnedStarCardBackList.FindIndex((STARCARD_BACK data) =>
		{
			// The same in-use search returning the UID; OnRequest_UseCardBack sends this as the
			// previous back, so 0 goes out when none is flagged.
			return 0 < data.ISUSE_STARCARD_BACK;
		});

		if (0 <= idx)
		{
			return OwnedStarCardBackList[idx].STARCARD_BACK_UID;
		}
		else
		{
			return 0;
		}
	}

	public long GetOwnedStarCardBackUID_ID(int _back_id)
	{
		// 검색 리턴 시점이 명확함으로 null을 리턴하므로써 성능 향상
		int idx = OwnedStarCardBackList.FindIndex((STARCARD_BACK data) =>
		{
			// Maps a back ID to the UID of the first owned back with it, or 0 when that ID is not
			// owned.
			return data.STARCARD_BACK_ID == _back_id;
		});

		if (0 <= idx)
		{
			return OwnedStarCardBackList[idx].STARCARD_BACK_UID;
		}
		else
		{
			return 0;
		}
	}

	public bool IsOwnedStarCardBack_ID(int _back_id)
	{
		// 검색 리턴 시점이 명확함으로 null을 리턴하므로써 성능 향상
		int idx = OwnedStarCardBackList.FindIndex((STARCARD_BACK data) =>
		{
			return data.STARCARD_BACK_ID == _back_id;
		});

		return 0 <= idx;
	}


	public bool IsSelectStarCardBack_ID(int _back_id)
	{
		// 검색 리턴 시점이 명확함으로 null을 리턴하므로써 성능 향상
		int idx = OwnedStarCardBackList.FindIndex((STARCARD_BACK data) =>
		{
			// True only when an owned back has this ID and is also flagged in use.
			return (data.STARCARD_BACK_ID == _back_id) && (0 < data.ISUSE_STARCARD_BACK);
		});

		return 0 <= idx;
	}

	void TryListUpdate_CardBack()
	{
		// Refreshes the card back popup only when the window manager returns it and it is shown;
		// otherwise only the stored list has changed.
		UI_PopUpWindow_StarCardBack popup = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.POPUP_WINDOW_STARCARD_BACK) as UI_PopUpWindow_StarCardBack;

		if (null != popup && popup.IsShown)
		{
			popup.UpdateCardBackList();
		}
	}

	public void TryCardBack_UseCardBack(int _card_back_id)
	{
		// Converts the back ID to an owned UID before sending, so an unowned ID sends UID 0.
		OnRequest_UseCardBack(GetOwnedStarCardBackUID_ID(_card_back_id));
	}

	void DoCardBack_UseCardBack(System.Collections.Generic.List<STARCARD_BACK> List)
	{
		// Upserts each back the server returned, so in-use flags change only as the server reports
		// them, then refreshes the popup.
		for (int i = 0; i < List.Count; ++i)
		{
			SetOwnedStarCardBack(List[i]);
		}
		TryListUpdate_CardBack();
	}

	public void TryCardBack_Buy(GDE_PriceType _price_type, int _back_id)
	{
		// Sends the purchase request directly; no affordability check is made here.
		OnRequest_BuyCardBack(_price_type, _back_id);
	}

	void DoCardBack_Buy(common.net.msg.web.response.buy_starcard_back _response)
	{
		// Account info is applied before the new back is stored, and the popup refresh comes last
		// so it sees both updates.
		SetAccount((_response).account_info);
		SetOwnedStarCardBack(_response.starcard_back_info);
		TryListUpdate_CardBack();
	}


	void OnRequest_UseCardBack(long _use_uid)
	{
		common.net.msg.web.request.use_starcard_back _use_msg = new common.net.msg.web.request.use_starcard_back();
		if (null != _use_msg)
		{
			// The current in-use UID is read when the request is built, before any response can
			// change the list.
			_use_msg.prev_back_uid = GetUseStarCardBackUID();
			_use_msg.use_back_uid = _use_uid;

			HttpProtocolManager.GetInstance().Request(_use_msg, OnSuccess_UseCardBack, null, true);
		}
	}

	void OnSuccess_UseCardBack(common.net.msg.web.response.header response)
	{
		// Only a success result code changes local state; any other code leaves the card back list
		// as it was.
		if (response.result_code == common.net.msg.web.result.success)
		{
			common.net.msg.web.response.use_starcard_back _response = response as common.net.msg.web.response.use_starcard_back;
			DoCardBack_UseCardBack(_response.starcard_back_list);
		}
	}

	void OnRequest_BuyCardBack(GDE_PriceType _price_type, int _back_id)
	{
		common.net.msg.web.request.buy_starcard_back _buy_msg = new common.net.msg.web.request.buy_starcard_back();
		if (null != _buy_msg)
		{
			// Nothing local changes here; the account and the new back are applied only from the
			// success response.
			_buy_msg.price_type = _price_type;
			_buy_msg.starcard_back_id = _back_id;
			HttpProtocolManager.GetInstance().Request(_buy_msg, OnSuccess_BuyCardBack, null, true);
		}
	}

	void OnSuccess_BuyCardBack(common.net.msg.web.response.header response)
	{
		// As with the use request, only a success result applies the account and card back
		// updates.
		if (response.result_code == common.net.msg.web.result.success)
		{
			common.net.msg.web.response.buy_starcard_back _response = response as common.net.msg.web.response.buy_starcard_back;
			DoCardBack_Buy(_response);
		}
	}

	public bool IsOwnedStarCard(long StarCardUID)
	{
		// UIDs of zero or below count as not owned without any search.
		if (StarCardUID > 0)
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				return true;
			}
		}

		return false;
	}

	public bool IsMaxiumGradeStarCard(long StarCardUID)
	{
		// True only for an owned card at grade S whose GameDB type is BlackCard.
		if (IsOwnedStarCard(StarCardUID))
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				GDS_StarCard gds = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCard.STARCARD_ID);
				if (gds != null)
				{
					if (StarCard.GRADE == (int)GDE_StarCardGrade.GDE_SCG_S && gds.CardType == GDE_StarCardType.GDE_SCT_BlackCard)
						return true;
				}
			}
		}

		return false;
	}

	public bool IsEvolutionEnabledStarCard(long StarCardUID)
	{
		// Evolution needs both the stack condition and enough gold.
		if (IsStarCardAnEvolvableCondition(StarCardUID) && IsStarCardAnEvolvableGold(StarCardUID))
			return true;

		return false;
	}

	public bool IsStarCardAnEvolvableCondition(long StarCardUID)
	{
		// Requires grade S, the StarCard type and a STACK_COUNT of at least the StackCount in the
		// first evolve row for the card's EvolveID; a grade S card with stack 3 against a row
		// needing 5 returns false.
		if (IsOwnedStarCard(StarCardUID))
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				GDS_StarCard gds = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCard.STARCARD_ID);
				if (gds != null)
				{
					if (StarCard.GRADE == (int)GDE_StarCardGrade.GDE_SCG_S && gds.CardType == GDE_StarCardType.GDE_SCT_StarCard)
					{
						List<GDS_StarCardEvolve> evolve = common.util.singleton<common.GameDB>.instance.FindStarCardEvolve(gds.EvolveID);
						if (evolve != null)
						{
							if (StarCard.STACK_COUNT >= evolve[0].StackCount)
								return true;
						}
					}
				}
			}
		}

		return false;
	}

	public bool IsStarCardAnEvolvableGold(long StarCardUID)
	{
		// Unlike the condition check, grade and type are not examined; account gold is compared
		// with the first evolve row's EvolveGold, equality counting as enough.
		if (IsOwnedStarCard(StarCardUID))
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				GDS_StarCard gds = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCard.STARCARD_ID);
				if (gds != null)
				{
					List<GDS_StarCardEvolve> evolve = common.util.singleton<common.GameDB>.instance.FindStarCardEvolve(gds.EvolveID);
					if (evolve != null)
					{
						if (GetAccountGold() >= evolve[0].EvolveGold)
							return true;
					}
				}
			}
		}

		return false;
	}

	public bool IsStarCardAnEvolvableStep(long StarCardUID)
	{
		// The grade S and StarCard type test alone, without stack or gold; it separates cards on
		// the evolution step from cards judged by the upgrade rule.
		if (IsOwnedStarCard(StarCardUID))
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				GDS_StarCard gds = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCard.STARCARD_ID);
				if (gds != null)
				{
					if (StarCard.GRADE == (int)GDE_StarCardGrade.GDE_SCG_S && gds.CardType == GDE_StarCardType.GDE_SCT_StarCard)
						return true;
				}
			}
		}

		return false;
	}

	public bool IsUpgradeEnabledStarCard(long StarCardUID)
	{
		// Upgrade needs both enough stack and enough gold for the card's current grade.
		if (IsStarCardAnUpgradebleStack(StarCardUID) && IsStarCardAnUpgradebleGold(StarCardUID))
			return true;

		return false;
	}

	public bool IsStarCardAnUpgradebleStack(long StarCardUID)
	{
		// Looks up the upgrade row by the card's UpgradeID and current grade, so the required
		// stack follows the grade, and compares STACK_COUNT with UpgradeStack.
		if (IsOwnedStarCard(StarCardUID))
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				GDS_StarCard gds = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCard.STARCARD_ID);
				if(gds != null)
				{
					GDS_StarCardUpgrade upgrade = common.util.singleton<common.GameDB>.instance.FindStarCardUpgrade(gds.UpgradeID, (GDE_StarCardGrade)StarCard.GRADE);
					if (upgrade != null)
					{
						if (StarCard.STACK_COUNT >= upgrade.UpgradeStack)
							return true;
					}
				}
			}
		}

		return false;
	}

	public bool IsStarCardAnUpgradebleGold(long StarCardUID)
	{
		// Same row lookup as the stack check, comparing account gold with UpgradeGold.
		if (IsOwnedStarCard(StarCardUID))
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				GDS_StarCard gds = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCard.STARCARD_ID);
				if (gds != null)
				{
					GDS_StarCardUpgrade upgrade = common.util.singleton<common.GameDB>.instance.FindStarCardUpgrade(gds.UpgradeID, (GDE_StarCardGrade)StarCard.GRADE);
					if (upgrade != null)
					{
						if (GetAccountGold() >= upgrade.UpgradeGold)
							return true;
					}
				}
			}
		}

		return false;
	}

	public bool IsStarCardUpgradeMark()
	{
		// True as soon as one owned card can evolve, or is off the evolution step and can upgrade;
		// cards on the evolution step are never judged by the upgrade rule.
		if (OwnedStarCardList != null && OwnedStarCardList.Count > 0)
		{
			for (int i = 0 ; i < OwnedStarCardList.Count ; ++i)
			{
				if (IsEvolutionEnabledStarCard(OwnedStarCardList[i].STARCARD_UID))
					return true;

				if (IsStarCardAnEvolvableStep(OwnedStarCardList[i].STARCARD_UID) == false && IsUpgradeEnabledStarCard(OwnedStarCardList[i].STARCARD_UID))
					return true;
			}
		}

		return false;
	}

	public int GetStarCardEvolutionCost(long StarCardUID)
	{
		// Returns the first evolve row's EvolveGold, or 0 when the card is unowned or a table row
		// is missing.
		if (IsOwnedStarCard(StarCardUID))
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				GDS_StarCard gds = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCard.STARCARD_ID);
				if (gds != null)
				{
					List<GDS_StarCardEvolve> gds_starCardEvolve = common.util.singleton<common.GameDB>.instance.FindStarCardEvolve(gds.EvolveID);
					if (gds_starCardEvolve != null)
						return gds_starCardEvolve[0].EvolveGold;
				}
			}
		}

		return 0;
	}

	public int GetStarCardUpgradeCost(long StarCardUID)
	{
		// Returns UpgradeGold for the card's current grade, or 0 on any failed lookup.
		if (IsOwnedStarCard(StarCardUID))
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				GDS_StarCard gds = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCard.STARCARD_ID);
				if (gds != null)
				{
					GDS_StarCardUpgrade gds_starCardUpgrade = common.util.singleton<common.GameDB>.instance.FindStarCardUpgrade(gds.UpgradeID, (GDE_StarCardGrade)StarCard.GRADE);
					if (gds_starCardUpgrade != null)
						return gds_starCardUpgrade.UpgradeGold;
				}
			}
		}

		return 0;
	}

	public int GetStarCardEvolutionStackCount(long StarCardUID)
	{
		// Returns the first evolve row's StackCount, or 0 on any failed lookup.
		if (IsOwnedStarCard(StarCardUID))
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				GDS_StarCard gds = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCard.STARCARD_ID);
				if (gds != null)
				{
					List<GDS_StarCardEvolve> gds_starCardEvolve = common.util.singleton<common.GameDB>.instance.FindStarCardEvolve(gds.EvolveID);
					if (gds_starCardEvolve != null)
						return gds_starCardEvolve[0].StackCount;
				}
			}
		}

		return 0;
	}

	public int GetStarCardUpgradeStackCount(long StarCardUID)
	{
		// Returns UpgradeStack for the card's current grade, or 0 on any failed lookup.
		if (IsOwnedStarCard(StarCardUID))
		{
			STARCARD StarCard = FindStarCardFromStarCardUID(StarCardUID);
			if (StarCard != null)
			{
				GDS_StarCard gds = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCard.STARCARD_ID);
				if (gds != null)
				{
					GDS_StarCardUpgrade gds_starCardUpgrade = common.util.singleton<common.GameDB>.instance.FindStarCardUpgrade(gds.UpgradeID, (GDE_StarCardGrade)StarCard.GRADE);
					if (gds_starCardUpgrade != null)
						return gds_starCardUpgrade.UpgradeStack;
				}
			}
		}

		return 0;
	}

	public int GetStarCardNewMarkCount()
	{
		// Counts owned cards for which IsLoadClient_StarCard returns false and caps the result at
		// 99, so 150 such cards report 99.
		if (OwnedStarCardList != null && OwnedStarCardList.Count > 0)
		{
			int iMark = 0;
			for (int i = 0 ; i < OwnedStarCardList.Count ; ++i)
			{
				if (IsLoadClient_StarCard(OwnedStarCardList[i].STARCARD_ID) == false)
				{
					++iMark;
				}
			}

			if (iMark >= 100)
			{
				iMark = 99;
			}
			return iMark;
		}

		return 0;
	}

	public int GetStarCardUpgradeMarkCount()
	{
		// Applies the rule of IsStarCardUpgradeMark but counts instead of stopping at the first
		// hit. A card that can evolve is on the evolution step, so each card adds at most 1, and
		// the total is capped at 99.
		if (OwnedStarCardList != null && OwnedStarCardList.Count > 0)
		{
			int iMark = 0;
			for (int i = 0 ; i < OwnedStarCardList.Count ; ++i)
			{
				if (IsEvolutionEnabledStarCard(OwnedStarCardList[i].STARCARD_UID))
					++iMark;

				if (IsStarCardAnEvolvableStep(OwnedStarCardList[i].STARCARD_UID) == false && IsUpgradeEnabledStarCard(OwnedStarCardList[i].STARCARD_UID))
					++iMark;
			}

			if(iMark >= 100)
			{
				iMark = 99;
			}
			return iMark;
		}

		return 0;
	}	
}

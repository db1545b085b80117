/*
 * Handles lobby-side star card lookups, set-effect selection rules, per-card NEW marks and the
 * shop for the partial ClientLobbyStatus class. Card lookups resolve owned cards by UID and fall
 * back to the GameDB tables. Set-effect checks count deck cards against a GDS_SetBuff rule and
 * compare grades within a non-overlap group. NEW marks live in PlayerPrefs under keys built from
 * STARCARD_ID_KEY. For the shop, most Try methods check currency and send a request, and the Do
 * methods apply a purchase response to account, cards and purchase records, then refresh windows,
 * missions and popups, while ProductList feeds _shopCategoryDic, which is rebuilt whenever
 * products change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using common;
using common.sound;
using common.dto.game;
using common.dto.web;
using common.logic.game;
using common.net.msg.web;
using common.net.msg.web.request;
using common.net.msg.web.response;
using buy_random_starcard = common.net.msg.web.response.buy_random_starcard;
using buy_rotation_pack = common.net.msg.web.response.buy_rotation_pack;
using shop_get_list = common.net.msg.web.response.shop_get_list;
using buy_gacha = common.net.msg.web.response.buy_gacha;
using buy_dia = common.net.msg.web.response.buy_dia;
using GDS_ClientDefine;
using Network;
using Network.Game.Client;
using Network.Game.Client.Button;
using Network.Web.Client;
using Network.Web.Client.Button;
using RenneRa.Window.HUD;

public partial class ClientLobbyStatus
{
    //스타카드 정보
    public GDS_StarCard GetDBStarCard(long StarCardUID, int StarCardID)
    {
        // An owned UID is resolved to its STARCARD record, and the table row is looked up by that
        // record's STARCARD_ID, so the StarCardID argument is used only for cards not yet owned.
        if (IsOwnedStarCard(StarCardUID))   //가진 카드라면
        {
            STARCARD starcard = FindStarCardFromStarCardUID(StarCardUID);
            if(starcard!=null)
                return GameDB.instance.FindStarCard(starcard.STARCARD_ID);
        }
        else //가지기 전이라면 (분해 전)
        {
            return GameDB.instance.FindStarCard(StarCardID);
        }

        // Reached only when the UID counts as owned but no STARCARD record is found for it.
        return null;
    }

    //스타카드 등급
    public GDE_StarCardGrade GetStarCardGrade(long StarCardUID)
    {
        if (IsOwnedStarCard(StarCardUID))   //가진 카드라면
        {
            STARCARD starcard = FindStarCardFromStarCardUID(StarCardUID);
            if ( starcard != null )
                return (GDE_StarCardGrade)starcard.GRADE;
        }
        // Cards that are not owned, or whose record cannot be found, report grade C instead of
        // failing.
        return GDE_StarCardGrade.GDE_SCG_C;
    }

    //스타카드 스택 수
    public int GetStarCardStackCount(long StarCardUID)
    {
        if (IsOwnedStarCard(StarCardUID))   //가진 카드라면
        {
            // The record is fetched through the LobbyStatus held by LobbyManager, not through this
            // instance's own lookup as in the two methods above.
            STARCARD starcard = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindStarCardFromStarCardUID(StarCardUID);
            if ( starcard != null )
                return starcard.STACK_COUNT;
        }
        // A card that is not owned or not found has a stack count of zero.
        return 0;
    }

    #region 세트 보너스
    //유저가 세트 효과를 발동시킬 수 있는지 체크
    public bool IsCheckSetEffect()
    {
        // Only the first deck whose DECK_NUM is 1 is consulted, and its check_set_buff result
        // against the owned card list is returned at once; false means UseDeckList has no such
        // deck.
        int DeckSlotCount = UseDeckList.Count;
        for (int i = 0; i < DeckSlotCount; ++i)
        {
            if (UseDeckList[i].DECK_NUM == 1) //일반 덱이면
            {
                return UseDeckList[i].check_set_buff( OwnedStarCardList );
            }
        }
        return false; //못찾음
    }

    //유저가 설정한 덱에 선택 가능한 세트 효과인지 체크
    public bool IsSelectableSetEffect(int SetEffectID)
    {
        //선택-->취소()-->선택했어도, 세트 효과 선택 팝업 윈도우의 캐릭, 스타카드 리스트는 다시 재 생성해서는 안되기 때문에, 캐릭, 스타카드 리스트 재 생성하지 않음.
        //GetTempDeckCardSlot() -> FindCharacter(), FindStarCard() 에서는 아직 세트 효과에 대해서는 처리되지 않았기 때문에, 사용 불가.
        GDS_SetBuff SetEffect = GameDB.instance.FindSetEffect(SetEffectID);
        // Walks the current deck card UIDs in order with running counts and returns true as soon
        // as the counts reach the effect's thresholds; an unknown SetEffectID, an empty deck or
        // never reaching the thresholds gives false.
        if (SetEffect != null)
        {
            int CardCount = 0;
            int CharacterCount = 0;
            int MaleCount = 0;
            int FemaleCount = 0;
            //덱의 카드를 한장 씩 체크
            List<long> currentCardList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetUseCardDeckList();
            for (int i = 0; i < currentCardList.Count; i++)
            {                
                // UIDs that no longer resolve to an owned record, or whose table row is missing,
                // are skipped without changing any count.
                STARCARD SelectStarCard = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindStarCardFromStarCardUID(currentCardList[i]); //deck starcard data;

                if (SelectStarCard != null)
                {
                    //내가 선택한 캐릭터와, 스타카드가 세트 보너스 조건에 들어가는지 체크
                    GDS_StarCard card = GameDB.instance.FindStarCard(SelectStarCard.STARCARD_ID); //덱의 카드 자체 데이터
                    if (card != null)
                    {
                        // Effects with no group need a number of male and female cards of the
                        // matching card type; GDE_SCT_AllCard accepts any type.
                        if (SetEffect.Group == GDE_StarGroup.GDE_SG_None)	//특정 소속사 전용 세트 보너스가 아니면(여캐, 남캐만 체크) 
                        {
                            if (SetEffect.CardType == card.CardType || SetEffect.CardType == GDE_StarCardType.GDE_SCT_AllCard)    //캐릭터 조건
                            {
                                if (card.Gender == GDE_Gender.GDE_GEN_Male)
                                {
                                    MaleCount++;
                                }
                                else if (card.Gender == GDE_Gender.GDE_GEN_Female)
                                {
                                    FemaleCount++;
                                }
                            }
                            // The threshold test runs after every resolvable card, even one that
                            // did not match, so an effect needing 0 males and 0 females is
                            // selectable on the first such card. Example: needing 1 male and 2
                            // female, it passes when the counts first reach 1 and 2.
                            if (SetEffect.MaleCount <= MaleCount && SetEffect.FemaleCount <= FemaleCount)  //세트 효과 수치를 만족 하는 값인가?
                            {
                                return true;
                            }
                        }
                        else  //특정 소속사 전용 세트 보너스면
                        {
                            //선택 캐릭터, 스타카드 소속사 체크
                            if (SetEffect.Group == card.Group)
                            {
                                if (SetEffect.CardType == card.CardType || SetEffect.CardType == GDE_StarCardType.GDE_SCT_AllCard)    //캐릭터 조건
                                {
                                    // An empty Title on the effect accepts any title within the
                                    // group; otherwise the card's Title must equal it exactly.
                                    if (string.IsNullOrEmpty(SetEffect.Title) || SetEffect.Title.Equals(card.Title))
                                    {
                                        CharacterCount++;
                                    }
                                }
                            }
                            // Example: CardCount 3 needs three deck cards of that group, type and
                            // title; cards from other groups never add to CharacterCount.
                            if (SetEffect.CardCount <= CharacterCount) //세트 효과 수치를 만족 하는 값인가?
                            {
                                return true;
                            }
                        }
                    }
                }


            }
        }
        return false;
    }

    //유저가 설정한 덱에 선택 불가능한 레벨이 높은 세트 효과인지 체크
    public bool IsNonOverlapGroupHighLevelSetEffect(
        int SetEffectID     //세트 효과 아이디
        , ref string SetEffectName  //상충하는 세트 효과 이름
    )
    {
        //선택-->취소()-->선택했어도, 세트 효과 선택 팝업 윈도우의 캐릭, 스타카드 리스트는 다시 재 생성해서는 안되기 때문에, 캐릭, 스타카드 리스트 재 생성하지 않음.
        //GetTempDeckCardSlot() -> FindCharacter(), FindStarCard() 에서는 아직 세트 효과에 대해서는 처리되지 않았기 때문에, 사용 불가.
        GDS_SetBuff SetEffect = GameDB.instance.FindSetEffect(SetEffectID);
        // Returns false and writes the conflicting effect's display name into SetEffectName when
        // an already selected effect shares the candidate's GroupID and has a higher
        // SetBuff_Grade. SetEffectName is left untouched whenever true is returned, including for
        // an unknown ID or a null selection list.
        if (SetEffect != null)
        {
            List<int> selectSetEffectIDList
                = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetSelectSetEffectIDList();   //선택한 세트 효과

            if (selectSetEffectIDList != null)
            {
                //현재 선택한 세트 효과
                for (int i = 0; i < selectSetEffectIDList.Count; i++)
                {
                    GDS_SetBuff selectSetEffect = GameDB.instance.FindSetEffect(selectSetEffectIDList[i]);
                    if (selectSetEffect != null)
                    {
                        // Equal grades pass both this test and the low-level one. Example: a
                        // selected grade 2 with a candidate grade 1 in the same group returns
                        // false here, while a candidate grade 3 fails the low-level check instead.
                        if (SetEffect.GroupID == selectSetEffect.GroupID	//세트 효과 중첩 불가능 그룹 아이디 비교
                            && SetEffect.SetBuff_Grade < selectSetEffect.SetBuff_Grade)	//세트 효과 레벨
                        {
                            SetEffectName = UIUtility.GetSetEffect_Name_LK(selectSetEffect.InName);
                            return false;
                        }
                    }
                }// for
            }
        }

        return true;
    }

    //유저가 설정한 덱에 선택 불가능한 레벨이 낮은 세트 효과인지 체크
    public bool IsNonOverlapGroupLowLevelSetEffect(
        int SetEffectID     //세트 효과 아이디
        , ref string SetEffectName  //상충하는 세트 효과 이름
    )
    {
        //선택-->취소()-->선택했어도, 세트 효과 선택 팝업 윈도우의 캐릭, 스타카드 리스트는 다시 재 생성해서는 안되기 때문에, 캐릭, 스타카드 리스트 재 생성하지 않음.
        //GetTempDeckCardSlot() -> FindCharacter(), FindStarCard() 에서는 아직 세트 효과에 대해서는 처리되지 않았기 때문에, 사용 불가.
        GDS_SetBuff SetEffect = GameDB.instance.FindSetEffect(SetEffectID);
        // Mirrors the high-level check: the candidate is blocked by a selected effect in the same
        // GroupID with a lower grade, and the first such effect in selection order supplies the
        // name.
        if (SetEffect != null)
        {
            List<int> selectSetEffectIDList
                = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetSelectSetEffectIDList();   //선택한 세트 효과

            if (selectSetEffectIDList != null)
            {
                //현재 선택한 세트 효과
                for (int i = 0; i < selectSetEffectIDList.Count; i++)
                {
                    GDS_SetBuff selectSetEffect = GameDB.instance.FindSetEffect(selectSetEffectIDList[i]);
                    if (selectSetEffect != null)
                    {
                        if (SetEffect.GroupID == selectSetEffect.GroupID	//세트 효과 중첩 불가능 그룹 아이디 비교
                            && SetEffect.SetBuff_Grade > selectSetEffect.SetBuff_Grade)	//세트 효과 레벨
                        {
                            SetEffectName = UIUtility.GetSetEffect_Name_LK(selectSetEffect.InName);
                            return false;
                        }
                    }
                }// for
            }
        }

        return true;
    }
    #endregion

    #region 클라이언트에서 관리하는 스타카드 (NEW or Not) 정보
    /// <summary>
    /// The bulk save runs once per device: the STARCARD_ID_KEY marker is written just before
    /// SaveClient_StarCard, and a null or empty owned list writes neither the marker nor any card
    /// key, so a later call can still do it.
    /// </summary>
    void InitClient_StarCard()
    {
        //로그인시 인벤토리에 카드가 없으면 저장하지 않음. ( 생성 카드 리스트 가져오지 못한 경우, 카드를 모두 티란으로 저장하게 되는 것을 막기 위함 )
        if (OwnedStarCardList != null
            && 0 < OwnedStarCardList.Count
            && PlayerPrefs.HasKey(STARCARD_ID_KEY) == false)
        {
            PlayerPrefs.SetInt(STARCARD_ID_KEY, 1);   //도감 열람 가능 
            SaveClient_StarCard();
        }
    }

    /// <summary>
    /// Writes one int per owned card under that card's ID key: 1 when FindStarCardFromStarCardID
    /// finds a record for the ID, else 0. Duplicate IDs in the owned list rewrite the same key.
    /// </summary>
    public void SaveClient_StarCard()
    {
        if (OwnedStarCardList != null && OwnedStarCardList.Count > 0)
        {
            int OwnedStarCardCount = OwnedStarCardList.Count;
            for (int i = 0; i < OwnedStarCardCount; ++i)
            {
                int id = OwnedStarCardList[i].STARCARD_ID;
                string key = GetClient_SaveStarCardKey(id);
                int is_sub_new = (FindStarCardFromStarCardID(id) != null) ? 1 : 0;

                //DB 카드 리스트
                PlayerPrefs.SetInt(key, is_sub_new);   //true:sub new , true:new
            }
        }
    }

    /// <summary>
    /// 스타카드Uid로 NEW 정보 관리. 랭킹 스타 카드 상점 구매 기능에서 사용
    /// </summary>
    /// <param name="StarCardUID"></param>
    public void SaveClient_StarCard(long StarCardUID)
    {
        // Single-card version of the bulk save; a UID with no owned record writes nothing.
        STARCARD myStarCard = FindStarCardFromStarCardUID(StarCardUID);

        if (myStarCard != null)
        {
            string key = GetClient_SaveStarCardKey(myStarCard.STARCARD_ID);
            int is_sub_new = (FindStarCardFromStarCardID(myStarCard.STARCARD_ID) != null) ? 1 : 0;

            //DB 카드 리스트
            PlayerPrefs.SetInt(key, is_sub_new);   //true:sub new , true:new
        }
    }

    /// <summary>
    /// Deletes the per-card keys of currently owned cards only. The STARCARD_ID_KEY marker and the
    /// keys of cards no longer owned stay, so InitClient_StarCard will not redo the bulk save after
    /// this.
    /// </summary>
    public void ClearPlayerPrefs_StarCard()
    {
        //로그인시 인벤토리에 카드가 없으면 저장하지 않음. ( 생성 카드 리스트 가져오지 못한 경우, 카드를 모두 티란으로 저장하게 되는 것을 막기 위함 )
        if (OwnedStarCardList != null && 0 < OwnedStarCardList.Count)
        {
            int id = 0;
            string key = "";

            int OwnedStarCardCount = OwnedStarCardList.Count;
            for (int i = 0; i < OwnedStarCardCount; ++i)
            {
                id = OwnedStarCardList[i].STARCARD_ID;
                key = GetClient_SaveStarCardKey(id);
                PlayerPrefs.DeleteKey(key);
            }
        }
    }
    /// <summary>
    /// True when at least one owned card has no stored value of 1, which covers both a missing key
    /// and a stored 0; a null or empty list reports no NEW mark.
    /// </summary>
    public bool IsStarCardNewMark()
    {
        if (OwnedStarCardList != null && OwnedStarCardList.Count > 0)
        {
            int OwnedStarCardCount = OwnedStarCardList.Count;
            for (int i = 0; i < OwnedStarCardCount; ++i)
            { // 클라이언트 NEW 정보 저장하기 전에, 조건 체크를 했어서, 리스트는 항상 NEW
                if (IsLoadClient_StarCard(OwnedStarCardList[i].STARCARD_ID) == false)
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// NEW state for one owned UID; a UID that cannot be resolved is never NEW.
    /// </summary>
    public bool IsStarCardNewMark(long StarCardUID)
    {
        STARCARD myStarCard = FindStarCardFromStarCardUID(StarCardUID);
        if (myStarCard != null)
        {
            return (IsLoadClient_StarCard(myStarCard.STARCARD_ID) == false);
        }
        return false;
    }
    
    /// <summary>
    /// Only a stored value of exactly 1 counts as seen; a missing key or a 0 returns false, which
    /// the NEW-mark checks treat as NEW.
    /// </summary>
    public bool IsLoadClient_StarCard( int StarCardID )
    {
        if (PlayerPrefs.HasKey(GetClient_SaveStarCardKey(StarCardID)))
        {
            int bSub_Type = PlayerPrefs.GetInt(GetClient_SaveStarCardKey(StarCardID));
            return (1 == bSub_Type);
        }
        return false;
    }

    private string GetClient_SaveStarCardKey(int StarCardID)
    {
        // The card ID is appended to the marker key, so card 1203 uses the marker text followed by
        // 1203 and every card ID gets its own entry.
        return STARCARD_ID_KEY + StarCardID.ToString();
    }
	#endregion

    #region 스타카드 정렬
    public void SortOwnedStarCardList(ref List<STARCARD> List, SortType SortType)
    {
        // Sorts the caller's list in place; the order comes from the OwnedStarCardSort comparer
        // built for SortType.
        List.Sort(new OwnedStarCardSort(SortType));
    }
    #endregion

    #region 스타카드 미획득 정렬
    //미획득 카드 정렬
    public void SortNotOwnedStarCardList(ref List<GDS_StarCard> List)
    {
        // Sorts in place with the NotOwnedStarCardSort comparer.
        List.Sort(new NotOwnedStarCardSort());
    }
    #endregion

    #region NotOwnedStarCard Sort
    //세트 효과 리스트 정렬
    public void SortSetEffectList(ref List<GDS_SetBuff> List)
    {
        // Sorts set effects in place with the SetEffectSort comparer.
        List.Sort(new SetEffectSort());
    }
    #endregion

    #region 섹션 : 상점

    /// <summary>
    /// Both properties guard against a null or empty category dictionary, so count_ShopCategoryList
    /// is 0, not an exception, before any product list has been set.
    /// </summary>
    public bool isShop_CategoryList { get { return (null != _shopCategoryDic && 0 < _shopCategoryDic.Count) ? true : false; } }
    public int count_ShopCategoryList { get { return isShop_CategoryList == true ? _shopCategoryDic.Count : 0; } }
    //갱신 시간
    #region Set/Get 랭킹 카드 상점 갱신 시간
    public void SetRenewalStarCardDate(DateTime renewal_time)
    {
        RenewalStarCardDate = renewal_time;
    }

    public DateTime GetRenewalStarCardDate()
    {
        return RenewalStarCardDate;
    }
    #endregion

    //갱신 시간
    #region Set/Get 로테이션 팩 시스템 갱신 시간
    public void SetRenewalRotationPackDate(DateTime renewal_time)
    {
        RenewalRotationPackDate = renewal_time;
    }

    public DateTime GetRenewalRotationPackDate()
    {
        return RenewalRotationPackDate;
    }
    #endregion

    // 티란의보물 상점 서브 카테고리 선택
    public void SetSelectSubCategory(GDE_PriceType _price_type)
    {
        // The price type is mapped to a sub category by ConvertPriceTypeToSubCategory and handed
        // to the overload below.
        SetSelectSubCategory(ConvertPriceTypeToSubCategory(_price_type));
    }
    public void SetSelectSubCategory(GDE_ShopSubCategoryType _sub_category_type)
    {
        // Nothing happens if the store swipe window cannot be found or is not a
        // UI_Window_Swipe_Store.
        UI_Window_Swipe_Store find_window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.SWIPE_WINDOW_STORE) as UI_Window_Swipe_Store;
        if (null != find_window)
        {
            find_window.SetSelectSubCategory(_sub_category_type);
        }
    }

    // 상점 정보
    #region Set 계정 상점 정보
    public void SetAccount_Shop(ACCOUNT_SHOP account_Shop)
    {
        Account_Shop = account_Shop;
    }
    #endregion


    #region Get 계정 상점 정보
    public ACCOUNT_SHOP GetAccountShop()
    {
        return Account_Shop;
    }
    public DateTime GetAccountShop_StarCardUpdateDate()
    {
        return Account_Shop.LAST_STARCARD_UPDATE_DATE;
    }
    #endregion

    #region 계정 상점 정보 갱신
    public void RenewalAccountShop(ACCOUNT_SHOP renewal_data)
    {
        // The stored shop data is replaced whenever the incoming record has a positive account
        // UID.
        if (renewal_data != null
            && 0 < renewal_data.ACCOUNT_UID)
        {
            Account_Shop = renewal_data;
        }
    }
    #endregion

    // 계정 상점 데이터 중에서 스타카드 아이디 슬롯 번호에 따른 개별 정보
    public int GetAccountShop_StarCardID(int index)
    {
        // Slots are numbered from 1; any index other than 1, 2 or 3 yields 0.
        switch (index)
        {
            case 1: return Account_Shop.STARCARD_SLOT_1;
            case 2: return Account_Shop.STARCARD_SLOT_2;
            case 3: return Account_Shop.STARCARD_SLOT_3;
        }
        return 0;
    }

    //상품 목록
    #region 상점 카테고리
    private void SetShop_CategoryData()
    {
        // The dictionary is cleared first, so each call rebuilds the categories purely from the
        // current ProductList, and removed products drop out of their category this way.
        _shopCategoryDic.Clear();

        if (null != ProductList && 0 < ProductList.Count)
        {
            for (int i = 0, count = ProductList.Count; i < count; ++i)
            {
                AddShop_Category(ProductList[i]);
            }
        }
    }

    private void AddShop_Category(GDS_Shop _shop_data)
    {
        if (null == _shop_data)
        {
            return;
        }

        // Disabled products are kept out of every category but stay in ProductList, so
        // GetProduct_ID can still find them.
        if (_shop_data.Disable)  //기간제 아이템
        {
            return; //패스
        }

        List<GDS_Shop> find_list;
        // Products are grouped by SubCategoryType; a later product whose ID is already in that
        // category is ignored, so each list keeps the first occurrence.
        bool isFind = _shopCategoryDic.TryGetValue(_shop_data.SubCategoryType, out find_list);
        if (true == isFind)
        {
            int idx = find_list.FindIndex(data => data.ID == _shop_data.ID);
            if (idx < 0)
            {
                find_list.Add(_shop_data);
            }
        }
        else
        {
            find_list = new List<GDS_Shop>();
            find_list.Add(_shop_data);
            _shopCategoryDic.Add(_shop_data.SubCategoryType, find_list);
        }
    }

    public List<GDE_ShopSubCategoryType> FindShop_CategoryTypeList()
    {
        if( true == isShop_CategoryList )   // dictionary 안에 데이터가 존재 한다면
        {
            // Returns a new list of the keys; callers get null, not an empty list, when there are
            // no categories.
            return _shopCategoryDic.Keys.ToList();
        }
        return null;
    }

    public List<GDS_Shop> FindShop_CategoryList(GDE_ShopSubCategoryType _sub_type)
    {
        List<GDS_Shop> find_list = null;
        // The lookup is skipped when the dictionary is empty, and a missing sub type also gives
        // null, which GetCount_ShopCategory turns into 0.
        bool isFind = (true == isShop_CategoryList) ? _shopCategoryDic.TryGetValue(_sub_type, out find_list) : false;

        if (true == isFind) return find_list;

        return null;
    }

    public int GetCount_ShopCategory( GDE_ShopSubCategoryType _sub_type )
    {
        List<GDS_Shop> find_list = FindShop_CategoryList(_sub_type);   
        if (null != find_list) return find_list.Count;

        return 0;
    }
    #endregion

    private void UpdateStoreUI()
    {
        // Refreshes the currency marks and amounts first, then has LobbyManager push server data
        // into the store and card deck swipe windows so both show the state just applied.
        AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetMark();
        AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();

        AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(RenneRa.Window.WindowID.SWIPE_WINDOW_STORE);
        AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(RenneRa.Window.WindowID.SWIPE_WINDOW_CARDDECK);
    }
    public void SetProductList(List<GDS_Shop> list)
    {
        // The list is replaced wholesale and the categories rebuilt, so any change to ProductList
        // that the category views must reflect has to come through here or be followed by
        // SetShop_CategoryData.
        ProductList.Clear();
        ProductList.AddRange(list);
        SetShop_CategoryData();
    }

    // 이벤트 정보
    #region 이벤트 상품 목록
    public void SetEventProductList()
    {
        EventProductList.Clear();
        // Event goods come from the GameDB shop table for the lobby event sub category, not from
        // the server's product list.
        EventProductList.AddRange( GameDB.instance.FindSubCategoryGoods( GDE_ShopSubCategoryType.GDE_SCT_LobbyEvent ) );
    }

    public List<GDS_Shop> GetEventProductList()
    {
        return EventProductList;
    }
    #endregion


    public void RemoveProductList_AccountLimit(int _product_id, int _limit_count)
    {
        // The limit check must run before removal because IsProductAccountLimit looks the product
        // up in ProductList; once it is removed, the categories are rebuilt so the product leaves
        // the store views.
        if (true == IsProductAccountLimit(_product_id, _limit_count))
        {
            RemoveProductList(_product_id);
            SetShop_CategoryData();
        }
    }
    private void RemoveProductList( int _product_id )
    {
        GDS_Shop _product = GetProduct_ID(_product_id);
        if(null != _product)
        {
            ProductList.Remove(_product);
        }
    }
    public bool IsProductAccountLimit( int _product_id, int _limit_count )
    {
        GDS_Shop _shop_data = GetProduct_ID(_product_id);
        if(null != _shop_data)
        {
            // An AccountLimit of 0 or less means no limit. Example: AccountLimit 1 with a purchase
            // count of 1 returns true, and with a count of 0 returns false.
            return ( 0 < _shop_data.AccountLimit && _shop_data.AccountLimit <= _limit_count );
        }
        return false;
    }
    public bool IsBuyStarterPack()
    {
        // The product must exist in the GameDB shop table; FindBuyProduct_Count gives -1 when
        // there is no purchase record, so both no record and a stored count of 0 give false.
        GDS_Shop _web_shop = GameDB.instance.FindShop(51001);   //스타터 팩 상품 데이터 유무
        if(null != _web_shop)
        {
            // 한번 이상 구매한 기록이 있는지
            int _buy_count = FindBuyProduct_Count(51001);
            return ( 0 < _buy_count );
        }

        return false;
    }
    public GDS_Shop GetProduct_ID(int productID)
    {
        if (null != ProductList && 0 < ProductList.Count)
        {
            // Returns the first product with that ID, or null when none matches.
            return ProductList.Find(data => data.ID == productID);
        }

        return null;
    }
    public GDS_Shop GetProduct_ID(string _builling_code)
    {
        // A null or empty billing code returns null without searching.
        if (false == string.IsNullOrEmpty(_builling_code))
        {
            if (null != ProductList && 0 < ProductList.Count)
            {
                return ProductList.Find(data => data.BillingCode == _builling_code);
            }
        }

        return null;
    }
    public GDS_Shop GetProduct_RandomStarcardByID(int _goods_value )
    {
        if (null != ProductList && 0 < ProductList.Count)
        {
            // Random star card products are matched by GoodsValue holding the star card ID
            // together with the StarCard goods type; the first match wins.
            return ProductList.Find(data => (data.GoodsValue == _goods_value && data.GoodsType == GDE_GoodsType.GDE_GT_StarCard));
        }

        return null;
    }

    // 상품 정보
    #region 서브 카테고리 중 처음으로 매칭되는 2중 카테고리의 값 상품 데이터
    public GDS_Shop GetProduct_First(GDE_ShopSubCategoryType _sub_type)
    {
        if (null != ProductList && 0 < ProductList.Count)
        {
            return ProductList.Find(data => data.SubCategoryType == _sub_type);
        }
        return null;
    }
    #endregion

    #region 스타 카드 구매 갯수 제한
    public int GetBuyStarCardLimitCount( int _start_card_id )
    {
        GDS_StarCard _start_card_info = GameDB.instance.FindStarCard(_start_card_id);   //스타카드 정보
        if (null != _start_card_info)
        {
            // Black cards use the RandomCardShop_Rcard_Count constant and every other type uses
            // RandomCardShop_Limit; an unknown card ID gives 0.
            return (_start_card_info.CardType == GDE_StarCardType.GDE_SCT_BlackCard)
                    ? GameDB.instance.FindConstance("RandomCardShop_Rcard_Count")
                    : GameDB.instance.FindConstance("RandomCardShop_Limit");
        }
        return 0;
    }
    #endregion

    #region 구매한 상품 수 조회
    public int GetBuyProductCount(int _product_id)
    {
        // Counts remaining purchases: with a record it is RotationLimit minus BUY_COUNT, floored
        // at 0, so a limit of 3 with 1 bought gives 2. An unknown product gives 0.
        int product_count = 0;
        GDS_Shop _web_start_card = GetProduct_ID(_product_id);
        if (null != _web_start_card)
        {
            int _product_rotation_limit = _web_start_card.RotationLimit;
            ACCOUNT_BUY_PRODUCT _buy_info = FindBuyProduct_Data(_web_start_card.ID);

            if (null != _buy_info)
            {
                product_count = _buy_info.BUY_COUNT < _product_rotation_limit ? _product_rotation_limit - _buy_info.BUY_COUNT : 0;
            }
            else
            {
                // With no purchase record, a RotationLimit of 0 or less is shown as 1 available,
                // otherwise the full limit.
                product_count = (_product_rotation_limit <= 0) ? 1 : _product_rotation_limit;
            }
        }

        return product_count;
    }

    #region 구매한 스타 카드 수 조회
    public int GetBuyStarCardCount(int _start_card_id)
    {
        // Same pattern as GetBuyProductCount, but the product is found by star card ID and the
        // limit comes from GetBuyStarCardLimitCount. Example: limit 5 with 2 bought gives 3, 5 or
        // more bought gives 0, and no record gives 5. A card with no random star card product
        // gives 0.
        int star_card_count = 0;
        GDS_Shop _web_start_card = GetProduct_RandomStarcardByID(_start_card_id);
        if (null != _web_start_card)
        {
            int _limit_count = GetBuyStarCardLimitCount(_start_card_id);
            ACCOUNT_BUY_PRODUCT _buy_info = FindBuyProduct_Data(_web_start_card.ID);
            if (null != _buy_info)
            {
                star_card_count = _buy_info.BUY_COUNT < _limit_count ? _limit_count - _buy_info.BUY_COUNT : 0;
            }
            else
            {
                star_card_count = _limit_count;
            }
        }

        return star_card_count;
    }
    #endregion

    // 계산
    #region 스타 카드 100번 획득한다고 가정시, 필요한 골드 계산하기
    public long GetHundredGold(GDS_Shop _web_shop, int _buy_count)
    {
        // Sums an escalating price in which the purchase numbered n in the loop costs n times the
        // unit price. Black cards take the unit from the RandomCardShop_Rcard_Price constant,
        // others from the Price of the GameDB shop row with _web_shop.ID.
        long not_enough_gold = 0;
        GDS_StarCard _start_card_info = GameDB.instance.FindStarCard(_web_shop.GoodsValue);
        if (null != _start_card_info)
        {
            GDS_Shop _get_shop_info = GameDB.instance.FindShop(_web_shop.ID);
            if (null != _get_shop_info)
            {
                int _buy_count_limit = GetBuyStarCardLimitCount(_web_shop.GoodsValue);    //제한수가 -1 일 수가 있음.
                long _cost_gold = (_start_card_info.CardType == GDE_StarCardType.GDE_SCT_BlackCard)
                    ? GameDB.instance.FindConstance("RandomCardShop_Rcard_Price")  //통수 카드
                    : _get_shop_info.Price; //일반 카드
                // Trace with limit 10 and unit 100: a _buy_count of 3 starts the loop at 7 and
                // sums purchases 8, 9 and 10 for 2700, while a _buy_count of 10 or more starts at
                // 0 and sums 1 to 10 for 5500. A limit of -1 runs the loop zero times, giving 0.
                int _remain_buy_count = _buy_count < _buy_count_limit ? _buy_count_limit - _buy_count : 0;
                for (int buy_count = _remain_buy_count; buy_count < _buy_count_limit; ++buy_count)
                {
                    not_enough_gold += ((buy_count + 1) * _cost_gold);
                }
            }
        }
        return not_enough_gold;
    }

    #region 모자라는 골드를 구매 수치로 변환
    public int GetGoldExchangeDia(long _not_enough_gold)
    {
        // DiaExchangeGold is the gold per diamond; the shortfall is rounded up and the result is
        // never below 1. Example: rate 100 and shortfall 250 gives 2, plus 1 for the remainder, so
        // 3, and a shortfall of 100 or less gives 1.
        int _exchange_dia_count = GameDB.instance.FindConstance("DiaExchangeGold");
        int _dia_count = 1;

        if (_exchange_dia_count < _not_enough_gold)
        {
            int _remain_dia_gold = (0 < (_not_enough_gold % _exchange_dia_count)) ? 1 : 0;
            _dia_count = (int)(_not_enough_gold / _exchange_dia_count) + _remain_dia_gold;  //나머지를 1Dia
        }
        return _dia_count;
    }

    // 해당 구매 상품 데이터 갯수에 따른 계산 (스타카드 랜덤 뽑기 100개는 1골드만 가격)
    private long GetBuyShopPrice(GDS_Shop _web_shop, int _count)
    {
        if (null != _web_shop)
        {
            // A count above 1 is priced through GetHundredGold with that count; a count of 1 or
            // less uses the product's Price, and a null product costs 0.
            return (1 < _count) ? GetHundredGold(_web_shop, _count) : _web_shop.Price;
        }
        return 0;
    }
    #endregion
    #endregion


    // 계정 구매 상품 정보
    #region 계정 구매 목록 리스트
    public void SetProductPurchaseList(List<ACCOUNT_BUY_PRODUCT> list)
    {
        // Replaces all purchase records without touching ProductList, unlike
        // SetProductPurchaseDictionary, which upserts each record and applies account limits.
        ProductPurchaseList.Clear();
        ProductPurchaseList.AddRange(list);
    }

    public void SetProductPurchaseDictionary(Dictionary<int,ACCOUNT_BUY_PRODUCT> _dic)
    {
        Dictionary<int, ACCOUNT_BUY_PRODUCT>.Enumerator it = _dic.GetEnumerator();
        while (it.MoveNext())
        {
            // Records not in the dictionary are kept, and each entry can remove its product from
            // ProductList once that product's account limit is reached.
            SetAccountBuyProduct(it.Current.Value);
        }
    }
    #endregion

    // 상품 구매 갱신
    #region 상품 구매 정보 갱신
    public void SetAccountBuyProduct(ACCOUNT_BUY_PRODUCT _buy_info)
    {
        // The record is stored first, then the account limit is applied to the product using the
        // record's BUY_COUNT.
        RenewalProductPurchase(_buy_info);
        RemoveProductList_AccountLimit(_buy_info.PRODUCT_ID, _buy_info.BUY_COUNT);
    }
    public void RenewalProductPurchase(ACCOUNT_BUY_PRODUCT renewal_data)
    {
        // 상품 구매에 대한 기록은 무조건 존재해야 하기 때문에 갱신값으로 처리함.
        if (null != renewal_data)
        {
            // Upserts by PRODUCT_ID: an existing record is overwritten at its index, keeping list
            // order, and a new product is appended. A null record is ignored.
            int _find_index = FindBuyProduct_Index(renewal_data.PRODUCT_ID);  // 구매 리스르에서 해당 상품이 있는지 체크
            if (0 <= _find_index)
            {
                ProductPurchaseList[_find_index] = renewal_data;
            }
            else
            {
                ProductPurchaseList.Add(renewal_data);
            }
        }
    }
    #endregion

    // 구매 기록 데이터 조회
    #region 해당 상품  구매 정보
    public ACCOUNT_BUY_PRODUCT FindBuyProduct_Data(int _product_id)
    {
        // Returns the first record for the product, or null without searching when the list is
        // null or empty.
        if (null != ProductPurchaseList && 0 < ProductPurchaseList.Count)
        {
            return ProductPurchaseList.Find(data => data.PRODUCT_ID == _product_id);
        }
        return null;
    }

    public int FindBuyProduct_Index(int _product_id)
    {
        if (null != ProductPurchaseList && 0 < ProductPurchaseList.Count)
        {
            // The first matching index is returned, or -1 when the product has no record.
            return ProductPurchaseList.FindIndex(data => data.PRODUCT_ID == _product_id);
        }
        return -1;
    }

    public int FindBuyProduct_Count(int _product_id)
    {
        // Returns -1, not 0, when no record exists, so callers can tell a product never bought
        // from a stored count of 0.
        int _find_index = FindBuyProduct_Index(_product_id);
        if(0 <= _find_index)
        {
            return ProductPurchaseList[_find_index].BUY_COUNT;
        }
        return -1;
    }
    #endregion
    #endregion

    #region 스타 랜덤 뽑기 구매
    // 1. 구매하기
    // 2. 재화 체크
    // 3. NG -> 재화 팝업 유무
    public void TryBuy_StarCard(int _star_card_id, int _count)
    {
        // On success the card ID is kept in _buyStarCardID so the refreshed product list can
        // re-initialize the buy popup for it. On failure it is reset to 0 and the currency message
        // box is shown, and no request is sent.
        if( true == CheckStore_Currency_StartCardID(_star_card_id, _count) )
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GOLD_PAY);
            _buyStarCardID = _star_card_id;
            OnRequest_ShopBuyStarCard(_star_card_id, _count);
        }
        else
        {
            _buyStarCardID = 0;
            NotifyMsgBox_Currency_StartCardID(_star_card_id, _count);
        }
    }
    private void DoBuy_StarCard( buy_random_starcard _response )
    {
        // Account and card data are applied before UpdateStoreUI reads them. The purchase record
        // goes through RenewalProductPurchase only, so no account-limit removal happens here; the
        // product list is re-requested instead.
        SetAccount(_response.account_info);                         //덱 카드 정보 + 재화
        AddStarCard(_response.starcard_info);
        RenewalProductPurchase(_response.account_buy_product_info);

        UpdateStoreUI();

        Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
        OnRequest_ShopProductList( false );
        // The slide sound plays only when the response reports a stack increase greater than 1.
        if (1 < _response.delta_stack_count)
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.SLIDE_STARCARD);
        }
    }
    #endregion

    #region 로테이션 팩 구매
    // 1. 구매하기
    // 2. 재화 체크
    // 3. NG -> 재화 팝업 유무
    public void TryBuy_RotationPack(int _product_id)
    {
        // Rotation packs are checked by shop product ID, not by star card ID.
        if( true == CheckStore_Currency_ShopID(_product_id) )
        {
            OnRequest_ShopBuyRotationPack(_product_id);
        }
        else
        {
            NotifyMsgBox_Currency_ShopID(_product_id);
        }
    }

    private void DoBuy_RotationPack( buy_rotation_pack _response )
    {
        SetAccount( _response.account_info );                         //덱 카드 정보 + 재화
        // Unlike the star card path, the record passes through SetAccountBuyProduct, so a pack
        // whose account limit is reached leaves ProductList and its category here.
        SetAccountBuyProduct(_response.account_buy_product_info);

        RenewalStarCardList(_response.starcard_list);

        UpdateStoreUI();

        Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
        // The buy popup is hidden before the gacha popup is initialized with the response; a gacha
        // window that is already shown is neither re-initialized nor shown again.
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_ROTATION_PACK, true);

        UI_PopUpWindow_Gacha find_window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.POPUP_WINDOW_GACHA) as UI_PopUpWindow_Gacha;
        if ( null != find_window && false == find_window.IsShown )
        {
            find_window.Init( _response );
            AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_GACHA, true);
        }
    }
    #endregion

    #region 상점 구매 정보 (로테이션 팩, 스타 카드 구매)
    private void DoShop_ProductList(shop_get_list _response)
    {
        // Dates and lists are stored before UpdateStoreUI so the windows refresh from the new
        // data. SetProductList rebuilds the categories, and SetProductPurchaseList replaces the
        // records without applying account limits.
        SetRenewalStarCardDate(_response.reset_random_starcard_date);
        SetRenewalRotationPackDate(_response.reset_rotation_pack_date);

        SetProductList(_response.shop_list);
        SetAccount_Shop(_response.account_shop_info);
        SetProductPurchaseList(_response.account_buy_product_list);
        SetEventProductList();

        UpdateStoreUI();

        UI_PopUpWindow_Store_BuyStarcard find_window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_STAR_CARD) as UI_PopUpWindow_Store_BuyStarcard;
        if(null != find_window && true == find_window.IsShown)
        {
            // Only an open star card buy popup is re-initialized, with the card ID kept by
            // TryBuy_StarCard, which is 0 if the last attempt failed the currency check.
            find_window.Init(_buyStarCardID);
        }
    }
    #endregion
    #endregion

    #region 일반 상품 구매
    // 1. 구매하기
    // 2. 재화 체크
    // 3. NG -> 재화 팝업 유무
    public void TryBuy_CardPack(int _shop_id)
    {
        if( true == CheckStore_Currency_ShopID(_shop_id) )
        {
            OnRequest_ShopBuyCardPack(_shop_id);
        }
        else
        {
            NotifyMsgBox_Currency_ShopID(_shop_id);
        }
    }

    private void DoBuy_CardPack(buy_gacha _response)
    {
        // Applies each kind of reward the response carries, then refreshes all swipe windows, not
        // only the store and deck ones.
        SetAccount(_response.account_info);                         //덱 카드 정보 + 재화
        RenewalStarCardList(_response.starcard_list);               //보유 카드 정보
        RenewalCharacter(_response.character_info);                 //보유 캐릭터 정보
        AddDice(_response.dice_info);                               //보유 주사위 정보
        SetAccountBuyProduct(_response.account_buy_product_info);   //구입 정보
        SetOwnedItemList(_response.item_list);                      //아이템 정보 갱신

        AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData_AllSwipeWindow();
        Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_CARD_PACK, true);

        UI_PopUpWindow_Gacha find_window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.POPUP_WINDOW_GACHA) as UI_PopUpWindow_Gacha;
        if ( null != find_window && false == find_window.IsShown )
        {
            find_window.Init(_response);
            AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_GACHA, true);
        }
    }
    #endregion

    #region 패키지 상품 구매
    /// <summary>
    /// 각 스타터팩이나 이벤트팩 같은 패키지 상품처리때는 이것을 이용한다.
    /// </summary>
    /// <param name="_shop_id"></param>
    public void TryBuy_Package(int _shop_id)
    {
        // No client-side currency check is made; the request is sent directly.
        OnRequest_ShopBuyPackage(_shop_id);
    }

    private void DoBuy_Package(common.net.msg.web.response.buy_package _response)
    {
        // Same reward handling as DoBuy_CardPack, but no popup is hidden and no gacha window is
        // shown.
        SetAccount(_response.account_info);                         //덱 카드 정보 + 재화
        RenewalStarCardList(_response.starcard_list);               //보유 카드 정보
        RenewalCharacter(_response.character_info);                 //보유 캐릭터 정보
        AddDice(_response.dice_info);                               //보유 주사위 정보
        SetAccountBuyProduct(_response.account_buy_product_info);   //구입 정보
        SetOwnedItemList(_response.item_list);                      //아이템 정보 갱신

        AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData_AllSwipeWindow();
        Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
    }
    #endregion

    #region 재화 타입 상품 구매하기
    public void TryBuy_Currency(int _shop_id)
    {
        // Unknown product IDs are ignored. Real-cash products go to the in-app purchase when
        // HSPMgr.useInapp is set, otherwise to a server check first; gold-category products use
        // the normal currency check, and any other product does nothing.
        GDS_Shop shop_data = GetProduct_ID(_shop_id);
        if(null == shop_data)
        {
            return;
        }

        if(shop_data.PriceType == GDE_PriceType.GDE_PT_RealCash)   //Dia
        {
            if (HSPMgr.useInapp == true)
                PurchaseUtil.Purchase(shop_data.ID);   
            else
                OnRequest_CheckPurchaseDia(_shop_id);
        }
        else if( shop_data.SubCategoryType == GDE_ShopSubCategoryType.GDE_SCT_Gold )    //Gold(Only GoodsValue type Gold)
        {
            if( true == CheckStore_Currency_ShopID(_shop_id))
            {
                OnRequest_ShopBuyCurrency_Gold(_shop_id);
            }
            else
            {
                NotifyMsgBox_Currency_ShopID(_shop_id);
            }
        }
    }

    //다이아 얻는 방법은 크게 IAP, MOLE 2가지가 있다. 
    //HSPDK라는 SDK는 IAP만 되고 GOOGLE, MOLE은 서버에서만 영수증 체크가 된다.
    //그래서 공통으로 평상시는 서버에서 영수증 확인을 하도록 하고 IAP 모드일때는 클라에서 인앱결제를 한 후 서버에 영수증을 던져 확인 후 다이아를 부여하도록 한다.

    #region 다이아 정보
    //결제 전 다이아 정보 체크
    private void OnRequest_CheckPurchaseDia(int _shop_id)
    {
        // A request already in flight makes this return silently, so repeated taps do not send a
        // second check.
        if (HttpProtocolManager.GetInstance().IsWaitingResponse == true)
        {
            return;
        }

        common.net.msg.web.request.check_buy request = new common.net.msg.web.request.check_buy();
        request.product_id = _shop_id;

        HttpProtocolManager.GetInstance().Request(request, DoCheckPurchaseDia, ErrorCheckPurchaseDia, true);
    }
    private void DoCheckPurchaseDia(common.net.msg.web.response.header response)
    {
        // A non-success result or a response of the wrong type is only logged, and the diamond
        // purchase request is not sent.
        if (response.result_code != common.net.msg.web.result.success)
        {
            Debug.Log("ResCheckPurchase() invalid result code.");
            return;
        }

        common.net.msg.web.response.check_buy check_buy = response as common.net.msg.web.response.check_buy;
        if (check_buy == null)
        {
            Debug.Log("ResCheckPurchase() check_buy is null.");
            return;
        }

        // The product ID sent on is the one echoed in the server's check_buy response, not the one
        // passed to OnRequest_CheckPurchaseDia.
        OnRequest_ShopBuyCurrency_Dia(check_buy.product_id);
    }
    private void ErrorCheckPurchaseDia(common.net.msg.web.result result, common.net.msg.web.response.header response)
    {
        // Failures are shown to the user through PurchaseUtil.ShowCheckPurchase with the result
        // code.
        PurchaseUtil.ShowCheckPurchase(result);
    }
    #endregion

    #region Result 구매하기(Dia/Gold)
    // 재화를 통한 구매 아템이 그대로 온다고 해서, 상품 개별에 대한 로직은 따로 처리하지 않는다.
    public void DoBuy_Currency_Dia( buy_dia _response )
    {
        // The gain effect is started from the purchase record's product ID before the account data
        // is updated.
        AbstractGlobalInstance<LobbyUI>.Get().RelatedStoreUI_ShowGettingGoldGem(_response.account_buy_product_info.PRODUCT_ID, 100000L, Vector3.zero);

        SetAccount(_response.account_info);
        SetAccountBuyProduct(_response.account_buy_product_info);
        UI_Window_Main_Controller controller = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.MAIN_WINDOW_CONTROLLER) as UI_Window_Main_Controller;
        // The money animation timing is set before UpdateStoreUI refreshes the asset marks and
        // amounts.
        controller.SetMoneyAniTime( delay:0.8f, duration:1f );    //자료 없는 연출 시간 딜레이 대기
        UpdateStoreUI();

        Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_NORMAL, true);
        PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_DIAS_GAIN);
    }
    #endregion
    #endregion
}

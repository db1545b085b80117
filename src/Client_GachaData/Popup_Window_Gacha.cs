/*
 * Turns a reward response from a gacha purchase, gift box, mail or rotation pack into a queue of
 * GachaData entries, then plays them one at a time in this popup before handing off to a result
 * window. Each Init overload empties the queue and the Add helpers append entries in the order
 * gold, star cards, dia, character, dice, items. They rebuild before and after balances from the
 * lobby's current totals minus the deltas. Init must run before ShowWindow, which starts the front
 * entry. OnBtnClick_NextCacha either finishes the current entry's animation or drops the front
 * entry and starts the next, opening the result window once the queue is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;

using GDS_ClientDefine;
using Client_GachaData;

using common.net.msg.web.response;
using common;
using common.dto.web;

using Singleton.Data;
using common.util;

namespace Client_GachaData
{
    /// <summary>
    /// One reveal step; gachaType says which of the fields below hold meaning, and the rest stay
    /// zero.
    /// </summary>
    public class GachaData
    {
        public GachaType gachaType;

        /// <summary>
        /// Balance before and after this step, filled for gold, character and dice entries, where
        /// character and dice carry their sale gold.
        /// </summary>
        public long prevGold;
        public long curGold;

        public int prevDia;
        public int curDia;        

        public int characterID;
        public int diceID;
        public int starcardID;
        public int starcardCount;
        /// <summary>
        /// Stack of this card owned before this particular grant, as worked out by
        /// SetStarCardOwnedCount.
        /// </summary>
        public int starcardOwnedCount;
        public int itemID;

        public GachaData()
        {

        }

        /// <summary>
        /// Every SetData_ method calls Clear first, so a reused instance keeps no values from a
        /// previous type.
        /// </summary>
        public void SetData_Gold(long _prev_gold, long _cur_gold)
        {
            Clear();
            gachaType = GachaType.Gold;
            prevGold = _prev_gold;
            curGold = _cur_gold;
        }
        public void SetData_Dia(int _prev_dia, int _cur_dia)
        {
            Clear();
            gachaType = GachaType.Dia;
            prevDia = _prev_dia;
            curDia = _cur_dia;
        }
        public void SetData_Charcter(long _prev_gold, long _cur_gold, int _character_id)
        {
            Clear();
            gachaType = GachaType.Character;
            prevGold = _prev_gold;
            curGold = _cur_gold;
            characterID = _character_id;
        }
        public void SetData_Dice(long _prev_gold, long _cur_gold, int _dice_id)
        {
            Clear();
            gachaType = GachaType.Dice;
            prevGold = _prev_gold;
            curGold = _cur_gold;
            diceID = _dice_id;
        }        
        public void SetData_Starcard(int _starcard_id, int _count, int _owned_count)
        {
            Clear();
            gachaType = GachaType.StarCard;
            starcardID = _starcard_id;
            starcardCount = _count;
            starcardOwnedCount = _owned_count;
        }
        public void SetData_Item(int _item_id)
        {
            Clear();
            gachaType = GachaType.Item;
            itemID = _item_id;
        }
        public void Clear()
        {
            gachaType = GachaType.None;

            prevGold = 0;
            curGold = 0;

            prevDia = 0;
            curDia = 0;

            characterID = 0;
            diceID = 0;
            starcardID = 0;
            starcardCount = 0;
            starcardOwnedCount = 0;
            itemID = 0;
        }
    }



}

/// <summary>
/// The front of _gachaDataList is always the entry currently on screen; it is removed only when the
/// user moves on.
/// </summary>
public class UI_PopUpWindow_Gacha : UI_PopUpWindow_Base
{
	#region Window Component // Multi Locale Setting
    /// <summary>
    /// Shows how many entries are still to come after the one on screen.
    /// </summary>
    public Text cachaCountText;
    public UIComponent_PopUp_GachaBox gachaBox;
    /// <summary>
    /// Indexed by (int)GachaType, so the list order must match the enum values.
    /// </summary>
    public List<UIComponent_PopUp_Gacha> gachaUIList;
    public List<GameObject> showEffectList;
    public List<GameObject> hideEffectList;
    #endregion
	
	#region Member	
    Animation _animaion = null;

    List<GachaData> _gachaDataList = new List<GachaData>();
    /// <summary>
    /// Running gold balance that AddGold sets and AddCharacter and AddDice extend, so each sale
    /// step starts where the previous one ended.
    /// </summary>
    long _cachaGold;    
    
    /// <summary>
    /// True while StartGacha is setting up a panel; the next button only advances the queue when it
    /// is false.
    /// </summary>
    private bool _isStartGacha = false;
    private UIComponent_PopUp_Gacha _curGachaUI = null;
    /// <summary>
    /// Fetched from the window manager on the first AddData_GachaResult call and reused afterwards.
    /// </summary>
    private UI_PopUpWindow_GachaResult _gachaResult = null;
    #endregion
	 
    #region Window Methods
    public UI_PopUpWindow_Gacha() : base(WindowID.POPUP_WINDOW_GACHA, false)
    {
        
    }	 

	protected override void InitWindow()
	{
        _animaion = this.GetComponent<Animation>();
	}

    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);
        
        ShowEffectList();
        StartGacha();
    }
    public override void HideWindow(bool isAnimation)
    {
       
        // Entries are cleared, the list emptied and the running gold and flags reset, so the next
        // Init starts from nothing.
        if(IsGachaDataList())
        {
            for (int j = _gachaDataList.Count, i = 0; i < j; ++i)
            {
                _gachaDataList[i].Clear();
            }
            _gachaDataList.Clear();
        }
        _cachaGold = 0;
        _curGachaUI = null;
        _isStartGacha = false;
        base.HideWindow(isAnimation);
    }
    #endregion

    #region method
    /// <summary>
    /// AddGold must run before AddCharacter and AddDice because it sets the _cachaGold they build
    /// on.
    /// </summary>
    public void Init(buy_gacha _response)
    {
        if(null == _response)
        {
            return;
        }
        _gachaDataList.Clear();
        AddGold(_response.delta_gold, _response.character_sell_gold, _response.dice_sell_gold);
        AddStarCard(_response.delta_starcard_list);
        AddDia(_response.delta_free_dia); 
        AddCharacter(_response.character_info , _response.character_sell_gold);
        AddDice(_response.dice_info, _response.dice_sell_gold);
        AddItem(_response.item_list);
     
        // The shop row's GoodsValue is used as the gacha list id; a missing row or a value of 0
        // leaves the result window and gacha box unset.
        var productID = _response.account_buy_product_info.PRODUCT_ID;
        GDS_Shop dbData = GameDB.instance.FindShop(productID);
        if(null != dbData && dbData.GoodsValue > 0)
        {
            AddData_GachaResult(dbData.GoodsValue);
        }

    }
    public void Init(gift_box_open _response)
    {        
        if (null == _response)
        {
            return;
        }
        _gachaDataList.Clear();        
        AddGold(_response.delta_gold, _response.character_sell_gold, _response.dice_sell_gold);
        AddStarCard(_response.delta_starcard_list);
        AddDia(_response.delta_free_dia);
        AddCharacter(_response.character_info, _response.character_sell_gold);
        AddDice(_response.dice_info, _response.dice_sell_gold);
        AddItem(_response.item_list);
        AddData_GachaResult(_response.open_product_id);
    }
    public void Init(mail_gacha_receive _response)
    {
        if (null == _response)
        {
            return;
        }

        _gachaDataList.Clear();        
        AddGold(_response.delta_gold, _response.character_sell_gold, _response.dice_sell_gold);
        AddStarCard(_response.delta_starcard_list);
        AddDia(_response.delta_free_dia);
        AddCharacter(_response.character_info, _response.character_sell_gold);
        AddDice(_response.dice_info, _response.dice_sell_gold);
        AddItem(_response.item_list);

        AddData_GachaResult(_response.open_product_id);
    }
    /// <summary>
    /// A rotation pack yields only star-card entries.
    /// </summary>
    public void Init(buy_rotation_pack _response)
    {
        if(null == _response)
        {
            return;
        }
        _gachaDataList.Clear();        
        AddStarCard(_response.delta_starcard_list);
     
        AddData_GachaResult(_response.buy_product_id);
    }

    void InitUI()
    {
        if (null != cachaCountText)
        {
            // For example, 4 queued entries show "3", the ones left after the entry now shown.
            int count = IsGachaDataList() ? _gachaDataList.Count - 1 : 0;
            cachaCountText.text = count.ToString();
        }
    }

    void SetGachaBox(GDE_ShopGachaType _gacha_type)
    {
        if(null != gachaBox)
        {
            gachaBox.Init(_gacha_type);
        }
    }

    /// <summary>
    /// Hides every type panel, then opens the one matching the front entry's type and passes it the
    /// entry and this window's Animation.
    /// </summary>
    void StartGacha()
    {
        _isStartGacha = true;
       
        InitUI();             
        HideGachaList();
        
        if (IsGachaDataList())
        {
            GachaData data = _gachaDataList[0];
            if (null != data)
            {
                int type = (int)data.gachaType;
                _curGachaUI = gachaUIList[type];
                _curGachaUI.OpenSubWindow(); 
                _curGachaUI.Init(data, _animaion);
            }      
            // Reset only when the queue had an entry; with an empty queue the flag stays true.
            _isStartGacha = false;
        }
    }
    void ShowEffectList()
    {
        for (int j = showEffectList.Count, i = 0; i < j; ++i)
        {
            Helper_UI.SetActive(showEffectList[i], true);
        }
    }
    public void HideGachaList()
    {
        for (int j = gachaUIList.Count, i = 0; i < j; ++i)
        {
            gachaUIList[i].CloseSubWindow();
        }
    }
    public void HideEffectList()
    {
        for (int j = showEffectList.Count, i = 0; i < j; ++i)
        {
            Helper_UI.SetActive(showEffectList[i], false);
        }
        for (int j = hideEffectList.Count, i = 0; i < j; ++i)
        {
            Helper_UI.SetActive(hideEffectList[i], false);
        }
    }
    /// <summary>
    /// Drops the entry that has just been shown.
    /// </summary>
    void RemoveGacha()
    {
        if(IsGachaDataList() && _gachaDataList[0] != null)
        {
            _gachaDataList[0].Clear();
            _gachaDataList.RemoveAt(0);
        }
    }

    bool IsGachaDataList()
    {
        return null != _gachaDataList && 0 < _gachaDataList.Count;
    }
    /// <summary>
    /// True when the front entry is a star card whose database type is a black card; used to stop
    /// the user skipping its animation.
    /// </summary>
    bool CheckCurDataBlackCard()
    {
        if(IsGachaDataList())
        {
            GachaData data = _gachaDataList[0];
            if(null != data && 0 < data.starcardID)
            {
                GDS_StarCard starCard = GameDB.instance.FindStarCard(data.starcardID);
                if(GDE_StarCardType.GDE_SCT_BlackCard == starCard.CardType)
                {
                    return true;
                }
            }
        }
        return false;
    }
    #endregion

    #region method_Data
    /// <summary>
    /// An unknown id does nothing; otherwise the result window gets the gacha type and the queue,
    /// and the box is styled for that type.
    /// </summary>
    void AddData_GachaResult(int _gacha_list_id)
    {
        GDS_GachaList gachaInfo = GameDB.instance.FindGachaInfo(_gacha_list_id);
        if (null != gachaInfo)
        {
            if(null == _gachaResult)
            {                
                _gachaResult = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.POPUP_WINDOW_GACHA_RESULT) as UI_PopUpWindow_GachaResult;
            }
            if (null != _gachaResult)
            {
                _gachaResult.SetData(gachaInfo.GachaType, _gachaDataList);
            }
            SetGachaBox(gachaInfo.GachaType);
            
        }
    }
    /// <summary>
    /// Shows the result window only if it is not already shown, then initializes it after showing.
    /// </summary>
    void OpenGachaResult()
    {
        
        if ( null != _gachaResult && !_gachaResult.IsShown)
        {
            AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(_gachaResult.WndID, true);
            _gachaResult.Init();            
        }        
    }
    /// <summary>
    /// Example: account gold 1000, delta 100, character sale 50, dice sale 30 gives prevGold 820
    /// and _cachaGold 920; AddCharacter then goes 920 to 970 and AddDice 970 to 1000.
    /// </summary>
    void AddGold(long _gold, long _character_gold, long _dice_gold)
    {
        long totalGold = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold();
        long prevGold = totalGold - (_gold + _character_gold + _dice_gold);  // prev에 _character_gold 추가해줬음
        _cachaGold = prevGold + _gold ;
        // A gold entry is added only for a positive delta, but _cachaGold is set either way for
        // the later steps.
        if (prevGold < _cachaGold)
        {
            GachaData data = new GachaData();
            data.SetData_Gold(prevGold, _cachaGold);
            _gachaDataList.Add(data);
        }
    }
    /// <summary>
    /// Adds one entry per grant with a positive card id, taking its owned count from the same index
    /// in the list built by SetStarCardOwnedCount.
    /// </summary>
    void AddStarCard(List<KeyValuePair<int, int>> _starcard_list)
    {
        if (null == _starcard_list || _starcard_list.Count <= 0) { return; }

        List<KeyValuePair<int, int>> owendList;
        SetStarCardOwnedCount(_starcard_list, out owendList); 
        
        if(null == owendList || owendList.Count <=0)
        {
            return;
        }
        for (int cnt = _starcard_list.Count, i = 0; i < cnt; i++)
        {
            if (0 < _starcard_list[i].Key)
            {
                GachaData data = new GachaData();
                data.SetData_Starcard(_starcard_list[i].Key, _starcard_list[i].Value, owendList[i].Value);
                _gachaDataList.Add(data);
            }            
        }        
    }
    /// <summary>
    /// Gives each grant the stack owned just before it. Example: grants (5,2),(5,3) with a current
    /// stack of 10: total granted is 5, so the stack before is 5. The first grant gets 5 and the
    /// second gets 5+2=7.
    /// </summary>
    void SetStarCardOwnedCount(List<KeyValuePair<int, int>> _starcard_list, out List<KeyValuePair<int, int>> _owend_count_list)
    {
        _owend_count_list = new List<KeyValuePair<int, int>>();
        if (null == _starcard_list || _starcard_list.Count <= 0) {  return; }


        int cardID;
        // Sums the granted count per card id across duplicate grants.
        Dictionary<int, int> dictCardID = new Dictionary<int, int>();
        int cnt = _starcard_list.Count;
        for (int i = 0; i < cnt; i++)
        {
            cardID = _starcard_list[i].Key;
            if (dictCardID.ContainsKey(cardID))
            {
                dictCardID[cardID] += _starcard_list[i].Value;
            }
            else
            {
                dictCardID.Add(cardID, _starcard_list[i].Value);
            }
        }

        Dictionary<int, int> buyCntList = new Dictionary<int, int>();        
        int current = 0;
        var iter = dictCardID.GetEnumerator();
        while (iter.MoveNext())
        {
            cardID = iter.Current.Key;
            // The current stack minus everything granted in this response, i.e. the stack before
            // the whole grant.
            current = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedStarCardStack(cardID) - iter.Current.Value;
            buyCntList.Add(cardID, current);
        }

        int total;
        int fIdx;
        for (int i = 0; i < cnt; i++)
        {
            cardID = _starcard_list[i].Key;
            // A repeated card builds on its previous occurrence; the owned list runs in step with
            // the grant list, so fIdx indexes both.
            fIdx = _owend_count_list.FindLastIndex((KeyValuePair<int, int> data) => { return (data.Key == cardID); });
            if (0 <= fIdx)
            {
                _owend_count_list.Add(new KeyValuePair<int, int>(cardID, _owend_count_list[fIdx].Value + _starcard_list[fIdx].Value));
            }
            else if (buyCntList.TryGetValue(cardID, out total))
            {
                _owend_count_list.Add(new KeyValuePair<int, int>(cardID, total));
            }
        }
    }
    /// <summary>
    /// Example: current dia 300 and delta 50 give an entry from 250 to 300; a delta of 0 adds
    /// nothing.
    /// </summary>
    void AddDia(int _dia)
    {
        int totalDia = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountCashSum();
        int prevDia = totalDia - _dia;
        if(prevDia < totalDia)
        {
            GachaData data = new GachaData();
            data.SetData_Dia(prevDia, totalDia);            
            _gachaDataList.Add(data);
        }
    }
    /// <summary>
    /// Only a character with a positive UID adds an entry, and its sale gold raises the running
    /// balance.
    /// </summary>
    void AddCharacter(CHARACTER _char_data , long _sell_gold)
    {
        if(null != _char_data && 0 < _char_data.CHARACTER_UID)
        {
            long prevGold = _cachaGold;
            _cachaGold += _sell_gold;
            GachaData data = new GachaData();                     
            data.SetData_Charcter(prevGold, _cachaGold, _char_data.CHARACTER_ID);              
            _gachaDataList.Add(data);
        }
    }
    void AddDice(DICE _dice_data, long _sell_gold)
    {
        if (null != _dice_data && 0 < _dice_data.DICE_UID)
        {
            long prevGold = _cachaGold;            
            _cachaGold += _sell_gold;
            GachaData data = new GachaData();
            data.SetData_Dice(prevGold, _cachaGold, _dice_data.DICE_ID);
            _gachaDataList.Add(data);
        }
    }
    /// <summary>
    /// One entry per item found in the database by id and grade, storing the database row ID; items
    /// not found are skipped.
    /// </summary>
    void AddItem(List<CHARACTER_ITEM> _item_list)
    {        
        if (null != _item_list && 0 < _item_list.Count)
        {            
            for (int cnt = _item_list.Count, i = 0; i < cnt; i++)
            {                
                GDS_CharacterItem dbItem = GameDB.instance.FindItem(_item_list[i].ITEM_ID, (GDE_ItemGrade)_item_list[i].GRADE);
                if(null != dbItem)
                {
                    GachaData data = new GachaData();
                    data.SetData_Item(dbItem.ID);
                    _gachaDataList.Add(data);
                }
            }
        }
    }
    #endregion

    #region button


    /// <summary>
    /// While the current panel is animating, a click finishes the animation; after that, a click
    /// drops the front entry and shows the next one, or the result window when none are left.
    /// </summary>
    public void OnBtnClick_NextCacha()
    {        
        if (null == _curGachaUI) { return; }
        if (!_curGachaUI.gameObject.activeInHierarchy) { return; }
        if (_curGachaUI.isStartAni)
        {
            // A black card can't be skipped while its animation 0 is still playing.
            if(CheckCurDataBlackCard())
            {
                if (_curGachaUI.IsPlayingAni(0))
                {
                    return;
                }
            }
            _curGachaUI.StartAniText();
            _curGachaUI.Loop_Animation();
        }
        else
        {
            // Ignores clicks while StartGacha is still setting up.
            if (false == _isStartGacha)
            {
                RemoveGacha();
                if (IsGachaDataList())
                {                    
                    StartGacha();
                }
                else
                {                    
                    OpenGachaResult();
                }
            }
        }
    }
    #endregion
}

/*
 * Lets the player browse star card backs, see the selected one at full size, and equip or buy it.
 * ShowWindow copies every card back from GameDB into _cardBackDataList and hooks the scroll
 * callbacks. Each refresh through TryListUpdate re-sorts the list, redraws the rows, shows the
 * selected back's images and name, and picks which action button to show. _selectIndex is a
 * position in the sorted list, not an ID. It is reset to 0 when the window hides or
 * UpdateCardBackList runs. The save and buy buttons forward the selected back's ID to LobbyStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class UI_PopUpWindow_StarCardBack : UI_PopUpWindow_Base
{
	public Image				cardImage;
	public Image				backCardImage;
	public Text					cardBackText;
	public UI_ScrollContent_StarCardBackList	scrollContent;
	public Text					cardBackOpenText;
	public Image				priceIconImage;
	public Text					priceText;
	public GameObject[]			btnArray;

	/// <summary>
	/// Position in the sorted _cardBackDataList of the back shown at full size. After sorting,
	/// index 0 is the equipped back whenever that back is in the list.
	/// </summary>
	private int					_selectIndex = 0;

	private const string		STARCARD_BACK		= "StarCard_Back_";
	private const string		STARCARD_BACK_NAME	= "STARCARDBACK_NAME_";
	private const string		STARCARD_BACK_OPEN	= "STARCARDBACK_OPEN_";

	private List<GDS_ClientDefine.GDS_StarCardBack>	_cardBackDataList = new List<GDS_ClientDefine.GDS_StarCardBack>();

	public UI_PopUpWindow_StarCardBack()
		: base(RenneRa.Window.WindowID.POPUP_WINDOW_STARCARD_BACK, true)
	{ }

	// override functions
	#region [override]
	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		if(null != scrollContent)
		{
			scrollContent.eventUpdateItem = OnScrollUpdateListItem;
			scrollContent.eventClearItem = OnScrollClearListItem;
		}

		_cardBackDataList.Clear();
		_cardBackDataList.AddRange(common.util.singleton<common.GameDB>.instance.DB_StarCardBack.DataList.Values.ToList());

		TryListUpdate();
	}

	public override void HideWindow(bool isAnimation)
	{
		if(null != scrollContent)
		{
			scrollContent.Clear();
		}

		if(null != _cardBackDataList && 0 < _cardBackDataList.Count)
		{
			_cardBackDataList.Clear();
		}

		_selectIndex = 0;
		base.HideWindow(isAnimation);
	}
	#endregion

	/// <summary>
	/// Public entry point that re-sorts and redraws with the first slot selected.
	/// </summary>
	public void UpdateCardBackList()
	{
		_selectIndex = 0;
		TryListUpdate();
	}

	/// <summary>
	/// Update 시도
	/// </summary>
	void TryListUpdate()
	{
		// Sorting comes first, so the rows drawn next and _selectIndex both refer to the new
		// order. The order depends only on ownership, the equipped back and ID, so a clicked index
		// names the same back unless that state has changed.
		AlignDataList();

		if(null != scrollContent)
		{
			scrollContent.TryListUpdate(_cardBackDataList.Count, true);
		}

		SetCardImage();
		SetSelectSlot_ButtonState();
	}
	
	/// <summary>
	/// 카드 이미지 세팅
	/// </summary>
	void SetCardImage()
	{
		GDS_ClientDefine.GDS_StarCardBack data = GetStarCardBackData(_selectIndex);		
		if(null == data)
		{
			return;
		}

		if(null != cardImage)
		{
			cardImage.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURE_STARCARD_BACK, STARCARD_BACK + data.StarCardBack);
		}

		if(null != backCardImage)
		{
			backCardImage.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURE_STARCARD_BACK, STARCARD_BACK + data.BlackCardBack);
		}

		if(null != cardBackText)
		{
			cardBackText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(STARCARD_BACK_NAME + data.InName);
		}
	}
	
	/// <summary>
	/// 슬롯 상태 세팅
	/// </summary>
	void SetSelectSlot_ButtonState()
	{
		HideButton();

		GDS_ClientDefine.GDS_StarCardBack data = GetStarCardBackData(_selectIndex);
		if(null == data)
		{
			return;
		}

		// Select, Nomal and Lock decide which button appears; only Lock can lead to a price or
		// unlock text.
		Client_StarCardBackData.StarCardBackIconState state = GetCurrIconState(data.ID);

		if(Client_StarCardBackData.StarCardBackIconState.Lock == state)
		{
			GDE_PriceType priceType = data.PriceType;

			switch(priceType)
			{
			// A locked back with no price type cannot be bought. Its localized unlock text is
			// shown instead of any button.
			case GDE_PriceType.GDE_PT_None:	// 구입 불가
				if(null != cardBackOpenText)
				{
					Helper_UI.SetActive(cardBackOpenText, true);
					cardBackOpenText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(STARCARD_BACK_OPEN + data.InName);
				}
				break;

			default:
				// The state's enum value is used directly as an index into btnArray, so the
				// array's order must follow StarCardBackIconState.
				SetButton((int)state);

				if(null != priceIconImage)
				{
					priceIconImage.sprite = UIUtility.LoadSprite_PriceIcon(data.PriceType);
				}

				if(null != priceText)
				{
					priceText.text = UIUtility.Util_MakeMoneyString_InsertComma(data.Price);
				}
				break;
			}
		}
		else
		{
			SetButton((int)state);
		}
	}

	void SetButton(int _index)
	{
		// A state whose value is past the end of the array shows no button.
		if(_index < btnArray.Length)
		{
			Helper_UI.SetActive(btnArray[_index], true);
		}
	}

	void HideButton()
	{
		int btnCount = btnArray.Length;
		for(int i = 0; i < btnCount; ++i)
		{
			Helper_UI.SetActive(btnArray[i], false);
		}

		// The unlock text is hidden here too, so only the branch chosen afterward turns anything
		// back on.
		Helper_UI.SetActive(cardBackOpenText, false);
	}

	#region [Sort]
	/// <summary>
	/// Orders owned backs first, then by ascending ID. Ownership is compared right-to-left so that
	/// true sorts first. For an owned A and an unowned B, false.CompareTo(true) gives -1, which
	/// puts A ahead.
	/// </summary>
	class CardBackSort : IComparer<GDS_ClientDefine.GDS_StarCardBack>
	{
		public int Compare(GDS_ClientDefine.GDS_StarCardBack _left, GDS_ClientDefine.GDS_StarCardBack _right)
		{
			int boolCompare = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedStarCardBack_ID(_right.ID).CompareTo(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedStarCardBack_ID(_left.ID));
			if(0 == boolCompare)
			{
				return _left.ID.CompareTo(_right.ID);
			}

			return boolCompare;
		}
	}

	void AlignDataList()
	{
		if(null == _cardBackDataList || _cardBackDataList.Count <= 0)
			return;

		_cardBackDataList.Sort(new CardBackSort());

		int useCardBackID = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetUseStarCardBackID();
		// The equipped back is then moved to index 0, ahead of the sorted order. If it is not in
		// the list, the sorted order stands.
		int find_index = _cardBackDataList.FindIndex((data) => { return data.ID == useCardBackID; });
		if(0 <= find_index)
		{
			GDS_ClientDefine.GDS_StarCardBack find_back = _cardBackDataList[find_index];
			_cardBackDataList.RemoveAt(find_index);
			_cardBackDataList.Insert(0, find_back);
		}
	}
	#endregion

	#region [eventUpdateItem, eventClearItem]
	void OnScrollUpdateListItem(int _index, UIComponent_PopUp_StarCardBackSlot _slot)
	{
		GDS_ClientDefine.GDS_StarCardBack data = GetStarCardBackData(_index);
		if(null != data)
		{
			var curStarCardBackIconState = GetCurrIconState(data.ID);
			bool isSelect = _index == _selectIndex;
			// OnClickSelectSlot is handed to the slot so a click comes back with that slot's
			// index.
			_slot.Init(_index, isSelect, data, curStarCardBackIconState, OnClickSelectSlot);
		}
	}

	void OnScrollClearListItem(int index, UIComponent_PopUp_StarCardBackSlot _slot)
	{
		if(null != _slot)
		{
			_slot.Clear();
		}
	}
	#endregion

	#region [Slot Callback method]
	void OnClickSelectSlot(int _index)
	{
		_selectIndex = _index;
		TryListUpdate();
	}
	#endregion

	/// <summary>
	/// 현재 아이콘 상태
	/// </summary>
	Client_StarCardBackData.StarCardBackIconState GetCurrIconState(int _back_id)
	{
		// Select is checked before ownership, so the back matched here reports Select even if it
		// is also owned. A back that is neither selected nor owned is Lock.
		if(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsSelectStarCardBack_ID(_back_id))
		{
			return Client_StarCardBackData.StarCardBackIconState.Select;
		}
		else if(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedStarCardBack_ID(_back_id))
		{
			return Client_StarCardBackData.StarCardBackIconState.Nomal;
		}

		return Client_StarCardBackData.StarCardBackIconState.Lock;
	}

	/// <summary>
	/// Index에 해당하는 CardBack 데이터 정보 가져오기
	/// </summary>
	GDS_ClientDefine.GDS_StarCardBack GetStarCardBackData(int _index)
	{
		// Any out-of-range index or missing list returns null, which callers treat as nothing to
		// show.
		if(null != _cardBackDataList && 0 <= _index && _index < _cardBackDataList.Count)
		{
			return _cardBackDataList[_index];
		}		

		return null;
	}

	#region [button callback method]
	/// <summary>
	/// 해당 카드백 저장 버튼 콜백
	/// </summary>
	public void OnBtnClick_SaveSelectSlot()
	{
		GDS_ClientDefine.GDS_StarCardBack data = GetStarCardBackData(_selectIndex);
		if(null != data)
		{
		    AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryCardBack_UseCardBack(data.ID);
		}
	}
	
	/// <summary>
	/// 해당 카드백 구매 버튼 콜백
	/// </summary>
	public void OnBtnClick_BuyCardBack()
	{
		GDS_ClientDefine.GDS_StarCardBack data = GetStarCardBackData(_selectIndex);
		if(null != data)
		{
		    AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryCardBack_Buy(data.PriceType, data.ID);
		}
	}
	#endregion
}

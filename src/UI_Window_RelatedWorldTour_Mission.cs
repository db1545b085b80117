//=======================================================================================
//!	@brief		관련 월드투어 이번주 미션
//=======================================================================================
public class UI_Window_RelatedWorldTour_Mission : UI_Window_RelatedWorldTour
{
	public UIComponent_ToggleGroup toggleGroup;
	public UI_ScrollContent_MissionList	scrollContent;
	public UIComponent_NewMark[] newMarkArray;

	public UI_Window_RelatedWorldTour_Mission()
		: base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_MISSION, true)
	{
		// Nothing
	}
	
	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		if(null != scrollContent)
		{
			scrollContent.eventUpdateItem  = OnScrollUpdateListItem;
			scrollContent.eventClearItem   = OnScrollClearListItem;
		}

		if(null != toggleGroup)
		{
			toggleGroup.eventClickToggle = OnClickToggle;
		}
	}
	

	public override void HideWindow(bool isAnimation)
	{
		// 스크롤 내부의 아이템을 삭제.
		if(null != scrollContent)
		{
			scrollContent.Clear();
		}
		if(null != toggleGroup)
		{
			toggleGroup.Clear();
		}

		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_UpdateNewMark();
		base.HideWindow(isAnimation);
	}

	public  void Init()
	{
		// The category is set to WorldTour before InitData. Toggle index 0 below maps to the same
		// category.
		Singleton.Data.SingletonData<MissionMgr>.Instance.curCategory = GDE_Mission_Category.GDE_MSCT_WorldTour;

		Singleton.Data.SingletonData<MissionMgr>.Instance.InitData();

		// The new marks are set first. Then toggle 0 is switched on and its list is loaded, and
		// the first row is selected only when the scroll exists.
		SetNewMark();

		if(null != toggleGroup)
		{
			toggleGroup.SetToggleOn(0);
		}

		if(null != scrollContent)
		{
			TryViewDataList(0);
			scrollContent.SelectedItem(0);
		}
	}

	void SetNewMark()
	{
		GDE_Mission_Category category;
		
		bool isNew = false;

		int length = newMarkArray.Length;
		for(int i=0; i<length; ++i)
		{
			// Mark index i checks the category whose numeric value is i + 1, so mark 0 checks
			// value 1.
			category = (GDE_Mission_Category)(i + 1);
			
			// Each mark is set from whether MissionMgr reports the Complete state for that
			// category.
			isNew	 = Singleton.Data.SingletonData<MissionMgr>.Instance.IsMissionViewDataState(category, Client_MissionData.MissionState.Complete);
			
			newMarkArray[i].Init(isNew);
		}
	}

	
	//----------------------------------------------------------------------
	// 스크롤 리스트 - 순서중요!
	//----------------------------------------------------------------------
	//4. 스크롤 리스트 아이템 업데이트
	void OnScrollUpdateListItem(int _index, UIComponent_RelatedWorldTour_MissionSlot _mail_slot)
	{
		// The slot is filled from MissionMgr's current view list at the row index, with no null
		// check.
		_mail_slot.Init(Singleton.Data.SingletonData<MissionMgr>.Instance.GetCurViewData(_index));
	}

	//5. 스크롤 리스트 아이템 삭제
	void OnScrollClearListItem(int _index, UIComponent_RelatedWorldTour_MissionSlot _mail_slot)
	{
		if(null != _mail_slot)
		{
			_mail_slot.Clear();
		}
	}

	void OnClickToggle(int _index, UnityEngine.UI.Toggle _toggle)
	{
		// The list is rebuilt only when IsSameToggle confirms that the clicked toggle matches the
		// index.
		if(toggleGroup.IsSameToggle(_index, _toggle))
		{
			TryViewDataList(_index);
		}
	}

	//currentCategory이 변경되서 리스트만 업데이트.
	public void TryCurViewDataList()
	{		
		// Rebuilds the list for MissionMgr's current category without changing it, and refreshes
		// the marks because states may have changed.
		Singleton.Data.SingletonData<MissionMgr>.Instance.SetCurViewList();
		SetNewMark();
		
		if(null != scrollContent)
		{
			scrollContent.TryListUpdate(Singleton.Data.SingletonData<MissionMgr>.Instance.curViewListCount, true);
		}
	}
	
	void TryViewDataList(int _index)
	{
		// The toggle index is mapped to a category before the view list is built. The scroll then
		// takes the resulting count.
		Singleton.Data.SingletonData<MissionMgr>.Instance.SetCurViewList(ConvertToggleIndexToCategory(_index));
		
		if(null != scrollContent)
		{
			scrollContent.TryListUpdate(Singleton.Data.SingletonData<MissionMgr>.Instance.curViewListCount, true);
		}
	}

	GDE_Mission_Category ConvertToggleIndexToCategory(int _index)
	{
		// Any index other than 0, 1 or 2 returns None.
		GDE_Mission_Category category = GDE_Mission_Category.GDE_MSCT_None;
		switch(_index)
		{
			case 0:
				category = GDE_Mission_Category.GDE_MSCT_WorldTour;
				break;
			case 1:
				category = GDE_Mission_Category.GDE_MSCT_Daily;
				break;
			case 2:
				category = GDE_Mission_Category.GDE_MSCT_Event;
				break;
		}
		return category;
	}
}

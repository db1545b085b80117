/*
 * Hosts the lobby's swipe pages. On init it collects each swipe window registered with
 * WindowOutGameManager, reparents it under the paging scroll view content, and registers a
 * two-state flow (idle, move) that Update drives to animate the bottom page indicator.
 * SetPagingScrollView moves the scroll view. SetCurrentPageUI records the new page, stores the
 * previous and new animation indexes and enters the move state. When the move clip ends, the flow
 * goes idle, loops the idle clip and deactivates pages other than the current one. Server data and
 * status refreshes are fanned out to every swipe window, and the asset marks and gold and cash
 * amounts are updated after that.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;

[AddComponentMenu("RenneRa/UIWindow/Main/Controller")]
public class UI_Window_Main_Controller : WindowOutGame 
{
	private enum StateID
	{
		NONE,
		PAGE_CONTROL_PAGE_IDLE,
		PAGE_CONTROL_PAGE_MOVE,
	}

	/// <summary>
	/// Animation indexes are list index + 1, so 3 matches list index 2, which
	/// ConvertIndexToSWWinType maps to world tour, the page InitWindow sets as current.
	/// </summary>
	private const int	START_ANI_PAGE_INDEX = 3;

	protected	List< WindowOutGame >		SwipeWindowList 	= new List< WindowOutGame >();

	public	RenneRa.Window.WindowID			CurrentPageWindowID { get; protected set; }
	public	PagingScrollViewController 		PSVController;

	protected	UILinker 					Linker;
	protected	Animation					BottomAnim;

	private	bool 							IsInitializeCellSize	= false;
	/// <summary>
	/// Set by DisableSwipe; while true, SetPagingScrollView and SetCurrentPageUI return without
	/// changing anything.
	/// </summary>
	private	bool 							IsPagingPrevention		= false;
	/// <summary>
	/// Set by ActivationSwipeWindow and cleared by InactivationSwipeWindow; while true,
	/// SetPagingScrollView does not reactivate neighbouring pages.
	/// </summary>
	private	bool 							IsPagingDrag			= false;

	private	int								BeforeAnimPageIndex		= START_ANI_PAGE_INDEX;
	private	int								CurrentAnimPageIndex	= START_ANI_PAGE_INDEX;
	/// <summary>
	/// Both formats take 1-based page numbers: moving from list index 2 to 3 plays
	/// "PageControl_Page3_to_Page4".
	/// </summary>
	private	const string					ANI_NAME_IDLE			= "PageControl_Page{0}_Idle";
	private	const string					ANI_NAME_MOVE			= "PageControl_Page{0}_to_Page{1}";

	private	FlowController_State< StateID >	FlowControl				= new FlowController_State< StateID >();

	private float _money_ani_delay = 0f;
	private float _money_ani_duration = 0f;

	public UI_Window_Main_Controller()
		: base( RenneRa.Window.WindowID.MAIN_WINDOW_CONTROLLER, false )
	{
	}

	protected override void InitWindow() { 
		BottomAnim		= transform.FindChild("PageControl_Bottom").GetComponent<Animation>();
		CurrentPageWindowID	= RenneRa.Window.WindowID.SWIPE_WINDOW_WORLDTOUR;
		
		Linker			= GetComponent< UILinker >();			
		// Linking happens before the flow and page setup, since later Helper_Linker lookups go
		// through this Linker.
		Linker.LinkAllComponent();
		
		MakeFlowControl();
		AttachComponent();

		base.InitWindow();
	}

	public override void ReceiveServerData()
	{
		// Runs once. Each grid cell takes the window's rect size, and the horizontal spacing pads
		// a page to 1024 units: a width of 960 gives a spacing of 64.
		if (!IsInitializeCellSize) 
		{
			RectTransform 	transform		= gameObject.GetComponent<RectTransform>();
			GridLayoutGroup GridLayoutGroup	= PSVController.CachedScrollRect.content.GetComponent<GridLayoutGroup>();
			GridLayoutGroup.cellSize		= new Vector2(transform.rect.width, transform.rect.height);
			GridLayoutGroup.spacing			= new Vector2( 1024f - transform.rect.width, 0 );

            IsInitializeCellSize = true;
		}

		for( int i=0; i< SwipeWindowList.Count; ++i )
		{
			SwipeWindowList[ i ].ReceiveServerData();
		}

		// Marks and amounts are refreshed after every page has received its data.
		SetAssetMark();
		SetAssetAmount();
	}

	public override void RefreshStatusValue()
	{
		for( int i=0; i<SwipeWindowList.Count; ++i )
		{
			SwipeWindowList[ i ].RefreshStatusValue();
		}
	}
	

	private void Update() 
	{
		FlowControl.UpdateState();
	}

	public void EnableSwipe()
	{
		PSVController.CachedScrollRect.horizontal = true;
		IsPagingPrevention = false;
	}

	public void DisableSwipe()
	{
		PSVController.CachedScrollRect.horizontal = false;
		IsPagingPrevention = true;
	}

	//
	// Main Asset Mark 설정
	//
	private void SetCharacterNewMark()
	{
		// One character badge covers two sources: it shows if either characters or dice have
		// something new.
		var is_character_new_notice = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsCharacterNewMark();
		bool is_dice_new_notice = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsDiceNewMark();
		Helper_Linker.SetActiveLinkedGO(Linker, "NewMark_Character", is_character_new_notice || is_dice_new_notice);
	}

	private void SetStarCardNewMark()
	{
		var newmarkCnt = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetStarCardNewMarkCount();
		// Writes the count and passes "New" to ToggleLinkedObject on the "Number" object;
		// SetStarCardUpgradeMark does the same with "Upgrade".
		Helper_Linker.SetText(Linker, "NewCount_Text", newmarkCnt.ToString());
		Helper_Linker.SetActiveLinkedGO(Linker, "Mark_StarCard", true);
		Helper_Linker.ToggleLinkedObject(Linker, "Number", "New");
	}
	private void SetStarCardUpgradeMark()
	{
		var newmarkCnt = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetStarCardUpgradeMarkCount();
		Helper_Linker.SetText(Linker, "UpgradeCount_Text", newmarkCnt.ToString());
		Helper_Linker.SetActiveLinkedGO(Linker, "Mark_StarCard", true);
		Helper_Linker.ToggleLinkedObject(Linker, "Number", "Upgrade");
	}

	private void ClearNewMark()
	{
		// Only the character page clears its badge when it becomes current; other pages keep their
		// marks.
		switch( CurrentPageWindowID ) 
		{
		case RenneRa.Window.WindowID.SWIPE_WINDOW_CHARACTER:
			if( Helper_Linker.ActiveInHierarchy( Linker, "NewMark_Character" ) == true )
				Helper_Linker.SetActiveLinkedGO(Linker, "NewMark_Character", false);
			break;
		}
	}

	public void SetMoneyAniTime(float delay, float duration)
	{
		// These values apply only to the next SetAssetAmount, which resets them to 0.
		_money_ani_delay = delay;
		_money_ani_duration = duration;
	}

	public void SetAssetAmount()
	{
		var goldValue = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold();
		var cashValue = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountCashSum();

		Helper_Linker.SetMoney_Notation_WithAni(Linker, "GoldAmount_Money", goldValue, _money_ani_delay, _money_ani_duration);
		Helper_Linker.SetMoney_Notation_WithAni(Linker, "CashAmount_Money", cashValue, _money_ani_delay, _money_ani_duration);

		_money_ani_delay = 0f;
		_money_ani_duration = 0f;
	}

	public void SetAssetMark()
	{
		// The new-card mark takes priority over the upgrade mark, so only one is shown; with
		// neither, the star card mark is hidden.
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsStarCardNewMark())
		{
			SetStarCardNewMark();
		}
		else if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsStarCardUpgradeMark())
		{
			SetStarCardUpgradeMark();
		}
		else
		{
			Helper_Linker.SetActiveLinkedGO(Linker, "Mark_StarCard", false);
		}
		
		SetCharacterNewMark();
	}

	public void SetDirectPagingScrollView( RenneRa.Window.WindowID windowID )
	{
		// A window ID that is not in SwipeWindowList gives -1, and the call does nothing.
		int indexOfPage = ConvertWindowIDToIndex( windowID );
		if( indexOfPage >= 0 )
		{
			SetPagingScrollView( indexOfPage );
			SetCurrentPageUI( indexOfPage );
		}
	}

	public void SetPagingScrollView( int index, bool isRefresh = true )
	{
		if( IsPagingPrevention == false )
		{
			if (null != PSVController)
			{
				// The cast passes the enum value, so list indexes 0 to 4 become -2 to 2. For
				// example, index 3 maps to store and passes 1.
				PSVController.SetPagingScrollView_Toggle((int)ConvertIndexToSWWinType(index));

				if( IsPagingDrag == false )
					ActivationSwipeWindow( index );
			}

			// The refresh runs even when PSVController is null, as long as paging is not
			// prevented.
			if( isRefresh == true )
			{
				RefreshStatusValue();
			}
		}
	}

	public void SetCurrentPageUI( int index )
	{
		// Returns early when paging is prevented, the index is out of range, or the page is
		// already current; the last case avoids replaying the move animation.
		if( IsPagingPrevention == true ||
			0 > index || index >= SwipeWindowList.Count ||
			CurrentPageWindowID == SwipeWindowList[ index ].WndID )
		{
			return;
		}
	
		CurrentPageWindowID		= SwipeWindowList[ index ].WndID;
		// Going from world tour (3) to list index 3 stores 3 as before and 4 as current, which
		// StateMove_OnEnter turns into the clip name.
		BeforeAnimPageIndex		= CurrentAnimPageIndex;
		CurrentAnimPageIndex	= index + 1;

		TryCurPageData( index );

		RefreshStatusValue();

		// New 표기 정리
		ClearNewMark();
	}

	public void ActivationSwipeWindow( int index, bool isPagingDrag = false )
	{
		IsPagingDrag = isPagingDrag;

		for(int i=0; i<SwipeWindowList.Count; ++i )
		{
			// Activates the target page and its two neighbours so they are ready to swipe into;
			// pages are deactivated only when the idle state runs InactivationSwipeWindow.
			if(index == i || index+1 == i || index-1 == i )
				SwipeWindowList[ i ].SwipeWindowActivation( true );
		}
	}

	public void InactivationSwipeWindow()
	{
		IsPagingDrag = false;

		for(int i=0; i<SwipeWindowList.Count; ++i )
		{
			// Every page except the current one is deactivated.
			if( SwipeWindowList[ i ].WndID != CurrentPageWindowID )
				SwipeWindowList[ i ].SwipeWindowActivation( false );
		}
	}

	public void TryCurPageData( int index )
	{
		// Shows the tutorial for the card deck, store or character page, then always enters the
		// move state, which starts the clip from BeforeAnimPageIndex to CurrentAnimPageIndex.
		SW_WindowType windowType = ConvertIndexToSWWinType( index );
		
		switch( windowType )
		{
		case SW_WindowType.SW_WINDOW_CARDDECK:			
			AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowTutorial( RenneRa.Window.WindowID.SWIPE_WINDOW_CARDDECK, -1 );
			break;
		case SW_WindowType.SW_WINDOW_STORE:				
			AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowTutorial( RenneRa.Window.WindowID.SWIPE_WINDOW_STORE, -1 );			
			break;
		case SW_WindowType.SW_WINDOW_CHARACTER:			
			AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowTutorial( RenneRa.Window.WindowID.SWIPE_WINDOW_CHARACTER, -1 );
			break;
		}
		FlowControl.ChangeState( StateID.PAGE_CONTROL_PAGE_MOVE );
	}

	public enum SW_WindowType 
	{
		/// <summary>
		/// Values are offsets from world tour at 0, matching list indexes 0 to 4 shifted by -2.
		/// </summary>
		SW_WINDOW_CHARACTER			= -2,
		SW_WINDOW_CARDDECK			= -1,
		SW_WINDOW_WORLDTOUR			= 0, 	
		SW_WINDOW_STORE				= 1,
		SW_WINDOW_COMMUNICATION		= 2,

	}

	private SW_WindowType ConvertIndexToSWWinType( int index )
	{
		switch( index )
		{
		case 0:	return SW_WindowType.SW_WINDOW_CHARACTER;
		case 1:	return SW_WindowType.SW_WINDOW_CARDDECK;
		case 2:	return SW_WindowType.SW_WINDOW_WORLDTOUR;
		case 3:	return SW_WindowType.SW_WINDOW_STORE;
		case 4:	return SW_WindowType.SW_WINDOW_COMMUNICATION;
		}
		// Any other index falls back to world tour.
		return SW_WindowType.SW_WINDOW_WORLDTOUR;
	}

	private int ConvertWindowIDToIndex( RenneRa.Window.WindowID windowID )
	{
		for( int i=0; i<SwipeWindowList.Count; ++i )
		{
			if( SwipeWindowList[ i ].WndID == windowID )
				return i;
		}

		return -1;
	}

    public void OnBtnClick_CashBuy()
    {
        // The store page is shown first, then the Dia subcategory is selected; OnBtnClick_GoldBuy
        // does the same with Gold.
        SetDirectPagingScrollView(RenneRa.Window.WindowID.SWIPE_WINDOW_STORE);
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetSelectSubCategory(GDE_ShopSubCategoryType.GDE_SCT_Dia);
    }

	public void OnBtnClick_GoldBuy()
	{
		SetDirectPagingScrollView(RenneRa.Window.WindowID.SWIPE_WINDOW_STORE);
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetSelectSubCategory(GDE_ShopSubCategoryType.GDE_SCT_Gold);
	}

	public void OnBtnClick_Option()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowOption();	
	}		
	
	//
	// Window & Component 
	//
	private void AttachComponent()
	{
        List<RenneRa.Window.WindowID> windowIDList = new List<RenneRa.Window.WindowID>();

        AbstractGlobalInstance<WindowOutGameManager>.Get().GetAllRegistedWindowID_Swipe(ref windowIDList);     // 스와이프 로비창 WindowID는 따로 저장
	
		// Registration order becomes page order; the list index is the page index used by every
		// method here.
		for(int i=0; i<windowIDList.Count; ++i ) 
		{ 
			WindowOutGame window = (WindowOutGame)AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(windowIDList[i]); 
			SetComponentParent(window); 
			SwipeWindowList.Add(window); 
		}
	}

	private void SetComponentParent(WindowOutGame windowLobby)
	{
		RectTransform transform = windowLobby.gameObject.GetComponent< RectTransform >();
		// SetParent keeps world position by default, which can change scale, so localScale is
		// reset to one.
		transform.SetParent(PSVController.CachedScrollRect.content);
		transform.localScale = Vector3.one;

		windowLobby.gameObject.SetActive(true);
	}

	private void MakeFlowControl()
	{ 
		// Idle has only an enter action; the move state also polls in update to detect when its
		// clip has finished.
		FlowControl.AddState( StateID.PAGE_CONTROL_PAGE_IDLE, StateIdle_OnEnter, null, null );
		FlowControl.AddState( StateID.PAGE_CONTROL_PAGE_MOVE, StateMove_OnEnter, StateMove_OnUpdate, null ); 
	}

	private void StateIdle_OnEnter() 
	{ 
		string aniName = string.Format( ANI_NAME_IDLE, CurrentAnimPageIndex );
		AnimationUtil.PlayAnimation( BottomAnim, aniName, WrapMode.Loop, 1.0f );

		InactivationSwipeWindow();
	}
	private void StateMove_OnEnter() 
	{ 
		string aniName = string.Format( ANI_NAME_MOVE, BeforeAnimPageIndex, CurrentAnimPageIndex );
		AnimationUtil.PlayAnimation( BottomAnim, aniName, WrapMode.Once, 1.0f ); 
	}

	private void StateMove_OnUpdate() 
	{ 
		string aniName = string.Format( ANI_NAME_MOVE, BeforeAnimPageIndex, CurrentAnimPageIndex );
		// Switches to idle once the move clip stops, which loops the idle clip and deactivates
		// off-screen pages.
		if( AnimationUtil.IsPlayingAnimation( BottomAnim, aniName ) == false ) 
		{ 
			FlowControl.ChangeState( StateID.PAGE_CONTROL_PAGE_IDLE ); 
		} 
	}
}

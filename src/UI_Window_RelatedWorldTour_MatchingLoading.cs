//=======================================================================================
//!	@brief		관련 월드투어 상대 찾는 중 창
//=======================================================================================
public class UI_Window_RelatedWorldTour_MatchingLoading : UI_Window_RelatedWorldTour
{
	public UnityEngine.UI.Text LookingForText;
	public UnityEngine.Transform AirPlaneContainer;

	/// <summary>
	/// Added to the angle once per frame without time scaling. At 5 and 60 frames per second, the
	/// plane turns 300 degrees per second.
	/// </summary>
	public float RotationalSpeed = 5.0f;

	/// <summary>
	/// The number of dots appended to the label before it resets to the base text.
	/// </summary>
	public const int MAXIMUM_POINT_COUNT = 3;

	protected float AnimLoopTime = 1.0f;
	protected float RotationalValue = 1.0f;

	protected int PointCount = 0;

	protected FlowController_Periodic FlowController;

	protected UI_SubWindow_MatchingLimit SubWindow_MatchingLimit;

	public UI_Window_RelatedWorldTour_MatchingLoading()
		:base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_MATCHING_LOADING, false)
	{
		// Nothing.
	}

	void Update()
	{
		//update anim loop flow.
		if(null != FlowController)
		{
			// The periodic controller is ticked from Update, so OnTime fires only while this
			// component is updating.
			FlowController.Update();
		}

		//비행기 애니.
		AirPlaneContainer.transform.localRotation =  UnityEngine.Quaternion.Euler(0f, 0f, (1.0f * -RotationalValue));
		RotationalValue += RotationalSpeed;
	}

	//----------------------------------------------------------------------
	// 오버라이드 함수
	//----------------------------------------------------------------------
	protected override void InitWindow()
	{
		// The base init runs first. Then the hidden limit subwindow is created, and a periodic
		// controller calls OnTime every AnimLoopTime seconds, which is 1 by default.
		base.InitWindow();

		//create subwindow.
		AttachComponent();

		//애니메이션 애니메이션 셋팅.
		FlowController = new FlowController_Periodic(AnimLoopTime,OnTime);
		FlowController.Start();	
	}
	
	public override void ShowWindow(bool isAnimation)
	{
		// Escape registration is paired with the removal in HideWindow, so Escape cancels only
		// while this window is shown.
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_TourCancle);
		base.ShowWindow(isAnimation);
	}

	public override void HideWindow(bool isAnimation)
	{
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_TourCancle);
		base.HideWindow(isAnimation);
	}

	void OnEscape_TourCancle()
	{
        // This matches OnBtnClick_TourCancel. A party member who is not the organizer does
        // nothing, the organizer sends a party-match cancel, and a solo player cancels through the
        // current processor if it is a NetProcessor_Match.
        if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isParty)
        {
            if (!AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isPartyOrganizer)
                return;

            //파티장에게만 파티 매칭 요청 취소권한 이 있음 
            common.net.msg.game.c2cm.req_cancel_party_match req_cancel = new common.net.msg.game.c2cm.req_cancel_party_match();
            Singleton.Component.SingletonComponent<Network.Game.CommunityHandler>.Instance.try_send( req_cancel );
        }
        else
        {
            NetProcessor_Match match = Singleton.Component.SingletonComponent<NetProcessorManager>.Instance.CurrentProcessor as NetProcessor_Match;

		    if( match != null)
		    {
			    match.RequestCancleMatch();
		    }
        }
	}

	// 주기마다 불려서 점을 늘려줌.
	void OnTime()
	{
		// The label changes only while the window is active in the hierarchy.
		if(false == gameObject.activeInHierarchy)
			return;

		// PointCount cycles through 0, 1, 2 and 3. Each tick below 3 appends one dot. At 3, the
		// text resets to the localized base and the count goes back to 0, which gives the base
		// text followed by one, two and three dots.
		if( MAXIMUM_POINT_COUNT == PointCount )
		{
			LookingForText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_MATCHING_FINDMATCH");
			PointCount = 0;
		}
		else
		{
			LookingForText.text = LookingForText.text + ".";
			PointCount++;
		}
	}

	// 서브 윈도우 (이용제한시간 알림) - 오픈
	public void OpenSubWindow_MatchingLimit()
	{
		// SubWindow_MatchingLimit is created in AttachComponent during InitWindow, so these calls
		// assume InitWindow has already run.
		SubWindow_MatchingLimit.OpenSubWindow();
	}
	// 서브 윈도우 (이용제한시간 알림) - 닫기		
	public void CloseSubWindow_MatchingLimit()
	{
		SubWindow_MatchingLimit.CloseSubWindow();
	}

	// 취소 버튼 콜백 
	public void OnBtnClick_TourCancel()
	{		

		if(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isParty)
		{
			if( !AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isPartyOrganizer )
				return;

			//파티장에게만 파티 매칭 요청 취소권한 이 있음 
			common.net.msg.game.c2cm.req_cancel_party_match req_cancel = new common.net.msg.game.c2cm.req_cancel_party_match();
			Singleton.Component.SingletonComponent<Network.Game.CommunityHandler>.Instance.try_send( req_cancel );
		}
		else
		{
			NetProcessor_Match match = Singleton.Component.SingletonComponent<NetProcessorManager>.Instance.CurrentProcessor as NetProcessor_Match;

		    if( match != null)
		    {
			    match.RequestCancleMatch();
		    }       
		}
                
	}

	// 서브 윈도우 창 컴포넌트 붙임 .
	void AttachComponent()
	{
		// 서브윈도우 생성 
		SubWindow_MatchingLimit = UI_SubWindow_MatchingLimit.CreateSubWindow( transform );	
		// The subwindow is closed right after creation, so it stays hidden until
		// OpenSubWindow_MatchingLimit is called.
		SubWindow_MatchingLimit.CloseSubWindow();
	}
}

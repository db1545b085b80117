/*
 * Fills a two-player party matching window from the viewpoint of either the party organizer or the
 * friend who joined. SetWindowData stores the role and loads every game info from GameDB. SetData
 * then places the local account and LobbyStatus.partyFriendData into the organizer and member
 * fields, swapping them by role. SetupComponent and SetUserGradeSlotList read those fields to fill
 * the linked texts and sprites and up to five game slots. InitWindow must run first, because it
 * links the UILinker and creates the slots that these steps write to.
 */
using common.def;
public class UI_Window_RelatedWorldTour_FriendPartyMatchingList : UI_Window_RelatedWorldTour {

	public UnityEngine.Transform UserGradeContainer;

	protected UILinker Linker;

	/// <summary>
	/// Refilled through GetAllGameInfos by ref on every SetWindowData call. SetUserGradeSlotList
	/// filters it afterwards.
	/// </summary>
	protected System.Collections.Generic.List< GDS_ClientDefine.GDS_GameInfo > AllGameInfoList = new System.Collections.Generic.List<GDS_ClientDefine.GDS_GameInfo>();

	/// <summary>
	/// Fixed at five entries, each created in AttachComponent. Team-play games beyond the fifth get
	/// no slot.
	/// </summary>
	protected UIComponent_RelatedWorldTour_UserGradeSlot[] UserGradeSlotList = new UIComponent_RelatedWorldTour_UserGradeSlot[5];

	/// <summary>
	/// Decides which side of SetData the local account is copied into. The value is also passed to
	/// every filled slot.
	/// </summary>
	bool         IsPartyOrganizer = false;

	// 파티장 데이터 
	long         PartyOrganizerPoly = 0;
	string       PartyOrganizerNickName;
	int          PartyOrganizerUseCharacterID = 0;
	GDE_UserGrade PartyOrganizerUserGrade;
	// 파티원 데이터 
	long          PartyMemberPoly = 0;
	string        PartyMemberNickName;
	int           PartyMemberUseCharacterID = 0;
	GDE_UserGrade PartyMemberUserGrade;
	
	
	public UI_Window_RelatedWorldTour_FriendPartyMatchingList()
		:base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_FRIEND_PARTY_MATCHING_LIST,true)
	{
		// Nothing.
	}

	// 윈도우 초기화시
	protected override void InitWindow()
	{
		// Linking and slot creation happen here, before any data is set. If SetWindowData ran
		// before InitWindow, it would find a null Linker and null slot entries.
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();

		AttachComponent();

		base.InitWindow();
	}

	public  void SetWindowData(bool isPartyOrganizer)
	{
		// SetData has to run before SetupComponent and SetUserGradeSlotList, because both of those
		// read only the fields that SetData writes.
		IsPartyOrganizer = isPartyOrganizer;

		common.util.singleton < common.GameDB >.instance.GetAllGameInfos( ref AllGameInfoList );

		SetData();
		SetupComponent();
		SetUserGradeSlotList();
	}

	/// <summary>
	/// The two branches mirror each other. As organizer, the local account fills the organizer
	/// fields and partyFriendData fills the member fields. Otherwise the assignments are swapped.
	/// </summary>
	void SetData()
	{
		// 데이터 셋 
		if( IsPartyOrganizer == true )
		{
			PartyOrganizerPoly              = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountPoly();
			PartyOrganizerNickName          = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountNickName();
			PartyOrganizerUserGrade         = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountUserGrade();
			PartyOrganizerUseCharacterID    = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountCharacterID();

			PartyMemberPoly              = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.partyFriendData.POLY;
			PartyMemberNickName          = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.partyFriendData.NICKNAME;
			PartyMemberUserGrade         = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.partyFriendData.USER_GRADE_ID;
			PartyMemberUseCharacterID    = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.partyFriendData.USE_CHARACTER_ID;
		}
		else
		{
			PartyOrganizerPoly              = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.partyFriendData.POLY;
			PartyOrganizerNickName          = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.partyFriendData.NICKNAME;
			PartyOrganizerUserGrade         = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.partyFriendData.USER_GRADE_ID;
			PartyOrganizerUseCharacterID    = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.partyFriendData.USE_CHARACTER_ID;

			PartyMemberPoly              = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountPoly();
			PartyMemberNickName          = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountNickName();
			PartyMemberUserGrade         = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountUserGrade();
			PartyMemberUseCharacterID    = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountCharacterID();
		}
	}

	void SetupComponent()
	{		
		// Set Own POLY
		long lOwnedPoly = PartyOrganizerPoly > PartyMemberPoly ? PartyMemberPoly : PartyOrganizerPoly;
		Helper_Linker.SetMoney(Linker, "OwnedPoly_Money", lOwnedPoly);

		// Organizer Data 셋팅 
		string strorganizerUserGradeText	= UIUtility.GetAccount_Grade(PartyOrganizerUserGrade);
		UnityEngine.Sprite userGradeIcon	= UIUtility.LoadSprite_UserGrade(PartyOrganizerUserGrade);
		// Loaded from the same grade as userGradeIcon, so PartyOrganizerCharacter_Icon receives
		// the grade sprite.
		UnityEngine.Sprite gradeBgIcon		= UIUtility.LoadSprite_UserGrade(PartyOrganizerUserGrade);

		Helper_Linker.SetText(Linker,"UserGrade_Text", strorganizerUserGradeText);
		Helper_Linker.SetSprite(Linker, "UserGrade_Icon",userGradeIcon);
		Helper_Linker.SetText(Linker, "PartyOrganizerName_Text", PartyOrganizerNickName);
		Helper_Linker.SetText(Linker, "PartyOrganizerGrade_Text", strorganizerUserGradeText);
		// 직업 아이콘 
		Helper_Linker.SetSprite(Linker, "PartyOrganizerGrade_Icon",userGradeIcon); // 임시로..
		Helper_Linker.SetSprite(Linker, "PartyOrganizerCharacter_Icon",gradeBgIcon);

		// PartyMember Data 셋팅 
		string strPartyMemberGradeText	= UIUtility.GetAccount_Grade(PartyMemberUserGrade);
		UnityEngine.Sprite memberGradeIcon		= UIUtility.LoadSprite_UserGrade(PartyMemberUserGrade);
		// Uses the same call as memberGradeIcon, so PartyMemberCharacter_Icon also gets the
		// member's grade sprite.
		UnityEngine.Sprite memberBgIcon			= UIUtility.LoadSprite_UserGrade(PartyMemberUserGrade);

		// 스트링 
		Helper_Linker.SetText(Linker, "PartyMemberName_Text",PartyMemberNickName);
		Helper_Linker.SetText(Linker, "PartyMemberGrade_Text", strPartyMemberGradeText);
		// 계급 아이콘 
		Helper_Linker.SetSprite(Linker, "PartyMemberGrade_Icon",memberGradeIcon);
		// 직업 아이콘 
		Helper_Linker.SetSprite(Linker, "PartyMemberCharacter_Icon",memberBgIcon);
	}

	/// <summary>
	/// Fills slots in order with games whose Grade is not None and that are team play. Once count
	/// reaches the array length, the remaining entries are skipped but the loop keeps running. This
	/// method never deactivates slots, so unfilled slots keep their current active state.
	/// </summary>
	void SetUserGradeSlotList()
	{
		// 맞춤으로 돌린다 .
		int count = 0;

		for( int i = 0 ; i < AllGameInfoList.Count; i++ )
		{
			if( AllGameInfoList[i].Grade == GDE_UserGrade.GDE_UG_None )
				continue;

			if( AllGameInfoList[i].Is_TeamPlay == false )
				continue;

			if( UserGradeSlotList.Length <= count )
				continue;

			// This is the same minimum of the two balances shown at the top of the window. Each
			// slot gets it together with IsPartyOrganizer.
			long partyPoly = PartyOrganizerPoly > PartyMemberPoly ? PartyMemberPoly : PartyOrganizerPoly;

			UserGradeSlotList[count].SetWindowDate( AllGameInfoList[i] , partyPoly, IsPartyOrganizer );
			UserGradeSlotList[count].gameObject.SetActive( true );

			++count;
		}	
	}
	public void OnEventHandler_SlotClick( int GameInfoID  )
	{
		// Receives the GameInfoID that a slot passes through its CallbackInt and enters the game
		// using the PartyMatch processor.
		AbstractGlobalInstance< LobbyManager >.Get().GoToInGame( GameInfoID , NetProcessorManager.NetProcessorType.PartyMatch ); 		
	}
	// 취소 버튼 콜백 
	public void OnBtnClick_Close()
	{
		// 파티에 있을 경우 파티 나가기 
		if( AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.isParty )
		{
            // Inside a party, closing only requests the party destroy and does not hide the window
            // here. Outside a party, the window is hidden directly.
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryFriend_PartyDestroy(); 
        }
        else
        {							
		    HideWindow(true);
        }
	}
	
	// 컴포넌트 붙이는 함수 .
	void AttachComponent()
	{
		// Each slot is parented under UserGradeContainer and wired to OnEventHandler_SlotClick.
		int slotListCount = UserGradeSlotList.Length;
		for( int i = 0 ; i < slotListCount; i++ )
		{
			// 컴포넌트 일단.. 생성 
			UserGradeSlotList[i] = UIComponent_RelatedWorldTour_UserGradeSlot.CreateComponent( UserGradeContainer );
			UserGradeSlotList[i].SetButtonHandler( new CallbackInt( OnEventHandler_SlotClick ) ); // 콜백 지정 .
		}
	}
}

/*
 * Lists the games the local account can enter for a chosen player count and team-play flag.
 * SetWindowData stores the criteria, reloads every game info and the account grade, then calls
 * SetupComponent. SetupComponent shows the grade and balance and rebuilds the five slots. A slot
 * click enters the game with the Match processor. InitWindow must run first so the Linker and
 * slots exist.
 */
using common.def;
public class UI_Window_RelatedWorldTour_MatchingList : UI_Window_RelatedWorldTour {

	public UnityEngine.Transform UserGradeContainer;

	protected UILinker Linker;

	protected bool IsTeamPlay = false;

	protected int PlayerCount = 0;

	protected GDE_UserGrade UserGrade;

	protected System.Collections.Generic.List< GDS_ClientDefine.GDS_GameInfo > AllGameInfoList = new System.Collections.Generic.List<GDS_ClientDefine.GDS_GameInfo>();

	/// <summary>
	/// Five slots are created in AttachComponent, so at most five matching games are shown.
	/// </summary>
	protected UIComponent_RelatedWorldTour_UserGradeSlot[] UserGradeSlotList = new UIComponent_RelatedWorldTour_UserGradeSlot[5];

	public UI_Window_RelatedWorldTour_MatchingList()
		:base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_MATCHING_LIST,true)
	{
		// Nothing.
	}

	// 윈도우 초기화시
	protected override void InitWindow()
	{
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();

		AttachComponent();

		base.InitWindow();
	}

	public  void SetWindowData(bool isTeamPlay ,int playerCount)
	{
		IsTeamPlay = isTeamPlay;
		// These two values are the filter for SetUserGradeSlotList. They must be set before
		// SetupComponent runs.
		PlayerCount = playerCount;

		common.util.singleton < common.GameDB >.instance.GetAllGameInfos( ref AllGameInfoList );
		UserGrade   = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountUserGrade(); 

		SetupComponent();
	}

	void SetupComponent()
	{
		// Set User Grade
		UnityEngine.Sprite gradeIcon = UIUtility.LoadSprite_UserGrade( UserGrade );
		Helper_Linker.SetSprite(Linker, "UserGrade_Icon",gradeIcon);
		Helper_Linker.SetText(Linker, "UserGrade_Text", UIUtility.GetAccount_Grade(UserGrade));

		// Set Own Poly
		long iPoly = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountPoly();
		Helper_Linker.SetMoney(Linker, "OwnPoly_Money", iPoly);

		SetUserGradeSlotList();
	}

	/// <summary>
	/// Slots not filled on this call are hidden.
	/// </summary>
	void SetUserGradeSlotList()
	{
		// 맞춤으로 돌린다 .
		int count = 0;

		// Every slot is deactivated first so that games from earlier criteria do not stay visible.
		for( int i = 0 ; i < UserGradeSlotList.Length; i++ )
			UserGradeSlotList[i].gameObject.SetActive( false );

		// A game is kept only if its Grade is not None, its PlayerCount and Is_TeamPlay equal the
		// stored criteria, and its Mode is not Challenge. For example, playerCount 4 with team
		// play true keeps only four-player team games.
		for( int i = 0 ; i < AllGameInfoList.Count; i++ )
		{
			if( AllGameInfoList[i].Grade == GDE_UserGrade.GDE_UG_None )
			   continue;

			if( AllGameInfoList[i].PlayerCount != PlayerCount )
			   continue;

			if( AllGameInfoList[i].Is_TeamPlay != IsTeamPlay )
			   continue;

			if( UserGradeSlotList.Length <= count )
				continue;

			if( AllGameInfoList[i].Mode == GDE_GameMode.GDE_GM_Challenge )
				continue;

			// The account balance is read again for each matching game. Each slot gets it with
			// true as the third argument.
			long iOwnPoly = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountPoly();

			UserGradeSlotList[count].SetWindowDate( AllGameInfoList[i] , iOwnPoly, true );
			UserGradeSlotList[count].gameObject.SetActive( true );

			++count;
		}	
	}

	// 슬롯 클릭 시.
	public void OnCallback_SlotClick( int GameInfoID  )
	{
		AbstractGlobalInstance< LobbyManager >.Get().GoToInGame( GameInfoID , NetProcessorManager.NetProcessorType.Match ); 
	}
	// 취소 버튼 콜백 
	public void OnBtnClick_Close()
	{
		// 파티에 있을 경우 파티 나가기 
		if( AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.isParty )
		{
			AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.TryFriend_PartyDestroy(); 
        }
		else
		{
			HideWindow(true);
		}
	}
	
	// 컴포넌트 붙이는 함수 .
	void AttachComponent()
	{
		int slotListCount = UserGradeSlotList.Length;
		for( int i = 0 ; i < slotListCount; i++ )
		{
			// 컴포넌트 일단.. 생성 
			UserGradeSlotList[i] = UIComponent_RelatedWorldTour_UserGradeSlot.CreateComponent( UserGradeContainer );
			UserGradeSlotList[i].SetButtonHandler( new CallbackInt( OnCallback_SlotClick ) ); // 콜백 지정 .
		}
	}
}

//=======================================================================================
//!	@brief		매칭 방식 창
//=======================================================================================
public class UI_Window_RelatedWorldTour_MatchingScheme : UI_Window_RelatedWorldTour
{
	/// <summary>
	/// These player counts are passed with a team-play flag to RelatedWorldTour_ShowMatchingList.
	/// </summary>
	private const int ONE_TO_ONE_MATCH_PLAYER_COUNT		= 2;
	private const int FREE_FOR_ALL_MATCH_PLAYER_COUNT	= 3;
	private const int TWO_TO_TWO_TEAM_MATCH_PLAYER_COUNT	= 4;

	protected UILinker Linker;

	protected GDE_UserGrade UserGrade;

	public UI_Window_RelatedWorldTour_MatchingScheme()
		:base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_MATCHING_SCHEME,true)
	{
		// Nothing.
	}

	// 윈도우 초기화시
	protected override void InitWindow()
	{
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();

		base.InitWindow();
	}

	public  void SetUIData()
	{
		// The grade is read again on every call, so the display matches the account at the time of
		// the call.
		UserGrade   = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetAccountUserGrade(); 

		SetUpComponent();
	}

	void SetUpComponent()
	{
		// 계급 
		Helper_Linker.SetSprite(Linker, "UserGradeTitle_Image", UIUtility.LoadSprite_UserGrade(UserGrade));
		Helper_Linker.SetText(Linker, "UserGrade_Text", UIUtility.GetAccount_Grade(UserGrade));

		// The balance is read directly here rather than stored in a field.
		long iOwnPoly = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountPoly();

		// 주머니 폴리 
		Helper_Linker.SetMoney(Linker, "PolyMoney_Text", iOwnPoly);
	}

	// - 1대1대전 상대찾기 콜백
	public void OnBtnClick_OneToOne()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowMatchingList( false , ONE_TO_ONE_MATCH_PLAYER_COUNT );
	}
	// - 수호무투 상대찾기 콜백
	public void OnBtnClick_FreeForAll()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowMatchingList( false , FREE_FOR_ALL_MATCH_PLAYER_COUNT );
	}
	// - 2:2 팀전 상대찾기 콜백
	public void OnBtnClick_Team()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowMatchingList( true ,  TWO_TO_TWO_TEAM_MATCH_PLAYER_COUNT );
	}
	// - 친구 2:2 팀전 상대찾기 콜백
	public void OnBtnClick_FriendTeam()
	{
		// Friend team play does not open the matching list. It only calls TryFriend_Online.
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryFriend_Online();
	}
}

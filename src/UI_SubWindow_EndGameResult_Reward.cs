/*
 * Shows the end-of-game reward panel for the local player: the win or lose title, name, level,
 * flag and character art, experience gauges, money gained, one extra reward and the challenge-mode
 * win and lose bars. Awake links the nested UIDataSetter helpers to child objects by path and
 * builds a two-step animation flow. SetWindowData must run before the window plays, because it
 * sets IsWin, which the start sound and SayWinLose read. Update advances the flow each frame, and
 * the first OpenSubWindow starts it. Button handlers come from the owner through
 * SetWindowButtonHandler, and each one runs at most once.
 */
using UnityEngine;
using System.Collections.Generic;

using common;
using common.util;
using common.dto.game;
using common.logic.game;
using static common.protocol.g2c;

using UnityEngine.UI;
using Singleton;
using common.def;

public class UI_SubWindow_EndGameResult_Reward : SubWindowBase
{
	/// <summary>
	/// Inspector-assigned tooltip for the extra reward; when it is null, SetRewardTooltipData does
	/// nothing.
	/// </summary>
	public UIComponent_TooltipData_Desc	rewardTooltipData;
	/// <summary>
	/// Fetched from rewardTooltipData the first time SetRewardTooltipData runs and reused after
	/// that.
	/// </summary>
	UIComponent_TooltipTarget			_tooltipTarget;

	#region Objects
	Transform		ExtraReward_Root;
	Transform		ExtraNoneReward_Alram;
	Transform		MaxLevel;
	Transform		AddExpText;
	Transform		NormalExpText;
	Transform		ExpBooster;
	Transform		GoldBooster;
	Animation		_Anim;

	/// <summary>
	/// Stays false until SetWindowData runs, so the start sound and SayWinLose pick the losing
	/// variants if they run first.
	/// </summary>
	bool			IsWin;

	[SerializeField] Transform		ChallengeAlram_Text;
	[SerializeField] Transform		ChallengeMode_WinLoseBar;
	[SerializeField] UIComponent_ProgressBar	ChallengeWinCountBar;
	[SerializeField] UIComponent_ProgressBar	ChallengeLoseCountBar;

	#endregion Objects


	#region Datas

		/// <summary>
		/// Kept so that SetRewardTooltipData can read the same message SetWindowData was given.
		/// </summary>
		private common.protocol.g2c.ntf_game_reward		reward_info;
	
	#endregion Datas


	#region DataSetter_UI

		/// <summary>
		/// Switches between the two title children of the window root; linking hides both, so
		/// neither title shows until SetData is called.
		/// </summary>
		protected class UIDataSetter_WinLose : UIDataSetter
		{
			GameObject			goWin;
			GameObject			goLose;

			public UIDataSetter_WinLose() { }

			public override void LinkToGameObject(GameObject goTarget) {
				goWin	= goTarget.transform.FindChild("Title_State_Win").gameObject;
				goLose	= goTarget.transform.FindChild("Title_State_Lose").gameObject;
				goWin.SetActive(false);
				goLose.SetActive(false);
			}

			public void SetData(bool IsWin) {
				goWin.SetActive(IsWin);
				goLose.SetActive(!IsWin);
			}
		}
		UIDataSetter_WinLose			Setter_WinLose = new UIDataSetter_WinLose();
	
	
		protected class UIDataSetter_PlayerInfo : UIDataSetter
		{
			public UIDataSetter_PlayerInfo() { }

			/// <summary>
			/// Returns without touching the slot if the user info, its character or its country is
			/// missing, and the club point is skipped too. The level shown counts the base reward
			/// experience but not the bonus: account_exp 900 plus reward_character_exp 150 gives
			/// the level for 1050.
			/// </summary>
			public void SetData(user_info userInfo, common.protocol.g2c.ntf_game_reward rewardInfo ,bool _is_win) {
				if (userInfo == null)
					return ;
				var Char = singleton<GameDB>.instance.FindCharacter(userInfo.character_id);
				if (Char == null)
					return ;
				var nation = singleton<GameDB>.instance.FindCountry(userInfo.mcc_code );
				if (nation == null)
					return ;

				string Lv		= string.Format("Lv.{0}", singleton<GameDB>.instance.CalculateAccountLv(userInfo.account_exp + rewardInfo.reward_character_exp));
				var bg			= Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_INGAME		,GetTeamColorSpriteName(userInfo.team_color));
				var NationImage	= Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_FLAGS		, nation.FlagImage);
				var CharImage	= Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_CHARACTER	, Char.FullbodyImgName);

				Helper_Linker.SetText(CompLinker, "Name_Text", userInfo.name);
				Helper_Linker.SetText(CompLinker, "Lv_Text", Lv);
				Helper_Linker.SetSprite(CompLinker, "BG", bg);
				Helper_Linker.SetSprite(CompLinker, "Flag", NationImage);
				Helper_Linker.SetSprite(CompLinker, "Token_Chr", CharImage);

				SetClubPoint(_is_win, rewardInfo.trophy);
			}

			void SetClubPoint(bool _is_win, int _trophy)
			{
				var trophy_text = Helper_Linker.GetText(CompLinker, "ClubPoint_Text");
				if( null != trophy_text ) {
					// Club points appear only in club mode after a win; otherwise the text's
					// parent is hidden.
					bool is_view = Singleton.Data.SingletonData<SceneSharedData>.Instance.IsClub && _is_win;
					Helper_UI.SetActive(trophy_text.transform.parent, is_view);
					if( is_view ) {
						// Positive values get a plus sign: 12 becomes "+12", while 0 stays "0" and
						// -5 stays "-5".
						var trophy_text_value = 0 < _trophy ? string.Format("+{0}", _trophy) : _trophy.ToString();
						Helper_Linker.SetText(CompLinker, "ClubPoint_Text", trophy_text_value);
					}
				}
			}

			string GetTeamColorSpriteName(GDE_TeamColor TC)
			{
				// The enum value minus one is the tag index, so team color value 1 reads the tag
				// at index 0.
				string tc_tag = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TC - 1);
				return "Ingame_Bg_PlayerList02" + tc_tag;		
			}

			/// <summary>
			/// Passed as the level-up callback to both experience gauges, so the level text moves
			/// up while the gauge animates past each threshold.
			/// </summary>
			public void OnLevelChanged(int Lv) {
				Helper_Linker.SetText(CompLinker, "Lv_Text", string.Format("Lv.{0}", Lv));
			}
		}
		UIDataSetter_PlayerInfo			Setter_PlayerInfo = new UIDataSetter_PlayerInfo();
	
	
		/// <summary>
		/// One instance drives each of the two gauge layers; the gauge component comes from the
		/// linked object itself.
		/// </summary>
		protected class UIDataSetter_PlayerExp : UIDataSetter
		{
			UIComponent_ExpGauge	ExpGauge;

			public UIDataSetter_PlayerExp() { }
			public override void LinkToGameObject(GameObject goTarget) {
				ExpGauge = goTarget.GetComponent<UIComponent_ExpGauge>();
			}

			/// <summary>
			/// With a positive gain, the gauge animates from cur_exp to cur_exp + add_exp after
			/// anidelay seconds, using the account experience table. Otherwise it is set straight
			/// to cur_exp and the callback is never called.
			/// </summary>
			public void SetData(int cur_exp, int add_exp, float anidelay, int characterid, CallbackInt OnLevelUp) {
				List<int> listLevelTable	= new List<int>();
				GDS_ClientDefine.GDS_Character	Char = singleton<GameDB>.instance.FindCharacter(characterid);

				singleton<GameDB>.instance.GetAccountExpTable(ref listLevelTable);

				if (add_exp > 0)
					ExpGauge.SetExpWithAni(cur_exp, (cur_exp + add_exp), listLevelTable, OnLevelUp, anidelay);
				else
					ExpGauge.SetExp(cur_exp, listLevelTable);
			}
		}
		/// <summary>
		/// The normal gauge gets only the base reward, and the add gauge gets base plus bonus, so
		/// the add layer runs ahead of the normal one.
		/// </summary>
		UIDataSetter_PlayerExp			Setter_NormalExp	= new UIDataSetter_PlayerExp();
		UIDataSetter_PlayerExp			Setter_AddExp		= new UIDataSetter_PlayerExp();
	
	
		protected class UIDataSetter_ExtraReward : UIDataSetter
		{
			Transform		Holder;

			public UIDataSetter_ExtraReward() { }

			public override void LinkToGameObject(GameObject goTarget) {
				Holder = goTarget.transform.FindChild("Holder");
			}

			/// <summary>
			/// Only one reward is shown, in the order diamonds, star card, item, gold; if none is
			/// positive, nothing is created. Each call adds a new component under Holder.
			/// </summary>
			public void SetData(int dia, int starcardID, int starcardStack, int itemID, GDE_ItemGrade itemGrade, int itemCount, long gold, long goldAdd, CallbackEmpty TouchHandler) {
				if (dia > 0) {
					var Comp = UIComponent_GameStep_ExtraReward_Dia.CreateComponent(Holder);
					Comp.SetupInfo(dia, TouchHandler);
				}
				else if (starcardID > 0) {
					var Comp = UIComponent_GameStep_ExtraReward_StarCard.CreateComponent(Holder);
					Comp.SetData(starcardID, starcardStack);
				}
				else if (itemID > 0) {
					var Comp = UIComponent_GameStep_ExtraReward_Item.CreateComponent(Holder);
					Comp.SetupInfo(itemID, itemGrade, itemCount, TouchHandler);
				}
				else if (gold > 0) {
					var Comp = UIComponent_GameStep_ExtraReward_Gold.CreateComponent(Holder);
					Comp.SetupInfo(gold, goldAdd, TouchHandler);
				}
			}
		}
		UIDataSetter_ExtraReward		Setter_ExtraReward = new UIDataSetter_ExtraReward();
	
	
		protected class UIDataSetter_Poly : UIDataSetter
		{
			public UIDataSetter_Poly() { }
			/// <summary>
			/// Zero and positive amounts show with no sign; a negative amount shows its magnitude
			/// behind the subtraction symbol, so -300 appears as the symbol plus 300.
			/// </summary>
			public void SetData(long GainPoly)
			{
				if (GainPoly >= 0)
				{
					Helper_Linker.GetMoneyText(CompLinker, "Gain_Money_Text").CurrentMoneyFrontSpecialSymbols = UIComponent_MoneyText.MoneyFrontSpecialSymbols.NONE;
					Helper_Linker.SetMoney(CompLinker, "Gain_Money_Text", GainPoly);
				}
				else
				{
					Helper_Linker.GetMoneyText(CompLinker, "Gain_Money_Text").CurrentMoneyFrontSpecialSymbols = UIComponent_MoneyText.MoneyFrontSpecialSymbols.SUBTRACTION;
					Helper_Linker.SetMoney(CompLinker, "Gain_Money_Text", -GainPoly);
				}
			}
		}
		UIDataSetter_Poly				Setter_Poly = new UIDataSetter_Poly();
	
	#endregion DataSetter_UI


	/// <summary>
	/// Each handler is cleared after it runs, so a second click or an escape press does nothing.
	/// </summary>
	protected CallbackEmpty		OnClickHandler_Confirm;
	protected CallbackEmpty		OnClickHandler_ShowResult;
	protected CallbackEmpty		OnClickHandler_ShowRewardMoney;

	/// <summary>
	/// Links the setters and caches children by fixed paths. _Anim must be assigned before
	/// MakeFlowControl, because the wait step keeps a reference to it.
	/// </summary>
	void Awake() {
		Setter_WinLose.LinkToGameObject(this.gameObject);
		Setter_PlayerInfo.LinkToGameObject(this.transform.FindChild("PlayerList_Slot01").gameObject);
		Setter_NormalExp.LinkToGameObject(this.transform.FindChild("PlayerList_Slot01/@BG/Exp_ProgressBar/NormalGage").gameObject);
		Setter_AddExp.LinkToGameObject(this.transform.FindChild("PlayerList_Slot01/@BG/Exp_ProgressBar/AddGage").gameObject);
		Setter_ExtraReward.LinkToGameObject(this.transform.FindChild("Reward_Item").gameObject);
		Setter_Poly.LinkToGameObject(this.transform.FindChild("Gain_Money").gameObject);

		ExtraReward_Root		= this.transform.FindChild("Reward_Item");
		ExtraNoneReward_Alram	= ExtraReward_Root.FindChild("None_Reaward_Alram");
		MaxLevel				= this.transform.FindChild("PlayerList_Slot01/@BG/Exp_ProgressBar/MaxStatBox");
		AddExpText				= this.transform.FindChild("PlayerList_Slot01/@BG/Exp_ProgressBar/AddExp_Text");
		NormalExpText			= this.transform.FindChild("PlayerList_Slot01/@BG/Exp_ProgressBar/NormalExp_Text");
		ExpBooster				= this.transform.FindChild("PlayerList_Slot01/@BG/Exp_Buff");
		GoldBooster				= this.transform.FindChild("Reward_Item/Gold_Buff");

		_Anim = this.GetComponent<Animation>();
		MakeFlowControl();
	}

	/// <summary>
	/// Makes the animation flow play only on the first open, so reopening the window does not
	/// replay the start animation.
	/// </summary>
	bool				IsFirstOpen = true;

	FlowController_InternalStep		FlowControl = new FlowController_InternalStep();

	void Update() {
		FlowControl.UpdateStep();
	}

	/// <summary>
	/// The escape key is registered on every open and routed to the same one-shot confirm handler.
	/// </summary>
	public override void OpenSubWindow() {
		base.OpenSubWindow();

		if (IsFirstOpen) {
			FlowControl.PlaySteps();
			IsFirstOpen = false;
		}

		base.AddEscapeWindow(OnBtnClick_Confirm);
	}

	/// <summary>
	/// The local player's user info must exist, because it is used without a null check. In team
	/// games winner_list needs at least two entries, since both of the first two are compared.
	/// </summary>
	public void SetWindowData(List<long> winner_list, common.protocol.g2c.ntf_game_reward reward_info) {
		this.reward_info = reward_info;

		var user_info = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(AbstractGlobalInstance<GamePlayerManager>.Get().MyAccountID);

		bool isWinner = false;
		if (AbstractGlobalInstance<GameManager>.Get().GameStatus.IsTeamGame)
		{
			if (winner_list[0] == user_info.account_uid || winner_list[1] == user_info.account_uid)
			{
				isWinner = true;
			}
		}
		else
		{
			if (winner_list[0] == user_info.account_uid)
			{
				isWinner = true;
			}
		}

		IsWin = isWinner;
		Setter_WinLose.SetData(isWinner);
		Setter_PlayerInfo.SetData(user_info, reward_info ,isWinner);
		// Both gauges wait 3 seconds before animating and share the same level-up callback.
		Setter_NormalExp.SetData(user_info.account_exp, reward_info.reward_character_exp, 3f, user_info.character_id, Setter_PlayerInfo.OnLevelChanged);
		Setter_AddExp.SetData(user_info.account_exp, reward_info.reward_character_exp + reward_info.reward_character_add_exp, 3f, user_info.character_id, Setter_PlayerInfo.OnLevelChanged);
		Setter_Poly.SetData(reward_info.reward_poly);

		// 경험치게이지 최대레벨 표현
		int curLv = singleton<GameDB>.instance.CalculateAccountLv(user_info.account_exp);
		int maxLv = singleton<GameDB>.instance.GetAccountMaxLevel();
		// At max level both experience texts are hidden and the max box is shown. The booster icon
		// still follows exp_buff_percent.
		if (curLv >= maxLv)
		{
			Helper_UI.SetActive(ExpBooster, (user_info.exp_buff_percent > 0));	// 최대 레벨에서도 보유 부스터아이템에 대해서는 표현해주자!!
			Helper_UI.SetActive(MaxLevel, true);
			Helper_UI.SetActive(AddExpText, false);
			Helper_UI.SetActive(NormalExpText, false);
		}
		else
		{
			Helper_UI.SetActive(MaxLevel, false);
			if (user_info.exp_buff_percent > 0)
			{
				Helper_UI.SetActive(ExpBooster, true);
				Helper_UI.SetActive(AddExpText, true);
				Helper_UI.SetActive(NormalExpText, false);
			}
			else
			{
				Helper_UI.SetActive(ExpBooster, false);
				Helper_UI.SetActive(AddExpText, false);
				Helper_UI.SetActive(NormalExpText, true);
			}
		}

		// There are three layouts: a reward shows the reward section; a loss with no reward shows
		// the section with the no-reward notice; a win with no reward hides the whole section.
		if (HaveExtraReward(reward_info) == true)
		{
			Helper_UI.SetActive(ExtraReward_Root, true);
			Helper_UI.SetActive(ExtraNoneReward_Alram, false);

			// 골드보상을 받았을경우 부스터 획득 여부
			if (reward_info.reward_gold > 0)
			{
				Helper_UI.SetActive(GoldBooster, (user_info.gold_buff_percent > 0));
			}
			else
			{
				Helper_UI.SetActive(GoldBooster, false);
			}

			// The item grade arrives as a number and is cast to GDE_ItemGrade. Star card stack and
			// item count are passed on as they are.
			Setter_ExtraReward.SetData(reward_info.reward_dia, reward_info.reward_starcard_db_id, reward_info.reward_starcard_stack_count, reward_info.reward_item_id, (GDE_ItemGrade)reward_info.reward_item_grade, reward_info.reward_item_count, reward_info.reward_gold, reward_info.reward_add_gold, OnTouch_ExtraItem);

			SetRewardTooltipData();
		}
		else if( IsWin == false )
		{
			Helper_UI.SetActive( GoldBooster, false );
			Helper_UI.SetActive(ExtraReward_Root, true);
			Helper_UI.SetActive(ExtraNoneReward_Alram, true);
		}
		else
		{
			Helper_UI.SetActive( GoldBooster, false );
			Helper_UI.SetActive(ExtraReward_Root, false);
			Helper_UI.SetActive(ExtraNoneReward_Alram, false);
		}

		// Runs after the reward block and overrides it, hiding the gold booster and the no-reward
		// notice in challenge mode.
		if (reward_info.is_challenge_mode == true)
		{
			Helper_UI.SetActive(GoldBooster, false);
			Helper_UI.SetActive(ExtraNoneReward_Alram, false);

			Helper_UI.SetActive(ChallengeMode_WinLoseBar, true);

			// Each bar's Init gets the count from the reward message first and the GameDB constant
			// second; a bar that is not assigned is skipped.
			int maxWinCount		= reward_info.challenge_mode_win_count;
			int curWinCount		= singleton<GameDB>.instance.FindConstance("Challenge_Normal_MaxWinCount");
			int maxLoseCount	= reward_info.challenge_mode_lose_count;
			int curLoseCount	= singleton<GameDB>.instance.FindConstance("Challenge_Normal_MaxLosingStreak");

			if (null != ChallengeWinCountBar)
			{
				ChallengeWinCountBar.Init(maxWinCount, curWinCount);
			}
			if (null != ChallengeLoseCountBar)
			{
				ChallengeLoseCountBar.Init(maxLoseCount, curLoseCount);
			}
		}
		// 챌린지 모드 아닌 경우에는 모두 비활성화
		else
		{
			Helper_UI.SetActive(ChallengeMode_WinLoseBar, false);
		}

		// The notice text follows only new_mail_count and not the game mode.
		bool hasMail = reward_info.new_mail_count > 0;
		Helper_UI.SetActive( ChallengeAlram_Text, hasMail );
	}

	/// <summary>
	/// Uses the same order as the extra reward setter, so the tooltip matches the component shown.
	/// Star card and item rewards turn the tooltip off, and diamonds, gold or no reward set its
	/// text by reward type. rewardTooltipData must carry a UIComponent_TooltipTarget.
	/// </summary>
	void SetRewardTooltipData()
	{
		if( null != rewardTooltipData )
		{
			if( null == _tooltipTarget )
			{
				_tooltipTarget = rewardTooltipData.GetComponent<UIComponent_TooltipTarget>();
			}

			_tooltipTarget.isUseTooltip = true;

			GDE_RewardType rewardType = GDE_RewardType.GDE_RT_None;
			if( 0 < reward_info.reward_dia )
			{
				rewardType = GDE_RewardType.GDE_RT_Dia;
			}
			else if( 0 < reward_info.reward_starcard_db_id )
			{
				rewardType = GDE_RewardType.GDE_RT_StarCard;
				_tooltipTarget.isUseTooltip = false;
			}
			else if( 0 < reward_info.reward_item_id )
			{
				rewardType = GDE_RewardType.GDE_RT_CharItem;
				_tooltipTarget.isUseTooltip = false;
			}
			else if( 0 < reward_info.reward_gold )
			{
				rewardType = GDE_RewardType.GDE_RT_Gold;
			}

			if( true == _tooltipTarget.isUseTooltip )
			{
				rewardTooltipData.SetData( UIUtility.GetTooltip_RewardType_Key(rewardType) );
			}

			Helper_UI.SetActive( rewardTooltipData, _tooltipTarget.isUseTooltip );
		}
	}

	/// <summary>
	/// True when any of diamonds, gold, star card id or item id is positive; counts and stack sizes
	/// are not checked.
	/// </summary>
	bool HaveExtraReward(common.protocol.g2c.ntf_game_reward reward_info) {
		if (reward_info.reward_dia > 0 || reward_info.reward_gold > 0 || reward_info.reward_starcard_db_id > 0 || reward_info.reward_item_id > 0) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The character's artist voice plays only if the player bought voices and the character has a
	/// prefix. Otherwise the generic win or lose voice plays.
	/// </summary>
	public void SayWinLose() {
		string artistPrefix = GetArtistPrefix();
		if (IsPurchasedArtistVoice() && string.IsNullOrEmpty(artistPrefix) == false)
		{
			PlaySound_Character.SystemVoiceType voice = IsWin == true ? PlaySound_Character.SystemVoiceType.SYSTEM_ARTIST_GAME_WIN : PlaySound_Character.SystemVoiceType.SYSTEM_ARTIST_GAME_LOSE;
			PlaySound_Character.Play_SystemVoice(voice, artistPrefix);
		}
		else
		{
			PlaySound_Voice.VoiceType voice = IsWin == true ? PlaySound_Voice.VoiceType.SYSTEM_NORMAL_GAME_WIN : PlaySound_Voice.VoiceType.SYSTEM_NORMAL_GAME_LOSE;
			PlaySound_Voice.Play_SystemVoice(voice);
		}
	}

	/// <summary>
	/// Returns false when the local player or their user info cannot be found.
	/// </summary>
	bool IsPurchasedArtistVoice() {
		var pPlayer = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
		if (null != pPlayer) {
			var userInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(pPlayer.UserID);
			if (null != userInfo) {
				return userInfo.buying_voice;
			}
		}

		return false;
	}

	/// <summary>
	/// Returns an empty string if the player, user info or character is missing, which makes
	/// SayWinLose use the generic voice.
	/// </summary>
	string GetArtistPrefix() {
		var pPlayer = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
		if (null != pPlayer) {
			var userInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(pPlayer.UserID);
			if (null != userInfo) {
				var character = singleton<GameDB>.instance.FindCharacter(userInfo.character_id);
				if (null != character) {
					return character.ArtistPrefix;
				}
			}
		}

		return string.Empty;
	}


	#region Setter
	public void SetWindowButtonHandler(CallbackEmpty OnClick_Confirm_Handler, CallbackEmpty OnClick_ShowResult_Handler, CallbackEmpty OnClick_ShowRewardMoney_Handler) {
		OnClickHandler_Confirm			= OnClick_Confirm_Handler;
		OnClickHandler_ShowResult		= OnClick_ShowResult_Handler;
		OnClickHandler_ShowRewardMoney	= OnClick_ShowRewardMoney_Handler;
	}

	#endregion Setter


	#region Button_Handler
	/// <summary>
	/// Cleared after the call, so the owner's confirm logic runs once even if both the button and
	/// escape fire.
	/// </summary>
	public void OnBtnClick_Confirm() {
		if (OnClickHandler_Confirm != null) {
			OnClickHandler_Confirm();
			OnClickHandler_Confirm = null;
		}
	}
	public void OnBtnClick_ShowResult() {
		if (OnClickHandler_ShowResult != null) {
			OnClickHandler_ShowResult();
			OnClickHandler_ShowResult = null;
		}
	}
	public void OnBtnClick_ShowRewardMoney() {
		if (OnClickHandler_ShowRewardMoney != null) {
			OnClickHandler_ShowRewardMoney();
			OnClickHandler_ShowRewardMoney = null;
		}
	}
	public void OnTouch_ExtraItem() {
	}

	void OnShowResult(int iResult) {
		if (OnClickHandler_Confirm != null) {
			OnClickHandler_Confirm();
			OnClickHandler_Confirm = null;
		}
	}

	#endregion Button_Handler

	/// <summary>
	/// Instantiates the ingame prefab, copies its scale, zeroes the position and parents it while
	/// keeping local values (worldPositionStays false). The caller still has to call SetWindowData
	/// and SetWindowButtonHandler.
	/// </summary>
	public static UI_SubWindow_EndGameResult_Reward	CreateSubWindow(Transform parent) {
		var Prefab		= UIUtility.CreateWindow_Ingame("UISubWindow_EndGameResult_Reward");
		var WindowObj		= GameObject.Instantiate(Prefab);
		var WindowScript	= WindowObj.GetComponent<UI_SubWindow_EndGameResult_Reward>();

		WindowObj.transform.localScale		= Prefab.transform.localScale;
		WindowObj.transform.localPosition	= Vector3.zero;
		WindowObj.transform.SetParent(parent, false);

		WindowObj.SetActive(true);

		return WindowScript;
	}


	#region Step_Control

	/// <summary>
	/// Both steps use the key "StartAni". The first plays Result_Start and waits until that clip
	/// finishes, and then the one-shot step starts the looping clip.
	/// </summary>
	void MakeFlowControl() {
		FlowControl.AddStep_WaitAnimDone("StartAni", DoStep_StartAni, _Anim, "Result_Start");
		FlowControl.AddStep_OneShot("StartAni", DoStep_LoopAni);
	}
	/// <summary>
	/// Plays the start clip once, with the win or lose sound chosen by IsWin.
	/// </summary>
	void DoStep_StartAni() {
		AnimationUtil.PlayAnimation(_Anim, "Result_Start", WrapMode.Once);

		PlaySound_UI.Play((IsWin == true ? PlaySound_UI.UISoundType.IN_GAME_WIN : PlaySound_UI.UISoundType.IN_GAME_LOSE), false);
	}
	void DoStep_LoopAni() {
		AnimationUtil.PlayAnimation(_Anim, "Result_Loop", WrapMode.Loop);
	}

	#endregion Step_Control
}

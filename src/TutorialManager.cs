using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using common;
using common.dto.game;
using common.logic.game;
using common.protocol;

/// <summary>
/// Runs a tutorial chapter without a server: it sets up the scripted match (the local user against
/// one AI), runs the chapter's TutorialStep_ChN_StepNN in order, and stands in for the server
/// toward GameManager: GameStep_* play the match steps, GOPT_* queue the game operations and the
/// player's choices come back to the current step. It also holds the guide UI the steps drive:
/// the tutor windows, a touch panel that lets touches through only over one part, the highlight
/// edges and the select arrow.
/// </summary>
public class TutorialManager : AbstractGlobalInstance<TutorialManager>
{
	public enum Chapter { NONE = 0, CHAPTER_1, CHAPTER_2, CHAPTER_3 }
	public enum EdgeType { BLOCK, HORIZONTAL, VERTICAL }
	public enum DialogCountType { ONE = 1, TWO }
	public enum DirectionType { INDEX_0, INDEX_1, INDEX_2, INDEX_3 }

	// Star cards of each chapter by DB id: the user's, then the AI's. The first three of a deck
	// start in hand, GOPT_GiveCard deals the next one.
	static readonly int[][] ChapterDecks =
	{
		new int[] { 601, 602, 603, 604 }, new int[] { 607, 608 },
		new int[] { 601, 602, 603, 604 }, new int[] { 607, 608 },
		new int[] { 30102, 30107, 40101, 40105, 40102, 40103 }, new int[] { 10101, 10102, 20101, 20102, 20104, 20105, 206 },
	};

	public Chapter CurrentChapter { get; private set; }
	public long User_ID { get; private set; }
	public long AI_ID { get; private set; }
	public ClientGameStatus GameStatus { get { return AbstractGlobalInstance<GameManager>.Get().GameStatus; } }

	// The tutorial plays the game info the game scene is set up with.
	int GameInfoID { get { return AbstractGlobalInstance<GameController>.Get().GameInfoID; } }

	public UI_Window_Tutorial_Character TutorCharacter { get; private set; }
	public UI_Window_Tutorial_SpeechBubble TutorSpeechBubble { get; private set; }
	public UI_Window_Tutorial_ImageBox TutorImageBox { get; private set; }

	private List<TutorialStep> Steps = new List<TutorialStep>();
	private int StepIndex = -1;

	private GameObject TouchPanel;
	private RectTransform[] Edges = new RectTransform[3];
	private RectTransform SelectArrow;
	private static RectTransform PartTouchArea;

	void Update()
	{
		// A step ends when UpdateStep returns false; the next one begins in the same frame.
		if (StepIndex >= Steps.Count)
			return;
		if (StepIndex >= 0 && Steps[StepIndex].UpdateStep())
			return;
		if (StepIndex >= 0)
			Steps[StepIndex].EndStep();
		if (++StepIndex < Steps.Count)
			Steps[StepIndex].BeginStep();
	}

	#region Chapter
	public void InitChapter(Chapter chapter)
	{
		CurrentChapter = chapter;
		User_ID = SceneSharedData.Instance.MyID;
		AI_ID = User_ID + 1;

		MakeGuideUI(AbstractGlobalInstance<WindowInGameManager>.Get().UICanvas.transform);
		MakeGameStatus();

		// The steps of chapter n are TutorialStep_Chn_Step01, _Step02, ... up to the first missing one.
		for (int i = 1; ; ++i)
		{
			Type type = Type.GetType(string.Format("TutorialStep_Ch{0}_Step{1:D2}", (int)chapter, i));
			if (type == null)
				break;
			Steps.Add((TutorialStep)Activator.CreateInstance(type));
		}
	}

	/// <summary>
	/// The match the chapter starts from: both players on the start block with the start money,
	/// a red user and a blue AI, every block empty.
	/// </summary>
	void MakeGameStatus()
	{
		List<GDS_ClientDefine.GDS_Character> characters = new List<GDS_ClientDefine.GDS_Character>();
		List<GDS_ClientDefine.GDS_Dice> dices = new List<GDS_ClientDefine.GDS_Dice>();
		GameDB.instance.GetAllCharacter(ref characters);
		GameDB.instance.GetAllDice(ref dices);
		GDS_ClientDefine.GDS_GameInfo gameInfo = GameDB.instance.FindGameInfo(GameInfoID);
		int startBlockID = AbstractGlobalInstance<GameMapManager>.Get().GetBlock_StartPos().BlockID;

		long instanceID = 0;
		for (int p = 0; p < 2; ++p)
		{
			user_info user = new user_info();
			user.account_uid = (p == 0) ? User_ID : AI_ID;
			user.name = string.Empty;
			user.team_color = (p == 0) ? GDE_TeamColor.GDE_TC_Red : GDE_TeamColor.GDE_TC_Blue;
			user.character_id = characters[p % characters.Count].ID;
			user.dice_id = dices[0].ID;
			user.is_real_user = (p == 0);

			game_status_player player = new game_status_player();
			player.user_id = user.account_uid;
			player.team_color = user.team_color;
			player.money = player.money_total = gameInfo.StartMoney;
			player.current_block_id = startBlockID;

			int[] deck = ChapterDecks[((int)CurrentChapter - 1) * 2 + p];
			for (int i = 0; i < deck.Length; ++i)
			{
				star_card card = new star_card();
				card.id_instance = ++instanceID;
				card.id_db = deck[i];
				card.grade = GDE_StarCardGrade.GDE_SCG_C;
				user.all_star_cards.Add(card);
				if (i < 3)
					player.hold_star_card.Add(card.id_instance);
			}

			GameStatus.AllUsers.Add(user);
			GameStatus.AllPlayers.Add(user.account_uid, player);
		}

		List<int> blockIDs = new List<int>();
		AbstractGlobalInstance<GameMapManager>.Get().GetAllBlockID(ref blockIDs);
		for (int i = 0; i < blockIDs.Count; ++i)
		{
			game_status_block block = new game_status_block();
			block.id = blockIDs[i];
			GameStatus.AllBlocks.Add(block.id, block);
		}

		GameStatus.Global.turn_user_id = User_ID;
		GameStatus.Global.game_turn_no = 1;
	}

	/// <summary>
	/// Instance id of who's star card with the given DB id, or 0.
	/// </summary>
	public long GetHoldStarCardUID(long who, int starcardDBID)
	{
		star_card card = GameStatus.GetUserInfo(who).all_star_cards.Find(c => c.id_db == starcardDBID);
		return card == null ? 0 : card.id_instance;
	}

	/// <summary>
	/// A card the chapter places on a block before the start leaves the hand.
	/// </summary>
	public void PlaceStarCard(long who, long starcardUID)
	{
		GameStatus.RemoveStarCard(who, starcardUID);
	}

	public void OnNetEvent_PlayerAction(c2g.rep_player_action data)
	{
		if (StepIndex >= 0 && StepIndex < Steps.Count)
			Steps[StepIndex].OnNetEvent_PlayerAction(data);
	}
	#endregion

	#region GameStep (the match steps the server would send)
	public void GameStep_ReadyGame()
	{
		g2c.ntf_ready_game msg = new g2c.ntf_ready_game();
		msg.map_index = GameInfoID;
		msg.all_users.AddRange(GameStatus.AllUsers.ConvertAll(u => u.export_to_protocol()));
		AbstractGlobalInstance<GameManager>.Get().OnNetEvent_ReadyGame(msg);
	}

	public void GameStep_ShowPlayerList()
	{
		AbstractGlobalInstance<GameManager>.Get().OnNetEvent_ShowAllPlayer(new g2c.ntf_show_all_player());
	}

	public void RequestPlayerActionSelectOrder()
	{
		DateTime now = AbstractGlobalInstance<GameManager>.Get().CurrentServerTime;
		List<long> Params = PlayerActionParam.MakeParam_PLAYORDER_CARD_SELECT(now.Ticks, new List<long> { User_ID, AI_ID });
		AbstractGlobalInstance<ClientGamePlayerActionController>.Get().StartPlayerAction(PlayerActionID.PLAYORDER_CARD_SELECT, now.AddSeconds(TutorialDefine.EXPIRED_TIME_TurnOrderSelection), Params);
	}

	public void BroadcastWhoSelectCard(long who, int cardNo)
	{
		g2c.ntf_select_player_turn_order msg = new g2c.ntf_select_player_turn_order();
		msg.user = who;
		msg.card_no = cardNo;
		AbstractGlobalInstance<GameManager>.Get().OnNetEvent_TurnOrderSelect(msg);
	}

	/// <summary>
	/// The user always plays first.
	/// </summary>
	public void BroadcastOrderResult()
	{
		g2c.ntf_select_player_turn_order_result msg = new g2c.ntf_select_player_turn_order_result();
		msg.user_order.Add(User_ID);
		msg.user_order.Add(AI_ID);
		AbstractGlobalInstance<GameManager>.Get().OnNetEvent_TurnOrderResult(msg);
	}

	public void GameStep_StartGame()
	{
		game_status status = new game_status();
		GameStatus.Out_ToNetData(ref status);

		g2c.ntf_start_game msg = new g2c.ntf_start_game();
		msg.game_start_time_utc = DateTime.UtcNow.Ticks;
		msg.game_status = status.export_to_protocol();
		AbstractGlobalInstance<GameManager>.Get().OnNetEvent_StartGame(msg);
	}

	public void GameStep_ReadyRollingDice()
	{
		TUT_DoAction(PlayerActionID.ROLLING_DICE, new List<long>());
	}

	public void GameStep_FinishRollingDice()
	{
		AbstractGlobalInstance<ClientGamePlayerActionController>.Get().EndPlayerAction();
	}

	public void GameStep_ReadyActiveSkill(List<int> activeSkillBlocks, List<BlockWarningInfo> warningBlocks)
	{
		TUT_DoAction(PlayerActionID.ROLLING_DICE, PlayerActionParam.MakeParam_ROLLING_DICE(activeSkillBlocks, warningBlocks));
	}

	public void GameStep_FinishActiveSkill()
	{
		GameStep_FinishRollingDice();
	}

	/// <summary>
	/// Opens a player action as a server request would; the tutorial waits for it without expiry.
	/// </summary>
	public void TUT_DoAction(PlayerActionID actionID, List<long> Params)
	{
		DateTime expired = AbstractGlobalInstance<GameManager>.Get().CurrentServerTime.AddDays(1);
		AbstractGlobalInstance<ClientGamePlayerActionController>.Get().StartPlayerAction(actionID, expired, Params);
	}
	#endregion

	#region GOPT (the game operations the server would send)
	// The trailing flags of some GOPT_* are kept for the steps' call form; a tutorial operation is
	// always played in full.
	void GOPT(GameOperationID id, List<long> Params)
	{
		g2c.ntf_game_operation msg = new g2c.ntf_game_operation();
		msg.game_operation = new common.dto.game_operation();
		msg.game_operation.id = (int)id;
		msg.game_operation.param_list.AddRange(Params);
		AbstractGlobalInstance<GameManager>.Get().AddGameOperation(msg);
	}

	TakeGiveMoneyInfo MoneyInfo(long who, long amount)
	{
		game_status_player player = GameStatus.GetPlayerStatus(who);
		return new TakeGiveMoneyInfo(who, Math.Abs(amount), player.money + amount, player.money_total + amount);
	}

	public void GOPT_PlayerTurnStart(long who, int turnNo)
	{
		GOPT(GameOperationID.PLAYER_TURN_START, GameOperationParam.MakeParam_PLAYER_TURN_START(who, turnNo));
	}

	public void GOPT_RollDice(long who, int dice1, int dice2, bool diceControl = false, bool taxFree = false, int diceCount = (int)DiceType.NORMAL_DICE)
	{
		GOPT(GameOperationID.ROLLING_DICE, GameOperationParam.MakeParam_ROLLING_DICE(who, dice1, dice2, diceControl, taxFree, diceCount));
	}

	public void GOPT_MovePlayer(WhyMove why, long who, int destBlockID, List<MovePassEvent> passEvents, bool flag = true)
	{
		GOPT(GameOperationID.MOVEPLAYER, GameOperationParam.MakeParam_MOVEPLAYER(why, who, destBlockID, passEvents));
	}

	public void GOPT_TeleportPlayers(long who, int destBlockID, WhyTeleport why, bool flag = true)
	{
		GameOperationID id = (why == WhyTeleport.KNOCKBACK) ? GameOperationID.TELEPORT_PLAYER_SKILL_KNOCKBACK : GameOperationID.TELEPORT_PLAYER_SKILL;
		GOPT(id, GameOperationParam.MakeParam_TELEPORT_PLAYER_SKILL(who, destBlockID, why));
	}

	public void GOPT_GiveMoney(WhatMoney why, long who, long amount)
	{
		GOPT(GameOperationID.GIVE_MONEY, GameOperationParam.MakeParam_GIVE_MONEY(why, new List<TakeGiveMoneyInfo> { MoneyInfo(who, amount) }));
	}

	public void GOPT_TakeMoney(WhatMoney why, long who, long amount, bool flag = true)
	{
		GOPT(GameOperationID.TAKE_MONEY, GameOperationParam.MakeParam_TAKE_MONEY(why, new List<TakeGiveMoneyInfo> { MoneyInfo(who, -amount) }));
	}

	public void GOPT_TakeMoney_Tax(long who, long amount)
	{
		GOPT_TakeMoney(WhatMoney.TAX, who, amount);
	}

	public void GOPT_TakeGiveMoney(WhatMoney why, long from, long to, long amount, bool flag = true)
	{
		GOPT(GameOperationID.TAKEGIVE_MONEY, GameOperationParam.MakeParam_TAKEGIVE_MONEY(why,
			new List<TakeGiveMoneyInfo> { MoneyInfo(from, -amount) }, new List<TakeGiveMoneyInfo> { MoneyInfo(to, amount) }));
	}

	public void GOPT_HostConcertHall(long who, int blockID, long starcardUID, GDE_ConcertHallGrade grade, bool flag1 = true, bool flag2 = true)
	{
		GOPT(GameOperationID.HOST_CONCERTHALL, GameOperationParam.MakeParam_HOST_CONCERTHALL(who, blockID, starcardUID, grade));
	}

	public void GOPT_UpgradeConcertHall(long who, int blockID, GDE_ConcertHallGrade grade, bool flag = true)
	{
		GOPT(GameOperationID.UGRADE_CONCERTHALL, GameOperationParam.MakeParam_UGRADE_CONCERTHALL(who, blockID, grade));
	}

	public void GOPT_BuildResort(long who, int blockID, bool flag = true)
	{
		GOPT(GameOperationID.BUILD_RESORT, GameOperationParam.MakeParam_BUILD_RESORT(who, blockID));
	}

	/// <summary>
	/// Deals who the next card of the deck that is neither in hand nor on a block.
	/// </summary>
	public void GOPT_GiveCard(long who)
	{
		List<long> cards = new List<long>();
		foreach (star_card card in GameStatus.GetUserInfo(who).all_star_cards)
		{
			bool used = GameStatus.GetPlayerStatus(who).hold_star_card.Contains(card.id_instance);
			foreach (game_status_block block in GameStatus.AllBlocks.Values)
				used |= block.star_card_instance_id == card.id_instance;
			if (!used)
			{
				cards.Add(card.id_instance);
				break;
			}
		}
		GOPT(GameOperationID.GET_STARTCARD, GameOperationParam.MakeParam_GET_STARTCARD(who, cards));
	}

	public void GOPT_RemoveCard(long who, List<long> starcardUIDs)
	{
		GOPT(GameOperationID.REMOVE_STARCARD, GameOperationParam.MakeParam_REMOVE_STARCARD(who, starcardUIDs));
	}

	public void GOPT_UseSMCard(long who, int smcardID)
	{
		GOPT(GameOperationID.USE_SMCARD, GameOperationParam.MakeParam_USE_SMCARD(who, smcardID));
	}

	public void GOPT_NotifySkillExecution(int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> executionInfos)
	{
		GOPT(GameOperationID.NOTIFY_SKILL_EXECUTION, GameOperationParam.MakeParam_NOTIFY_SKILL_EXECUTION(skillID, skillType, actionType, executionInfos));
	}

	public void GOPT_UseActiveSkill(long who, int blockID, long starcardUID)
	{
		GOPT(GameOperationID.USE_ACTIVE_SKILL, GameOperationParam.MakeParam_USE_ACTIVE_SKILL(who, blockID, starcardUID));
	}

	public void GOPT_OpenFestival(List<int> blockIDs)
	{
		GOPT(GameOperationID.OPEN_FESTIVAL, GameOperationParam.MakeParam_OPEN_FESTIVAL(blockIDs));
	}

	/// <summary>
	/// The award moves to blockID from the hall that held it.
	/// </summary>
	public void GOPT_OpenAwardConcertHall(long who, int blockID)
	{
		BlockBase before = AbstractGlobalInstance<GameMapManager>.Get().GetAwardConcertHall();
		int awardCount = GameStatus.GetBlockStatus(blockID).award_count + 1;
		GOPT(GameOperationID.OPEN_AWARD, GameOperationParam.MakeParam_OPEN_AWARD(who, blockID, awardCount, before == null ? 0 : before.BlockID));
	}

	public void GOPT_OpenTaxFreeChance(int diceNo, long taxMoney)
	{
		GOPT(GameOperationID.OPEN_TAX_FREE_CHANCE, GameOperationParam.MakeParam_OPEN_TAX_FREE_CHANCE(diceNo, taxMoney));
	}

	/// <summary>
	/// The tutorial's tax-free chance always fails; the tax is paid afterwards.
	/// </summary>
	public void GOPT_CloseTaxFreeChance(long who)
	{
		GOPT(GameOperationID.CLOSE_TAX_FREE_CHANCE, GameOperationParam.MakeParam_CLOSE_TAX_FREE_CHANCE(who, false));
	}

	public void GOPT_OpenGlobalTVStation(long who)
	{
		GOPT(GameOperationID.OPEN_GLOBAL_TV, GameOperationParam.MakeParam_OPEN_GLOBAL_TV(who));
	}

	public void GOPT_Bankruptcy(long who)
	{
		GOPT(GameOperationID.PLAYER_BANKRUPTCY, GameOperationParam.MakeParam_PLAYER_BANKRUPTCY(who));
	}
	#endregion

	#region Guide UI
	void MakeGuideUI(Transform parent)
	{
		TutorCharacter = UI_Window_Tutorial_Character.CreateWindow(parent);
		TutorSpeechBubble = UI_Window_Tutorial_SpeechBubble.CreateWindow(parent);
		TutorImageBox = UI_Window_Tutorial_ImageBox.CreateWindow(parent);

		TouchPanel = MakeRect("TUTORIAL_TOUCH_PANEL", parent).gameObject;
		RectTransform panel = TouchPanel.GetComponent<RectTransform>();
		panel.anchorMin = Vector2.zero;
		panel.anchorMax = Vector2.one;
		panel.offsetMin = Vector2.zero;
		panel.offsetMax = Vector2.zero;
		// A clear image still catches every touch; the filter lets those over the part area through.
		TouchPanel.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
		TouchPanel.AddComponent<TouchPanelFilter>();

		for (int i = 0; i < Edges.Length; ++i)
			Edges[i] = MakeRect("TUTORIAL_EDGE_" + (EdgeType)i, parent);
		SelectArrow = MakeRect("TUTORIAL_SELECT_ARROW", parent);
	}

	static RectTransform MakeRect(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.layer = LayerMask.NameToLayer("UI");
		RectTransform rect = go.AddComponent<RectTransform>();
		rect.SetParent(parent, false);
		go.SetActive(false);
		return rect;
	}

	public void ActiveCharacterWindow(bool bActive) { TutorCharacter.gameObject.SetActive(bActive); }
	public void ActiveSpeechBubbleWindow(bool bActive) { TutorSpeechBubble.gameObject.SetActive(bActive); }
	public void ActiveImageBoxWindow(bool bActive) { TutorImageBox.gameObject.SetActive(bActive); }
	public void ActiveTouchPanel(bool bActive) { TouchPanel.SetActive(bActive); }
	public void ActiveSelectArrow(bool bActive) { SelectArrow.gameObject.SetActive(bActive); }
	public void ActiveEdge(EdgeType type, bool bActive) { Edges[(int)type].gameObject.SetActive(bActive); }

	public RectTransform GetEdge(EdgeType type)
	{
		return Edges[(int)type];
	}

	/// <summary>
	/// Frames the area between two corners, in the guide canvas' local units.
	/// </summary>
	public void SetEdge(EdgeType type, Vector3 corner1, Vector3 corner2)
	{
		RectTransform edge = Edges[(int)type];
		edge.localPosition = (corner1 + corner2) * 0.5f;
		edge.sizeDelta = new Vector2(Mathf.Abs(corner2.x - corner1.x), Mathf.Abs(corner2.y - corner1.y));
	}

	/// <summary>
	/// Frames a UI part; a missing part (null) leaves the edge as it was.
	/// </summary>
	public void SetEdge(EdgeType type, Transform target)
	{
		RectTransform rect = target as RectTransform;
		if (rect == null)
			return;
		Edges[(int)type].position = rect.position;
		Edges[(int)type].sizeDelta = rect.rect.size;
	}

	public void SetSelectArrow(Transform target)
	{
		if (target != null)
			SelectArrow.position = target.position;
	}

	/// <summary>
	/// While the touch panel is up, only touches over this part get through.
	/// </summary>
	public void SetPartTouchArea(Transform area)
	{
		PartTouchArea = area as RectTransform;
	}

	class TouchPanelFilter : MonoBehaviour, ICanvasRaycastFilter
	{
		public bool IsRaycastLocationValid(Vector2 screenPos, Camera eventCamera)
		{
			return PartTouchArea == null || !RectTransformUtility.RectangleContainsScreenPoint(PartTouchArea, screenPos, eventCamera);
		}
	}
	#endregion
}

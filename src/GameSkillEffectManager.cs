/*
 * Turns skill-execution and buff notifications into visual effects on players, map blocks and the
 * map background. Buff notifications look up an effect name by buff ID in two fixed tables that
 * the constructor fills. Skill executions are sent by action type to a handler, which looks up a
 * name in a two-level table keyed by action type and then skill ID, with one table for star cards
 * and one for SM cards. When a name is found, the handler parses the raw long list into block or
 * player IDs and asks the map or player manager for each target, skipping any target that is not
 * found. The two skill tables stay empty until Initialize runs the registration methods, so before
 * that every skill-execution lookup returns an empty name and no execution effect is shown.
 */
using System.Collections.Generic;
using common;
using common.logic.game;
using UnityEngine;
using protocol.game;

/// <summary>
/// 스킬 이펙트 관리자.
/// 스킬 발동시점, 버프달림 등 여러 요소에 의해 파생되는 이펙트들을 생성할수 있도록 한다.
/// </summary>
public class GameSkillEffectManager : AbstractGlobalInstance<GameSkillEffectManager>
	{
		///////////////////////////////////////////////////////////////////////////////////////////////
		/// Private Members
		///////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// [발동스킬유형 - 이펙트명] 으로 관리하는 스킬이펙트 Dictionary
		/// </summary>
		private Dictionary<int, string>											RegistedSkillBuffEffect_Block;
		/// <summary>
		/// Maps a buff ID to an effect name for buffs added to a player, just as the block table
		/// above does for blocks. It is filled once in the constructor and only read afterwards, by
		/// GetSkillEffectName_NotifyBuffEffect_Player.
		/// </summary>
		private Dictionary<int, string>											RegistedSkillBuffEffect_Player;
		/// <summary>
		/// Star-card skill effects. The outer key is the action type and the inner key is the skill
		/// ID. Because IDs are grouped by action type, the same skill ID can map to different
		/// effects under different action types without counting as a duplicate. Only
		/// RegistSkillEffect_StarCard writes to it, during Initialize.
		/// </summary>
		protected Dictionary<GDE_SkillActionType, Dictionary<int, string>>      RegistedSkillEffect_StarCard;
		/// <summary>
		/// Same layout as the star-card table, but GetSkillEffectName reads it only when the skill
		/// type is SMCARD_SKILL. An ID registered here, such as 2004, is never found by a star-card
		/// lookup.
		/// </summary>
		protected Dictionary<GDE_SkillActionType, Dictionary<int, string>>      RegistedSkillEffect_SMCard;


		///////////////////////////////////////////////////////////////////////////////////////////////
		/// Public Members
		///////////////////////////////////////////////////////////////////////////////////////////////
		public GameSkillEffectManager ()
		{
			// The one local variable is reused for both buff tables. Each field keeps the
			// dictionary object that was assigned to it.
			Dictionary<int, string> effect = new Dictionary<int, string> ();
			effect.Add (30007, "Fx_Skill_Block_WildGrowth");					// 무법자
			effect.Add (40003, "Fx_Skill_Block_DefenceTakeover");		// 수비대 인수
			RegistedSkillBuffEffect_Block = effect;
			
			// A new dictionary is needed here. If the player entries were added to the previous
			// object, they would land in the block table, because that field holds the same
			// reference.
			effect = new Dictionary<int, string>();
			effect.Add (20002, "Fx_Skill_Player_CanceledAirplane");	// 비행기 결항
			effect.Add (50004, "Fx_Skill_Player_Crescendo");			// 한방 대박
			effect.Add (50007, "Fx_Skill_Player_Commission");		// 위촉공연
			effect.Add (40004, "Fx_Skill_Player_Wrath");					// 분노
			RegistedSkillBuffEffect_Player = effect;
			// Both skill tables start empty. Only RegistAllSkillEffect, called from Initialize,
			// fills them, and the execution handlers check for an empty name before doing
			// anything.
			RegistedSkillEffect_StarCard = new Dictionary<GDE_SkillActionType, Dictionary<int, string>> ();
			RegistedSkillEffect_SMCard = new Dictionary<GDE_SkillActionType, Dictionary<int, string>> ();

		}
		

		/// <summary>
		/// 스킬 발동대상 처리 알림.
		/// </summary>
		/// <param name="skillType">스킬 유형.</param>
		/// <param name="skillExecutionParams">발동대상 파라미터.</param>
		public void CreateSkillEffect_NotifySkillExecution (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// 스킬 이펙트 생성.
			_CreateSkillEffect_NotifySkillExecution (skillID, skillType, actionType, skillExecutionParams);
			
			// 특수한 이펙트를 보여주어야 할경우 체크 (맵좌측상단 별모양 이펙트)
			CheckAndCreateEffect_SpecialContolSkill_NotifySkillExecution (skillID, skillType, actionType, skillExecutionParams);
		}
		
		/// <summary>
		/// 스킬 발동대상 처리 - 버프.
		/// </summary>
		/// <param name="PlayerID">Player ID.</param>
		/// <param name="BuffID">Buff ID.</param>
		public void CreateSkillEffect_OnNotifyBuffEffect_Player (long PlayerID, int BuffID)
		{
			// Returns string.Empty for a buff that is not registered. For example, buff 30005 is
			// not in the player table, so no player effect is made for it, but the special check
			// further down still runs and shows the background effect.
			string effectName = GetSkillEffectName_NotifyBuffEffect_Player (BuffID);
			
			// The special check after this block runs whether or not a player effect was made. A
			// buff can therefore change the map background without any effect on the player.
			if (!string.IsNullOrEmpty (effectName)) {
				// 이펙트 생성
				CreateSkillEffect_Player (PlayerID, effectName);
			}
			
			// 특수처리 이펙트 생성 (맵 배경이펙트 변경, 부가적 GUI 갱신 등)
			CheckAndCreateEffect_SpecialContolSkill_NotifyBuffEffect_Player (BuffID);
		}
		
		
		/// <summary>
		/// 스킬 발동대상 처리 - 버프.
		/// </summary>
		/// <param name="BlockID">Block ID.</param>
		/// <param name="BuffID">Buff ID.</param>
		public void CreateSkillEffect_OnNotifyBuffEffect_Block (int BlockID, int BuffID)
		{
			// Block buffs use only the block table, and there is no special check afterwards as
			// there is for players. A block buff with no registered name shows nothing. For
			// example, buff 30007 puts "Fx_Skill_Block_WildGrowth" on the block, and buff 30005
			// puts nothing there.
			string effectName = GetSkillEffectName_NotifyBuffEffect_Block (BuffID);
			
			if (!string.IsNullOrEmpty (effectName)) {

				// 이펙트 생성
				CreateSkillEffect_Block (BlockID, effectName);
			}
		}
		
		
		/// <summary>
		/// 인스턴스 생성.
		/// </summary>
		public static void CreateInstance ()
		{
			// Builds the holder object only when Get() finds no instance, so calling this more
			// than once does not add a second manager.
			if (Get () == null)
				{
				// The manager sits on its own GameObject at the world origin. The effects it
				// creates are attached to players, blocks or the map, not to this object.
				GameObject go = new GameObject ("__SKILLEFFECT");
				go.transform.position = Vector3.zero;
				GameSkillEffectManager skillEffectManager = go.AddComponent<GameSkillEffectManager> ();
			}
		}

		/// <summary>
		/// Must run before any skill-execution notification. Without it the star-card and SM-card
		/// tables are empty and every execution handler stops at its empty-name check. A second
		/// call leaves the tables unchanged but logs one duplicate error per entry, because every
		/// skill ID is already registered.
		/// </summary>
		public void Initialize ()
		{
			// 이펙트 등록
			RegistAllSkillEffect ();
		}

		///////////////////////////////////////////////////////////////////////////////////////////////
		/// Protected Members
		///////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 플레이어에 이펙트 생성.
		/// </summary>
		/// <param name="Who">Who.</param>
		/// <param name="EffectName">Effect name.</param>
		protected void CreateSkillEffect_Player (long Who, string EffectName)
		{
			// When the player manager returns null for the ID, nothing is created and nothing is
			// logged. A bad player ID from a parameter parse is therefore skipped silently.
			GamePlayer target = AbstractGlobalInstance<GamePlayerManager>.Get ().GetPlayer (Who);
			
			if (target != null)
				target.CreateEffect (EffectName, 0f);
		}
		
		
		/// <summary>
		/// 블럭에 이펙트 생성.
		/// </summary>
		/// <param name="BlockID">Block ID.</param>
		/// <param name="EffectName">Effect name.</param>
		protected void CreateSkillEffect_Block (int BlockID, string EffectName)
		{
			// Same pattern for blocks. The map manager resolves the ID, and a null block is
			// skipped without a log.
			BlockBase target = AbstractGlobalInstance<GameMapManager>.Get ().GetBlock (BlockID);
			
			if (target != null)
				target.CreateEffect (EffectName, 0f);
		}
		
		/// <summary>
		/// 이펙트명을 반환. (버프 추가됨 - block)
		/// </summary>
		/// <returns>The skill effect name.</returns>
		/// <param name="BlockBuffID">Block buff ID.</param>
		private string GetSkillEffectName_NotifyBuffEffect_Block (int BlockBuffID)
		{
			// ** 추가된 버프가 이펙트 대상이 되는지 검사.
			if (RegistedSkillBuffEffect_Block.ContainsKey (BlockBuffID))
				return RegistedSkillBuffEffect_Block [BlockBuffID];
			
			// An empty string, not null, means "no effect". Callers test the result with
			// IsNullOrEmpty.
			return string.Empty;
		}
		
		/// <summary>
		/// 이펙트명을 반환. (버프 추가됨 - player)
		/// </summary>
		/// <returns>The skill effect name.</returns>
		/// <param name="PlayerBuffID">Player buff ID.</param>
		private string GetSkillEffectName_NotifyBuffEffect_Player (int PlayerBuffID)
		{
			// ** 추가된 버프가 이펙트 대상이 되는지 검사.
			if (RegistedSkillBuffEffect_Player.ContainsKey (PlayerBuffID))
				return RegistedSkillBuffEffect_Player [PlayerBuffID];
			
			// Example: buff 50004 returns "Fx_Skill_Player_Crescendo", while buff 30005 is not in
			// this table and returns an empty string.
			return string.Empty;
		}
		
		/// <summary>
		/// 버프추가에 따른 이펙트 생성시 특수 처리 (player 버프추가)
		/// </summary>
		/// <param name="PlayerBuffID">Player buff ID.</param>
		private void CheckAndCreateEffect_SpecialContolSkill_NotifyBuffEffect_Player (int PlayerBuffID)
		{
			// l 교통체증 추가 - 탈것이 도보가 되는 경우
			if (30005 == PlayerBuffID)
				AbstractGlobalInstance<GameMapManager>.Get ().CreateEffect ("Fx_Skill_BG_TrafficJam");
		}
		
		/// <summary>
		/// 스킬 유형별 이펙트를 생성.
		/// </summary>
		/// <param name="skillID"></param>
		/// <param name="skillType"></param>
		/// <param name="actionType"></param>
		/// <param name="skillExecutionParams"></param>
		private void _CreateSkillEffect_NotifySkillExecution (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Action types not listed here fall through and show no effect. Every handler gets the
			// same four arguments and does its own name lookup and parameter parsing, because the
			// layout of skillExecutionParams depends on the action type.
			switch (actionType) {
			case GDE_SkillActionType.GDE_SA_ApplyBuffToBlock:			_CreateSkillExecutionEffect_ApplyBuffToBlock (skillID, skillType, actionType, skillExecutionParams);			break;
			case GDE_SkillActionType.GDE_SA_ApplyBuffToPlayer:			_CreateSkillExecutionEffect_ApplyBuffToPlayer (skillID, skillType, actionType, skillExecutionParams);		break;
			case GDE_SkillActionType.GDE_SA_ApplyPassiveBuffToBlock:	_CreateSkillExecutionEffect_ApplyPassiveBuffToBlock (skillID, skillType, actionType, skillExecutionParams);	break;
			case GDE_SkillActionType.GDE_SA_BonusMoney:					_CreateSkillExecutionEffect_BonusMoney (skillID, skillType, actionType, skillExecutionParams);				break;
			case GDE_SkillActionType.GDE_SA_DisposalConcert:				_CreateSkillExecutionEffect_DisposalConcert (skillID, skillType, actionType, skillExecutionParams);			break;
			case GDE_SkillActionType.GDE_SA_DownGradeConcert:				_CreateSkillExecutionEffect_DownGradeConcert(skillID, skillType, actionType, skillExecutionParams);			break;
			case GDE_SkillActionType.GDE_SA_ExchangeConcert:				_CreateSkillExecutionEffect_ExchangeConcert (skillID, skillType, actionType, skillExecutionParams);			break;
			case GDE_SkillActionType.GDE_SA_HotLine:						_CreateSkillExecutionEffect_HotLine (skillID, skillType, actionType, skillExecutionParams);					break;
			case GDE_SkillActionType.GDE_SA_KnockBackInRange:			_CreateSkillExecutionEffect_KnockBackInRange (skillID, skillType, actionType, skillExecutionParams);			break;
			case GDE_SkillActionType.GDE_SA_MoveConcert:					_CreateSkillExecutionEffect_MoveConcert (skillID, skillType, actionType, skillExecutionParams);				break;
			case GDE_SkillActionType.GDE_SA_MovePlayer:					_CreateSkillExecutionEffect_MovePlayer (skillID, skillType, actionType, skillExecutionParams);				break;
			case GDE_SkillActionType.GDE_SA_OneMoreDice:					_CreateSkillExecutionEffect_OneMoreDice (skillID, skillType, actionType, skillExecutionParams);				break;
			// This action type has its own handler here and is also matched by the special check
			// that runs after this switch. One execution can therefore create both
			// "Fx_Skill_BG_MoveStudio" and "Fx_Skill_BG_MoveScandal" on the map.
			case GDE_SkillActionType.GDE_SA_OneMoreDice_BelowGoToStudio:_CreateSkillExecutionEffect_OneMoreDice_BelowGotoStudio(skillID, skillType, actionType, skillExecutionParams);	break;
			case GDE_SkillActionType.GDE_SA_PullPlayerInRange:	_CreateSkillExecutionEffect_PullPlayerInRange (skillID, skillType, actionType, skillExecutionParams);		break;
			case GDE_SkillActionType.GDE_SA_RemoveAllTypeBuffFromBlock:_CreateSkillExecutionEffect_RemoveAllTypeBuffFromBlock (skillID, skillType, actionType, skillExecutionParams);	break;
			case GDE_SkillActionType.GDE_SA_RemoveAllTypeBuffFromPlayer:	_CreateSkillExecutionEffect_RemoveAllTypeBuffFromPlayer (skillID, skillType, actionType, skillExecutionParams);	break;
			case GDE_SkillActionType.GDE_SA_RemoveBuffFromBlock:			_CreateSkillExecutionEffect_RemoveBuffFromBlock (skillID, skillType, actionType, skillExecutionParams);			break;
			case GDE_SkillActionType.GDE_SA_RemoveBuffFromPlayer:			_CreateSkillExecutionEffect_RemoveBuffFromPlayer (skillID, skillType, actionType, skillExecutionParams);		break;
			case GDE_SkillActionType.GDE_SA_RemoveDeBuffFromBlock:			_CreateSkillExecutionEffect_RemoveDeBuffFromBlock (skillID, skillType, actionType, skillExecutionParams);		break;
			case GDE_SkillActionType.GDE_SA_RemoveDeBuffFromPlayer:		_CreateSkillExecutionEffect_RemoveDeBuffFromPlayer (skillID, skillType, actionType, skillExecutionParams);		break;
			case GDE_SkillActionType.GDE_SA_RemovePassiveBuffFromBlock:	_CreateSkillExecutionEffect_RemovePassiveBuffFromBlock (skillID, skillType, actionType, skillExecutionParams);break;
			case GDE_SkillActionType.GDE_SA_StealBuffConcert:				_CreateSkillExecutionEffect_StealBuffConcert (skillID, skillType, actionType, skillExecutionParams);			break;
			case GDE_SkillActionType.GDE_SA_StealMoney:					_CreateSkillExecutionEffect_StealMoney (skillID, skillType, actionType, skillExecutionParams);				break;
			case GDE_SkillActionType.GDE_SA_TaxEvasion:					_CreateSkillExecutionEffect_TaxEvasion (skillID, skillType, actionType, skillExecutionParams);					break;
			case GDE_SkillActionType.GDE_SA_TeleportPlayer:				_CreateSkillExecutionEffect_TeleportPlayer (skillID, skillType, actionType, skillExecutionParams);			break;
			case GDE_SkillActionType.GDE_SA_TransferConcert:				_CreateSkillExecutionEffect_TransferConcert (skillID, skillType, actionType, skillExecutionParams);			break;
			}
		}
		
		/// <summary>
		/// 특수한 이펙트를 보여주어야 할 경우 체크한다, 체크후 생성.
		/// ex> 배경이펙트 변경등
		/// </summary>
		/// <param name="skillID"></param>
		/// <param name="skillType"></param>
		/// <param name="actionType"></param>
		/// <param name="skillExecutionParams"></param>
		private void CheckAndCreateEffect_SpecialContolSkill_NotifySkillExecution (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// * 원격조종스킬 - 원격조종조이스틱으로 스캔들 스타로 이동.
			if (GDE_SkillActionType.GDE_SA_OneMoreDice_BelowGoToStudio == actionType)
				AbstractGlobalInstance<GameMapManager>.Get ().CreateEffect ("Fx_Skill_BG_MoveScandal");
		}




		///////////////////////////////////////////////////////////////////////////////////////////////
		/// Skill Execution Effect
		///////////////////////////////////////////////////////////////////////////////////////////////
		private void _CreateSkillExecutionEffect_ApplyBuffToBlock (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Each execution handler starts with this lookup. An unregistered skill ID, or a skill
			// type that is neither star card nor SM card, gives an empty name, and the handler
			// returns without parsing the parameters.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				// Both locals are set before the call because C# requires a variable passed by ref
				// to be definitely assigned.
				int blockAction = 0;
				List<int> blockIDs = new List<int> ();
				// Each block ID the parser puts into blockIDs gets the same effect. An empty list
				// creates nothing.
				SkillActionParam.ParseParam_APPLY_BUFF_TO_BLOCK (skillExecutionParams, ref blockAction, ref blockIDs);
				
				for (int i = 0; i < blockIDs.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Block (blockIDs [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (apply_buff_to_block)
		/// </summary>
		protected void RegistAllSkillEffect_ApplyBuffToBlock ()
		{
			// Star-card and SM-card entries go into separate tables. Skill 10001 registered here
			// is found only for a STARCARD_SKILL execution whose action type is ApplyBuffToBlock.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_ApplyBuffToBlock, 10001, "Fx_Skill_Block_ChargeAdmission");		// 유료관람
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_ApplyBuffToBlock, 30001, "Fx_Skill_Block_PremiumConcert");		// 전용공연
			// Example: GetSkillEffectName(2004, SMCARD_SKILL, GDE_SA_ApplyBuffToBlock) returns
			// "Fx_Skill_Block_Influenza". The same call with STARCARD_SKILL returns an empty
			// string.
			RegistSkillEffect_SMCard (GDE_SkillActionType.GDE_SA_ApplyBuffToBlock, 2004, "Fx_Skill_Block_Influenza");				// 유행성 감기
			RegistSkillEffect_SMCard (GDE_SkillActionType.GDE_SA_ApplyBuffToBlock, 2005, "Fx_Skill_Block_TrafficCongestion");		// 교통체증
		}
		
		private void _CreateSkillExecutionEffect_ApplyBuffToPlayer (int skillID, SkillActionType skilltype, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Same lookup as the other handlers. The parameter is spelled skilltype here but
			// carries the same value.
			string effectName = GetSkillEffectName (skillID, skilltype, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				int outValue = 0;
				List<long> targetPlayers = new List<long> ();
				// The parser fills the target-player list, and every listed player gets the same
				// effect through CreateSkillEffect_Player.
				SkillActionParam.ParseParam_APPLY_BUFF_TO_PLAYER (skillExecutionParams, ref outValue, ref targetPlayers);
				
				for (int i = 0; i < targetPlayers.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Player (targetPlayers [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (apply_buff_to_player)
		/// </summary>
		protected void RegistAllSkillEffect_ApplyBuffToPlayer ()
		{
			// The two star-card entries and the SM-card entry below share the ApplyBuffToPlayer
			// key, but they sit in different outer tables, so no duplicate check compares them.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_ApplyBuffToPlayer, 20003, "Fx_Skill_Player_AfterParty");			// 뒷풀이
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_ApplyBuffToPlayer, 30003, "Fx_Skill_Player_PayAdmission");		// 관람료납부
			RegistSkillEffect_SMCard (GDE_SkillActionType.GDE_SA_ApplyBuffToPlayer, 2003, "Fx_Skill_Player_IllegalTicket");		// 무효티켓
		}
		
		private void _CreateSkillExecutionEffect_ApplyPassiveBuffToBlock (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Nothing is registered for ApplyPassiveBuffToBlock, so this lookup returns an empty
			// name unless an entry is added to RegistAllSkillEffect_ApplyPassiveBuffToBlock.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				int outValue = 0;
				List<int> targetBlocks = new List<int> ();
				// When a name is found, each parsed block ID gets the effect, as in the
				// active-buff handler above.
				SkillActionParam.ParseParam_APPLY_PASSIVEBUFF_TO_BLOCK (skillExecutionParams, ref outValue, ref targetBlocks);
				
				for (int i = 0; i < targetBlocks.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Block (targetBlocks [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (apply_passivebuff_to_block)
		/// </summary>
		protected void RegistAllSkillEffect_ApplyPassiveBuffToBlock ()
		{
		}
		
	 
		private void _CreateSkillExecutionEffect_BonusMoney (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Bonus money targets players. Its parse step returns only a player list, with no
			// separate action value.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				List<long> targetPlayers = new List<long> ();
				// Every player in the list gets the registered effect. An empty list creates
				// nothing.
				SkillActionParam.ParseParam_BONUS_MONEY (skillExecutionParams, ref targetPlayers);
				
				for (int i = 0; i < targetPlayers.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Player (targetPlayers [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (bonus money)
		/// </summary>
		protected void RegistAllSkillEffect_BonusMoney ()
		{
			// Example: a star-card execution of skill 10002 with the BonusMoney action shows
			// "Fx_Skill_Player_ExtraGold" on each target player. An SM-card execution of 1002
			// shows "Fx_Skill_Player_Lottery".
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_BonusMoney, 10002, "Fx_Skill_Player_ExtraGold");				// 특별수입
			RegistSkillEffect_SMCard (GDE_SkillActionType.GDE_SA_BonusMoney, 1002, "Fx_Skill_Player_Lottery");					// 소리소문없이
		}
		
		/// <summary>
		/// Disposal executions create no effect, and the matching registration method adds no
		/// entries.
		/// </summary>
		private void _CreateSkillExecutionEffect_DisposalConcert (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
		}
		
		/// <summary>
		/// 이펙트 등록 (DisposalConcert)
		/// </summary>
		protected void RegistAllSkillEffect_DisposalConcert ()
		{
		}
		
		private void _CreateSkillExecutionEffect_DownGradeConcert (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Downgrade effects are placed on blocks. Only star-card skill 20004 is registered for
			// this action type.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
			{
				List<int> refBlockIDList = new List<int> ();
				// Each block ID in the parsed list gets the effect once.
				SkillActionParam.ParseParam_DOWNGRADE_CONCERT (skillExecutionParams, ref refBlockIDList);
				
				for (int i = 0; i < refBlockIDList.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Block (refBlockIDList [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (downgrade_concert)
		/// </summary>
		protected void RegistAllSkillEffect_DownGradeConcert ()
		{
			// Registers "Fx_Skill_Block_Trap" for star-card skill 20004 under the DownGradeConcert
			// action type.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_DownGradeConcert, 20004, "Fx_Skill_Block_Trap");		// 덫
		}
		
		private void _CreateSkillExecutionEffect_ExchangeConcert (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				int blockID_A = 0;
				int blockID_B = 0;
				// The parse gives two block IDs, and both blocks get the same effect, one call
				// each. If both IDs are the same block, that block receives the effect twice.
				SkillActionParam.ParseParam_EXCHANGE_CONCERT (skillExecutionParams, ref blockID_A, ref blockID_B);
				// 이펙트 생성
				CreateSkillEffect_Block (blockID_A, effectName);
				CreateSkillEffect_Block (blockID_B, effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (exchange_concert)
		/// </summary>
		protected void RegistAllSkillEffect_ExchangeConcert ()
		{
			// The only exchange entry is SM-card skill 3001. A star-card exchange execution finds
			// no name.
			RegistSkillEffect_SMCard (GDE_SkillActionType.GDE_SA_ExchangeConcert, 3001, "Fx_Skill_Block_ConcertTrade");			// 공연교류
		}

		/// <summary>
		/// HotLine executions create no effect, and its registration method adds no entries.
		/// </summary>
		private void _CreateSkillExecutionEffect_HotLine (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
		}
		
		/// <summary>
		/// 이펙트 등록 (HotLine)
		/// </summary>
		protected void RegistAllSkillEffect_HotLine ()
		{
		}
		
		private void _CreateSkillExecutionEffect_KnockBackInRange (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// 이펙트 사용안함.
		}
		/// <summary>
		/// 레지스트 knockbackinrange.
		/// </summary>
		protected void RegistAllSkillEffect_KnockBackInRange ()
		{
			// 이펙트 사용안함.
		}
			
		private void _CreateSkillExecutionEffect_MoveConcert (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// No entry is registered for MoveConcert, so this lookup returns empty and the block
			// effects below run only if an entry is added to RegistAllSkillEffect_MoveConcert.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))			
			{
				int blockID_A = 0;
				int blockID_B = 0;
				// Like the exchange handler, this reads two block IDs and gives both blocks the
				// same effect.
				SkillActionParam.ParseParam_MOVE_CONCERT ( skillExecutionParams, ref blockID_A, ref blockID_B );
				// 이펙트 생성
				CreateSkillEffect_Block(blockID_A, effectName );
				CreateSkillEffect_Block(blockID_B, effectName );
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (move_concert)
		/// </summary>
		protected void RegistAllSkillEffect_MoveConcert ()
		{
		}
		
		private void _CreateSkillExecutionEffect_MovePlayer (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Move-player effects go on one player, the single value the parser returns.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				long outAction = 0;
				// The parser's single value is passed to CreateSkillEffect_Player as the player
				// ID.
				SkillActionParam.ParseParam_MOVE_PLAYER (skillExecutionParams, ref outAction);

				CreateSkillEffect_Player (outAction, effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (move_player)
		/// </summary>
		protected void RegistAllSkillEffect_MovePlayer ()
		{
			// Five move-player entries in total: two star-card and three SM-card. Example: SM-card
			// skill 2001 shows "Fx_Skill_Player_Exaction" on the parsed player.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_MovePlayer, 10005, "Fx_Skill_Player_CatchUp");				// 따라잡기
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_MovePlayer, 50001, "Fx_Skill_Player_Frontier");				// 개척
			RegistSkillEffect_SMCard (GDE_SkillActionType.GDE_SA_MovePlayer, 1001, "Fx_Skill_Player_VisitTaxBank");				// 국세청방문
			RegistSkillEffect_SMCard (GDE_SkillActionType.GDE_SA_MovePlayer, 1003, "Fx_Skill_Player_AirplaneTicket");				// 비행기티켓
			RegistSkillEffect_SMCard (GDE_SkillActionType.GDE_SA_MovePlayer, 2001, "Fx_Skill_Player_Exaction");					// 추징금
		}

		private void _CreateSkillExecutionEffect_OneMoreDice (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				long outValue = 0;
				// The single parsed value is used as the player ID that gets the effect.
				SkillActionParam.ParseParam_ONE_MORE_DICE (skillExecutionParams, ref outValue);

				CreateSkillEffect_Player (outValue, effectName);
			}
		}
		
		/// <summary>
		/// 이펙드 등록 (onemoredice)
		/// </summary>
		protected void RegistAllSkillEffect_OneMoreDice ()
		{
			// Only star-card skill 30009 is registered for OneMoreDice. The studio variant of this
			// action type has its own handler.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_OneMoreDice, 30009, "Fx_Skill_Player_OneMoreDice");		// 한번 더~
		}
		
		private void _CreateSkillExecutionEffect_OneMoreDice_BelowGotoStudio (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// The looked-up name only decides whether the effect runs. The map effect created is
			// always the fixed "Fx_Skill_BG_MoveStudio", not the registered name, and the
			// parameters are not parsed.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				// 맵 좌측상단 지정된 이펙트 생성.
				AbstractGlobalInstance<GameMapManager>.Get ().CreateEffect ("Fx_Skill_BG_MoveStudio");
		}

		private void _CreateSkillExecutionEffect_PullPlayerInRange (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Pull-in-range shows one effect on the caster and a suffixed variant on every other
			// pulled player.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
						
			if (!string.IsNullOrEmpty (effectName))
				{
				long outAction = 0;
				List<long> outPlayers = new List<long> ();
				// The first parsed value is used as the caster's player ID, and the list holds the
				// other affected players.
				SkillActionParam.ParseParam_PULLPLAYER (skillExecutionParams, ref outAction, ref outPlayers);
				
				// 스킬발동자
				CreateSkillEffect_Player (outAction, effectName);
				
				// 그외의 대상플레이어
				for (int i = 0; i < outPlayers.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Player (outPlayers [i], effectName + "_OtherPlayer");
			}
		}
		
		
		/// <summary>
		/// 이펙트 등록 (pullplayer_in_range_to_player)
		/// </summary>
		protected void RegistAllSkillEffect_PullPlayerInRange ()
		{
			// Example: for star-card skill 50002 the caster gets "Fx_Skill_Player_Tout", and each
			// other pulled player gets "Fx_Skill_Player_Tout_OtherPlayer", made by appending
			// "_OtherPlayer" in the handler.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_PullPlayerInRange, 50002, "Fx_Skill_Player_Tout");			// 호객
		}
		
		private void _CreateSkillExecutionEffect_RemoveAllTypeBuffFromBlock (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Clearing every buff type from blocks shows the registered effect on each listed
			// block.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				List<int> refBlockIDList = new List<int> ();
				// An empty block list creates nothing. There is no check that the IDs are
				// distinct.
				SkillActionParam.ParseParam_REMOVE_ALLTYPE_BUFF_FROM_BLOCK (skillExecutionParams, ref refBlockIDList);
				
				for (int i = 0; i < refBlockIDList.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Block (refBlockIDList [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (REMOVE_ALLTYPE_BUFF_FROM_BLOCK)
		/// </summary>
		protected void RegistAllSkillEffect_RemoveAllTypeBuffFromBlock ()
		{
			// Registers star-card skill 50009 under RemoveAllTypeBuffFromBlock.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_RemoveAllTypeBuffFromBlock, 50009, "Fx_Skill_Block_Cleanse_BlockBuff");	// 블럭버프클리어
		}
		
		private void _CreateSkillExecutionEffect_RemoveAllTypeBuffFromPlayer (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// The player counterpart of the handler above, targeting every parsed player.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				List<long> targetPlayers = new List<long> ();
				// Each player ID in the parsed list gets the registered effect.
				SkillActionParam.ParseParam_REMOVE_ALLTYPE_BUFF_FROM_PLAYER (skillExecutionParams, ref targetPlayers);
				
				for (int i = 0; i < targetPlayers.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Player (targetPlayers [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (REMOVE_ALLTYPE_BUFF_FROM_PLAYER)
		/// </summary>
		protected void RegistAllSkillEffect_RemoveAllTypeBuffFromPlayer ()
		{

			// Registers star-card skill 50010 under RemoveAllTypeBuffFromPlayer. It shares neither
			// key nor name with the block version.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_RemoveAllTypeBuffFromPlayer, 50010, "Fx_Skill_Player_Cleanse_PlayerBuff");	// 플레이어버프클리어
		}

		private void _CreateSkillExecutionEffect_RemoveBuffFromBlock (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Effects for removing a buff from blocks. Star-card skill 30006 is the only entry.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				List<int> refBlockIDList = new List<int> ();
				// Each parsed block gets the effect.
				SkillActionParam.ParseParam_REMOVE_BUFF_FROM_BLOCK (skillExecutionParams, ref refBlockIDList);
				
				for (int i = 0; i < refBlockIDList.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Block (refBlockIDList [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (remove_buff_from_block)
		/// </summary>
		protected void RegistAllSkillEffect_RemoveBuffFromBlock ()
		{
			// "Fx_Skill_Block_Dispell" is also registered for skill 30005 under
			// RemoveDeBuffFromBlock. Both entries are allowed because they sit under different
			// action-type keys.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_RemoveBuffFromBlock, 30006, "Fx_Skill_Block_Dispell");			// 해제불능
		}
		
		private void _CreateSkillExecutionEffect_RemoveBuffFromPlayer (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// No entry is registered for RemoveBuffFromPlayer, so this lookup returns empty unless
			// RegistAllSkillEffect_RemoveBuffFromPlayer gains one.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				List<long> targetPlayers = new List<long> ();
				// When a name is found, each parsed player gets it.
				SkillActionParam.ParseParam_REMOVE_BUFF_FROM_PLAYER (skillExecutionParams, ref targetPlayers);
				
				for (int i = 0; i < targetPlayers.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Player (targetPlayers [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (remove_buff_from_player)
		/// </summary>
		protected void RegistAllSkillEffect_RemoveBuffFromPlayer ()
		{

		}

		private void _CreateSkillExecutionEffect_RemoveDeBuffFromBlock (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// Effects for removing a debuff from blocks. It shares its effect name with the
			// remove-buff action type.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				List<int> refBlockIDList = new List<int> ();
				// Each parsed block gets the effect.
				SkillActionParam.ParseParam_REMOVE_DEBUFF_FROM_BLOCK (skillExecutionParams, ref refBlockIDList);
				
				for (int i = 0; i < refBlockIDList.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Block (refBlockIDList [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (RemoveDeBuffFromBlock)
		/// </summary>
		protected void RegistAllSkillEffect_RemoveDeBuffFromBlock ()
		{
			// Skill 30005 here is a star-card key. It is separate from player buff 30005, which
			// lives in the buff table and triggers the traffic-jam background.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_RemoveDeBuffFromBlock, 30005, "Fx_Skill_Block_Dispell");		// 마법방지
		}
		
		private void _CreateSkillExecutionEffect_RemoveDeBuffFromPlayer (int skillID, SkillActionType skilltype, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// No entry is registered for RemoveDeBuffFromPlayer, so this handler stops at the
			// empty-name check.
			string effectName = GetSkillEffectName (skillID, skilltype, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				List<long> targetPlayers = new List<long> ();
				SkillActionParam.ParseParam_REMOVE_DEBUFF_FROM_PLAYER (skillExecutionParams, ref targetPlayers);
				
				for (int i = 0; i < targetPlayers.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Player (targetPlayers [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (remove_debuff_from_player)
		/// </summary>
		protected void RegistAllSkillEffect_RemoveDeBuffFromPlayer ()
		{
			// 없음
		}
		
		private void _CreateSkillExecutionEffect_RemovePassiveBuffFromBlock (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			// No entry is registered for RemovePassiveBuffFromBlock, so this handler also stops at
			// its empty-name check.
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				List<int> refBlockIDList = new List<int> ();
				SkillActionParam.ParseParam_REMOVE_PASSIVE_BUFF_FROM_BLOCK (skillExecutionParams, ref refBlockIDList);
				
				for (int i = 0; i < refBlockIDList.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Block (refBlockIDList [i], effectName);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (remove_passivebuff_from_block)
		/// </summary>
		protected void RegistAllSkillEffect_RemovePassiveBuffFromBlock ()
		{
		}
		
		private void _CreateSkillExecutionEffect_StealBuffConcert (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			 
			if (!string.IsNullOrEmpty (effectName))
			{
				int outAction = 0;
				int outStealBuffBlockID = 0;
				// Both parsed values are block IDs: the first is where the missile starts, the
				// second is its destination.
				SkillActionParam.ParseParam_STEALBUFF_CONCERT (skillExecutionParams, ref outAction, ref outStealBuffBlockID);

				// 이펙트 생성
				CreateSkillEffect_Block (outAction, effectName);
				// Both blocks get the registered effect before the missile is launched.
				CreateSkillEffect_Block (outStealBuffBlockID, effectName);

				// 이펙트 생성 (벤치마킹 미사일)
				Vector3 pos = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(outAction).GetAttachPos(BlockBase.AttachPos.FX).position;
				// The missile starts at the FX attach point of the first block. Its parameters
				// carry both block IDs so the projectile knows where to go.
				AbstractGlobalInstance<GameSpecialEffectManager>.Get().CreateEffect(pos, 
					"Fx_Special_BenchMarking_Missile",
					GameSpecialEffect_AwardProjectile.MakeParam(outAction, outStealBuffBlockID), 0.0f);
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (steal_buff_concert)
		/// </summary>
		protected void RegistAllSkillEffect_StealBuffConcert ()
		{
			// Registers star-card skill 30008 under StealBuffConcert. Both blocks show this
			// effect, and the missile uses its own fixed name.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_StealBuffConcert, 30008, "Fx_Skill_Block_BenchMarking");		// 벤치마킹
		}
		
		private void _CreateSkillExecutionEffect_StealMoney (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				long outMoney = 0;
				List<long> otherPlayers = new List<long> ();
				// The first parsed value is used as the caster's player ID, and the list holds the
				// players the money is taken from.
				SkillActionParam.ParseParam_STEALMONEY (skillExecutionParams, ref outMoney, ref otherPlayers);

				// 스킬발동자
				CreateSkillEffect_Player (outMoney, effectName);
				
				// 그외의 대상플레이어
				for (int i = 0; i < otherPlayers.Count; i++)
					// 이펙트 생성
					CreateSkillEffect_Player (otherPlayers [i], effectName + "_OtherPlayer");
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (steal_money)
		/// </summary>
		protected void RegistAllSkillEffect_StealMoney ()
		{
			// Example: for star-card skill 10003 the caster gets "Fx_Skill_Player_StealGold", and
			// each other player gets "Fx_Skill_Player_StealGold_OtherPlayer".
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_StealMoney, 10003, "Fx_Skill_Player_StealGold");				// 돈벼락
		}
		
		
		private void _CreateSkillExecutionEffect_TaxEvasion (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				long outDestBlockID = 0;
				long outPayer = 0;
				// The parse gives a destination block and a payer. Only the payer gets the effect.
				SkillActionParam.ParseParam_TAX_EVASION (skillExecutionParams, ref outDestBlockID, ref outPayer);

				CreateSkillEffect_Player (outPayer, effectName);
			}
		}
		

		
		/// <summary>
		/// 이펙트 등록 (tax_evasion)
		/// </summary>
		protected void RegistAllSkillEffect_TaxEvasion ()
		{
			// Registers star-card skill 30010 under TaxEvasion. Its effect is placed on the paying
			// player.
			RegistSkillEffect_StarCard (GDE_SkillActionType.GDE_SA_TaxEvasion, 30010, "Fx_Skill_Player_TaxEvasion");			// 탈세
		}
		
		
		
		private void _CreateSkillExecutionEffect_TeleportPlayer (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				long outPlayer = 0;
				// Teleport effects go on the single parsed player.
				SkillActionParam.ParseParam_TELEPORT_PLAYER ( skillExecutionParams, ref outPlayer );

				// 이펙트 생성
				CreateSkillEffect_Player (outPlayer, effectName );
			}
		}
													

		
		/// <summary>
		/// 이펙트 등록 (teleport_player)
		/// </summary>
		protected void RegistAllSkillEffect_TeleportPlayer ()
		{
			// The only teleport entry is SM-card skill 3002. A star-card teleport execution finds
			// no name.
			RegistSkillEffect_SMCard (GDE_SkillActionType.GDE_SA_TeleportPlayer, 3002, "Fx_Skill_Player_PracticeGame");			// 연습게임
		}
		
		
		private void _CreateSkillExecutionEffect_TransferConcert (int skillID, SkillActionType skillType, GDE_SkillActionType actionType, List<long> skillExecutionParams)
		{
			string effectName = GetSkillEffectName (skillID, skillType, actionType);
			
			if (!string.IsNullOrEmpty (effectName))
				{
				long outPlayerID = 0;
				int outBlockID = 0;
				// The parser fills the block ID first and the player ID second. The block gets the
				// registered name, and the player always gets the fixed
				// "Fx_Skill_Player_ConcertTransfer", whichever skill triggered it.
				SkillActionParam.ParseParam_TRANSFER_CONCERT (skillExecutionParams, ref outBlockID, ref outPlayerID);
				// 이펙트 생성
				CreateSkillEffect_Block (outBlockID, effectName);
				CreateSkillEffect_Player(outPlayerID, "Fx_Skill_Player_ConcertTransfer");
			}
		}
		
		/// <summary>
		/// 이펙트 등록 (transfer_concert)
		/// </summary>
		protected void RegistAllSkillEffect_TransferConcert ()
		{
			// Registers SM-card skill 2002 under TransferConcert. This name is used only for the
			// block.
			RegistSkillEffect_SMCard (GDE_SkillActionType.GDE_SA_TransferConcert, 2002, "Fx_Skill_Block_ConcertTransfer");		// 공연양도
		}

		///////////////////////////////////////////////////////////////////////////////////////////////
		/// All Regist
		///////////////////////////////////////////////////////////////////////////////////////////////
		protected void RegistAllSkillEffect ()
		{
			// 스냅샷에 있는 신규 스킬의 경우도 여기에 완성해주세요!!!
			RegistAllSkillEffect_ApplyBuffToBlock ();
			// The order of these calls does not change lookups, because every entry is keyed by
			// action type and skill ID. Order matters only for a repeated key: the first
			// registration is kept and later ones are logged and dropped.
			RegistAllSkillEffect_ApplyBuffToPlayer ();
			RegistAllSkillEffect_ApplyPassiveBuffToBlock ();
			RegistAllSkillEffect_BonusMoney ();
			RegistAllSkillEffect_DisposalConcert ();
			RegistAllSkillEffect_DownGradeConcert ();
			RegistAllSkillEffect_ExchangeConcert ();
			RegistAllSkillEffect_HotLine ();
			RegistAllSkillEffect_KnockBackInRange ();
			RegistAllSkillEffect_MoveConcert ();
			RegistAllSkillEffect_PullPlayerInRange ();
			RegistAllSkillEffect_RemoveAllTypeBuffFromBlock ();
			RegistAllSkillEffect_RemoveAllTypeBuffFromPlayer ();
			RegistAllSkillEffect_RemoveBuffFromBlock ();
			RegistAllSkillEffect_RemoveBuffFromPlayer ();
			RegistAllSkillEffect_RemoveDeBuffFromBlock ();
			RegistAllSkillEffect_RemoveDeBuffFromPlayer ();
			RegistAllSkillEffect_RemovePassiveBuffFromBlock ();
			RegistAllSkillEffect_StealBuffConcert ();
			RegistAllSkillEffect_StealMoney ();
			RegistAllSkillEffect_TaxEvasion ();
			RegistAllSkillEffect_TransferConcert ();
			RegistAllSkillEffect_MovePlayer ();
			RegistAllSkillEffect_TeleportPlayer ();
			RegistAllSkillEffect_OneMoreDice ();
		}

		///////////////////////////////////////////////////////////////////////////////////////////////
		/// Regist
		///////////////////////////////////////////////////////////////////////////////////////////////
		private void RegistSkillEffect_StarCard (GDE_SkillActionType ActionType, int SkillID, string EffectName)
		{
			// The inner table for an action type is created the first time that action type is
			// registered.
			if (!RegistedSkillEffect_StarCard.ContainsKey (ActionType))
				RegistedSkillEffect_StarCard.Add (ActionType, new Dictionary<int, string> ());

			// The first registration wins. A repeated skill ID under the same action type is
			// logged and ignored, and the existing name stays. The same ID under another action
			// type is not a duplicate.
			if (!RegistedSkillEffect_StarCard [ActionType].ContainsKey (SkillID))
				RegistedSkillEffect_StarCard [ActionType].Add (SkillID, EffectName);
			else
				log.error ("RegistSkillEffect_StarCard() ==> Duplicated Skill Effect.. sillid ={0}", SkillID);
		}

		private void RegistSkillEffect_SMCard (GDE_SkillActionType ActionType, int SkillID, string EffectName)
		{
			// The SM-card table is created lazily in the same way, independent of the star-card
			// table.
			if (!RegistedSkillEffect_SMCard.ContainsKey (ActionType))
				RegistedSkillEffect_SMCard.Add (ActionType, new Dictionary<int, string> ());
			
			// Duplicate handling matches the star-card version: the earlier name is kept and an
			// error is logged.
			if (!RegistedSkillEffect_SMCard [ActionType].ContainsKey (SkillID))
				RegistedSkillEffect_SMCard [ActionType].Add (SkillID, EffectName);
			else
				log.error ("RegistSkillEffect_SMCard() ==> Duplicated Skill Effect.. sillid ={0}", SkillID);
		}

		private string GetSkillEffectName (int skillID, SkillActionType skillType, GDE_SkillActionType actionType)
		{
			// A skill type other than SMCARD_SKILL or STARCARD_SKILL skips both branches and
			// reaches the empty return.
			if (SkillActionType.SMCARD_SKILL == skillType)
				{
				// Both ContainsKey checks are needed because an action type with no registrations
				// has no inner table, and indexing it would throw KeyNotFoundException.
				if (RegistedSkillEffect_SMCard.ContainsKey (actionType) && RegistedSkillEffect_SMCard[actionType].ContainsKey (skillID))
					return RegistedSkillEffect_SMCard[actionType][skillID];
			}
			else if (SkillActionType.STARCARD_SKILL == skillType)
				{
				if (RegistedSkillEffect_StarCard.ContainsKey (actionType) && RegistedSkillEffect_StarCard[actionType].ContainsKey (skillID))
					return RegistedSkillEffect_StarCard[actionType][skillID];
			}

			// The empty string is the "no effect" signal that every execution handler checks
			// before it parses parameters.
			return string.Empty;
		}
	}

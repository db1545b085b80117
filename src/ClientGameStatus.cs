/*
 * Client-side changes and queries over the game state inherited from GameStatus_NetData. This
 * covers player money, buffs, held star and SM cards, block ownership, and a cached wealth
 * ranking. Methods fetch records with GetPlayerStatus, GetBlockStatus and GetUserInfo and write
 * fields on what those return. Bankruptcy is split in two: ProcessBankruptcy zeroes the player's
 * money and buffs, while DisposalAllBlocksForBankruptcy releases their concert halls and resorts,
 * checks the result against the server's list and takes the server's money. The ranking cache is
 * rebuilt by UpdateGameStatus, or filled once on demand by GetUserRanking.
 */
using System;
using System.Collections.Generic;
using common.dto.game;
using common.logic.game;
using common.util;

public class ClientGameStatus : GameStatus_NetData
{
	//---------------------------------
	List<int> BankruptcyBlockList = new List<int>();
	//---------------------------------
	Dictionary<long, int> UserRanking = new Dictionary<long, int>();
	//-----------------------------------------------

	//------------------------------------------------------
	public ClientGameStatus()
	{
	}
	//------------------------------------------------------

	//------------------------------------------------------
	// update
	//------------------------------------------------------
	public void UpdateGameStatus()
	{
		// Recomputes every user's rank from the current money_total. Call this after money
		// changes, because GetUserRanking only computes when the cache is empty.
		UpdateUserRanking();
	}

	public void SetCancleAirPlane( long who )
	{
		game_status_player who_status = GetPlayerStatus(who);

		who_status.cancle_airplane = true;
	}

	public void ClearCancleAirPlane( long who )
	{
		game_status_player who_status = GetPlayerStatus(who);

		who_status.cancle_airplane = false;
	}

	private void CheckAndCancleAward( long who )
	{
		// Ids of zero or below are ignored and nothing is cleared.
		if ( who <= 0L )
			return;

		BlockBase AwardHall = AbstractGlobalInstance<GameMapManager>.Get().GetAwardConcertHall();
		// Only the award hall this player owns has its award_count reset.
		if ( null != AwardHall && AwardHall.OwnerID == who )
		{
			game_status_block CurAwardHallstatus = GetBlockStatus( AwardHall.BlockID );
			CurAwardHallstatus.award_count = 0;
		}
	}

	private void CheckAndCancleGlobalTVStation( long who )
	{
		if ( who <= 0L )
			return;

		BlockGlobalTVStation GlobalTVStation = AbstractGlobalInstance<GameMapManager>.Get().GetBlock_GlobalTVStation();
		// The TV station's owner is reset only when this player holds it.
		if ( null != GlobalTVStation && GlobalTVStation.OwnerID == who )
		{
			game_status_block CurAwardHallstatus = GetBlockStatus( GlobalTVStation.BlockID );
			CurAwardHallstatus.owner_user_id = 0;
		}
	}

	public void CheckAndSetMoney(long who, long check_srv_money, long check_srv_total_money )
	{
		// Both fields end at the server's values either way. The comparisons only skip writes that
		// would not change anything.
		game_status_player who_status = GetPlayerStatus(who);

		if ( who_status.money != check_srv_money )
			who_status.money = check_srv_money;

		if ( who_status.money_total != check_srv_total_money )
			who_status.money_total = check_srv_total_money;
	}

	public void ProcessBankruptcy(long who)
	{
		user_info UI = GetUserInfo(who);
		game_status_player who_status = GetPlayerStatus(who);

		// Either record may be missing, and each is updated only when found. Active buff fields
		// are zeroed one by one, and the passive buff list is emptied.
		if ( null != UI )
			UI.bankruptcy = true;

		if ( null != who_status )
		{
			who_status.money = 0;
			who_status.money_total = 0;

			// buff 초기화
			who_status.current_buff.caster_id = 0;
			who_status.current_buff.buff_id = 0;
			who_status.current_buff.buff_grade = 0;
			who_status.current_buff.parameter = 0;
			who_status.current_buff.remain_turn = 0;
			who_status.current_buff.trigger_rate = 0;

			who_status.current_passive_buff.Clear();
		}
	}

	public void DisposalAllBlocksForBankruptcy(
		  long who
		, long ServerMoney
		, long ServerTotalMoney
		, List<int> CheckOwnedBlockList_Server)
	{
		// Emptied first so ids from an earlier bankruptcy do not enter this comparison.
		BankruptcyBlockList.Clear();

		// The award hall and TV station are reset before the block loop, independently of the
		// block types the loop handles.
		CheckAndCancleAward( who );
		CheckAndCancleGlobalTVStation( who );

		// 주최자
		foreach (var block in AllBlocks)
		{
			GDE_BlockType blkType	= AbstractGlobalInstance<GameMapManager>.Get().GetBlock( block.Key ).GetDB().BlockType;
			game_status_block blk_status = block.Value;

			if ( block.Value.owner_user_id != who )
				continue;

			// 공연장, 주최의 행운 및 기타 상태 정리
			if ( GDE_BlockType.GDE_BT_Nation == blkType )
			{
				ProcessBankruptcyBlock_ConcertHall( ref blk_status );
				BankruptcyBlockList.Add( block.Value.id );
			}
			else if ( GDE_BlockType.GDE_BT_VacationSpot == blkType )
			{
				ProcessBankruptcyBlock_Resort( ref blk_status );
				BankruptcyBlockList.Add( block.Value.id );
			}
		}

		// 클라이언트에서 파산 처리한 블록 리스트과 서버 정보가 같은지 확인.
		Boolean Check = true;
		// A match needs equal counts and every client id present in the server list; order does
		// not matter. Example: client [3,7] against server [7,3] matches. Client [3,7] against
		// server [3,3] has equal counts, but 7 is missing, so it fails.
		if ( BankruptcyBlockList.Count == CheckOwnedBlockList_Server.Count )
		{
			for (int i = 0; i < BankruptcyBlockList.Count; ++i )
			{
				if ( false == CheckOwnedBlockList_Server.Contains( BankruptcyBlockList[i] ) )
				{
					Check = false;
					break;
				}
			}
		}
		else
		{
			Check = false;
		}

		// A mismatch is only logged. Released blocks are not restored.
		if ( false == Check )
		{
			common.log.error( "############ [ProcessBankruptcy] Check !!! Not matched From Server" );
		}

		game_status_player who_status = GetPlayerStatus(who);
		// Money is set from the server whether or not the block lists matched.
		who_status.money = ServerMoney;
		who_status.money_total = ServerTotalMoney;
	}

	//-----------------------------------
	// 파산 후 정리.
	//-----------------------------------
	private void ProcessBankruptcyBlock_ConcertHall( ref game_status_block blk_status )
	{
		// The ghostcity_* fields receive the owner, star card and grade the hall had, before those
		// are cleared. Both buff slots are then zeroed field by field. award_count is not touched
		// here.
		blk_status.ghostcity_owner_id = blk_status.owner_user_id;
		blk_status.ghostcity_star_card_instance_id = blk_status.star_card_instance_id;
		blk_status.ghostcity_grade = blk_status.current_grade;

		blk_status.owner_user_id = 0;
		blk_status.star_card_instance_id = 0;
		blk_status.current_grade = GDE_ConcertHallGrade.GDE_CHG_None;

		// buff 초기화
		blk_status.current_buff.caster_id = 0;
		blk_status.current_buff.buff_id = 0;
		blk_status.current_buff.buff_grade = 0;
		blk_status.current_buff.parameter = 0;
		blk_status.current_buff.remain_turn = 0;
		blk_status.current_buff.starcard_uid = 0;

		blk_status.current_passive_buff.caster_id = 0;
		blk_status.current_passive_buff.buff_id = 0;
		blk_status.current_passive_buff.buff_grade = 0;
		blk_status.current_passive_buff.parameter = 0;
		blk_status.current_passive_buff.remain_turn = 0;
		blk_status.current_passive_buff.starcard_uid = 0;
	}

	private void ProcessBankruptcyBlock_Resort( ref game_status_block blk_status )
	{
		// Resorts lose their owner and their visit and power-up counts. No ghostcity copy is kept,
		// and both buff slots are zeroed.
		blk_status.owner_user_id = 0;
		blk_status.resort_visit_count = 0;
		blk_status.resort_power_up_count = 0;

		// buff 초기화
		blk_status.current_buff.caster_id = 0;
		blk_status.current_buff.buff_id = 0;
		blk_status.current_buff.buff_grade = 0;
		blk_status.current_buff.parameter = 0;
		blk_status.current_buff.remain_turn = 0;
		blk_status.current_buff.starcard_uid = 0;

		blk_status.current_passive_buff.caster_id = 0;
		blk_status.current_passive_buff.buff_id = 0;
		blk_status.current_passive_buff.buff_grade = 0;
		blk_status.current_passive_buff.parameter = 0;
		blk_status.current_passive_buff.remain_turn = 0;
		blk_status.current_passive_buff.starcard_uid = 0;
	}

	protected void UpdateUserRanking()
	{
		//----------------------
		if (UserRanking.Count == 0)
		{
			for (int i = 0; i < UserCount; ++i )
			{
				long UserId	= GetUserInfoByIndex(i).account_uid;
				UserRanking.Add(UserId, GetMoreRichCount( UserId ) );
			}
		}
		else
		{
			for (int i = 0; i < UserCount; ++i)
			{
				long UserId	= GetUserInfoByIndex(i).account_uid;
				UserRanking[UserId] = GetMoreRichCount(UserId);
			}
		}
		//----------------------
	}

	/// <summary>
	/// Counts other users whose money_total is strictly greater. Example: A=500, B=900, C=500 gives
	/// B 0, A 1 and C 1. Ties share a rank, and no rank 2 exists.
	/// </summary>
	private int GetMoreRichCount( long UserID )
	{
		long MoneyTotal	= GetPlayerStatus( UserID ).money_total;

		int RichCount = 0;
		for (int i = 0; i < UserCount; ++i )
		{
			long iUserId = GetUserInfoByIndex(i).account_uid;

			if (UserID == iUserId)
				continue;

			long MoneyTotal_XXX	= GetPlayerStatus( iUserId ).money_total;
			if (MoneyTotal_XXX > MoneyTotal ) 
				RichCount++;
		}

		return RichCount;
	}


	//----------------------------
	public int GetUserRanking(long UserID)//얘는비파괴 0번째가1등.
	{
		// The cache is computed only when empty. Otherwise the last stored value is returned,
		// which can lag behind money changes until UpdateGameStatus runs. An id missing from the
		// cache throws KeyNotFoundException.
		if (UserRanking.Count == 0)
			UpdateUserRanking();

		return UserRanking[UserID];
	}


	//--------------------
	// blocks
	//--------------------
	public int GetConcertHallCount(long who)
	{
		int count = 0;
		foreach (var elmt in AllBlocks)
		{
			int BlockID = elmt.Value.id;
			game_status_block blk_status = elmt.Value;

			// The block type comes from GameDB and is looked up only for owned blocks. Passing 0
			// counts blocks whose owner_user_id is 0.
			if ( blk_status.owner_user_id == who)
			{
				GDE_BlockType blkType = singleton<common.GameDB>.instance.FindBlock( BlockID ).BlockType;

				if (blkType == GDE_BlockType.GDE_BT_Nation)
				{
					count++;
				}
			}
		}

		return count;
	}

	public int GetResortCount(long who)
	{
		int count = 0;
		foreach ( var elmt in AllBlocks)
		{
			int BlockID = elmt.Value.id;
			game_status_block blk_status = elmt.Value;

			// Same walk as GetConcertHallCount, but counting GDE_BT_VacationSpot blocks.
			if ( blk_status.owner_user_id == who)
			{
				GDE_BlockType blkType = singleton<common.GameDB>.instance.FindBlock( BlockID ).BlockType;

				if (blkType == GDE_BlockType.GDE_BT_VacationSpot)
				{
					count++;
				}
			}
		}

		return count;
	}

	//////////////////////////////////////////////////////
	// 스페셜 판넬 플레이어 상태 변화.
	public void GiveSMCard( long who, int SMCardID )
	{
		game_status_player who_status = GetPlayerStatus(who);

		// Only one id is held at a time, so giving a card replaces any card already held.
		who_status.hold_sm_card = SMCardID;
	}

	public void RemoveSMCard( long who, int SMCardID )
	{
		game_status_player who_status = GetPlayerStatus(who);

		who_status.hold_sm_card = 0;
	}


	//////////////////////////////////////////////////////
	// 별카드 이동과 관련된 데이터 조사.
	public void ChangeOwner_Resort( int BlockID, long NewOwnerID )
	{
		// The owner changes only when the map block is a BlockVacationSpot. Other ids leave
		// everything unchanged, and visit and power-up counts stay with the block.
		BlockVacationSpot vsBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock( BlockID ) as BlockVacationSpot;
		if ( null != vsBlock )
		{
			game_status_block blk_status = GetBlockStatus( BlockID );
			blk_status.owner_user_id = NewOwnerID;
		}
	}

	public void MoveConcertHall( int SrcBlockID, int DestBlockID )
	{
		game_status_block SrcBlock = GetBlockStatus( SrcBlockID );
		game_status_block DestBlock = GetBlockStatus( DestBlockID );

		// An owned destination (owner above 0) stops the move, logs an error and leaves both
		// blocks untouched.
		if ( DestBlock.owner_user_id > 0 )
		{
			common.log.error( "MoveConcertHall() ==> DestBlock is not empty" );
			return;
		}

		// Everything is read into locals first because the source is cleared before the
		// destination is written.
		long OwnerID		= SrcBlock.owner_user_id;
		long CardInsID		= SrcBlock.star_card_instance_id;
		GDE_ConcertHallGrade Grade = SrcBlock.current_grade;
		int AwardCount		= SrcBlock.award_count;
		// buff
		long BD_CasterID	= SrcBlock.current_buff.caster_id;
		int BD_BuffID		= SrcBlock.current_buff.buff_id;
		int BD_BuffGrade	= SrcBlock.current_buff.buff_grade;
		int BD_Parameter	= SrcBlock.current_buff.parameter;
		int BD_RemainTurn	= SrcBlock.current_buff.remain_turn;
		long BD_StarCard	= SrcBlock.current_buff.starcard_uid;
		// passive_buff
		long PSBD_CasterID		= SrcBlock.current_passive_buff.caster_id;
		int PSBD_BuffID			= SrcBlock.current_passive_buff.buff_id;
		int PSBD_BuffGrade		= SrcBlock.current_passive_buff.buff_grade;
		int PSBD_Parameter		= SrcBlock.current_passive_buff.parameter;
		int PSBD_RemainTurn		= SrcBlock.current_passive_buff.remain_turn;
		long PSBD_StarCard		= SrcBlock.current_passive_buff.starcard_uid;

		//------------
		SrcBlock.owner_user_id = 0;
		SrcBlock.star_card_instance_id = 0;
		SrcBlock.current_grade = GDE_ConcertHallGrade.GDE_CHG_None;
		SrcBlock.award_count = 0;
		// buff
		SrcBlock.current_buff.caster_id = 0;
		SrcBlock.current_buff.buff_id = 0;
		SrcBlock.current_buff.buff_grade = 0;
		SrcBlock.current_buff.parameter = 0;
		SrcBlock.current_buff.remain_turn = 0;
		SrcBlock.current_buff.starcard_uid = 0;
		// passive_buff
		SrcBlock.current_passive_buff.caster_id = 0;
		SrcBlock.current_passive_buff.buff_id = 0;
		SrcBlock.current_passive_buff.buff_grade = 0;
		SrcBlock.current_passive_buff.parameter = 0;
		SrcBlock.current_passive_buff.remain_turn = 0;
		SrcBlock.current_passive_buff.starcard_uid = 0;

		// 단순 버림
		SrcBlock.ghostcity_owner_id = 0;
		SrcBlock.ghostcity_star_card_instance_id = 0;
		SrcBlock.ghostcity_grade = GDE_ConcertHallGrade.GDE_CHG_None;

		// The destination takes the source's owner, grade, card, award count and both buffs. Its
		// own ghostcity_* fields are reset, and is_festival is not moved.
		DestBlock.owner_user_id = OwnerID;
		DestBlock.current_grade = Grade;
		DestBlock.star_card_instance_id = CardInsID;
		DestBlock.award_count = AwardCount;

		DestBlock.current_buff.caster_id = BD_CasterID;
		DestBlock.current_buff.buff_id = BD_BuffID;
		DestBlock.current_buff.buff_grade = BD_BuffGrade;
		DestBlock.current_buff.parameter = BD_Parameter;
		DestBlock.current_buff.remain_turn = BD_RemainTurn;
		DestBlock.current_buff.starcard_uid = BD_StarCard;

		DestBlock.current_passive_buff.caster_id = PSBD_CasterID;
		DestBlock.current_passive_buff.buff_id = PSBD_BuffID;
		DestBlock.current_passive_buff.buff_grade = PSBD_BuffGrade;
		DestBlock.current_passive_buff.parameter = PSBD_Parameter;
		DestBlock.current_passive_buff.remain_turn = PSBD_RemainTurn;
		DestBlock.current_passive_buff.starcard_uid = PSBD_StarCard;

		DestBlock.ghostcity_owner_id = 0;
		DestBlock.ghostcity_star_card_instance_id = 0;
		DestBlock.ghostcity_grade = GDE_ConcertHallGrade.GDE_CHG_None;
	}

	public void StealBuffConcertHall( int SrcBlockID, int DestBlockID )
	{
		game_status_block SrcBlock = GetBlockStatus( SrcBlockID );
		game_status_block DestBlock = GetBlockStatus( DestBlockID );

		// Only the festival flag moves. If the source has it, the source is cleared and the
		// destination set. If not, the destination keeps its flag.
		bool festival = SrcBlock.is_festival;
		if (festival)
		{
			SrcBlock.is_festival = false;
			DestBlock.is_festival = festival;
		}
	}

	public void ApplyPassiveBuffToPlayer( long Who, int BuffID, int CastBlockID )
	{
		game_status_player PlayerStatus = GetPlayerStatus( Who );

		// Appends without checking for an existing entry, so the same buff and block pair can
		// appear more than once.
		player_passive_buff add_buff	= new player_passive_buff();
		add_buff.buff_id = BuffID;
		add_buff.host_block_id = CastBlockID;
		PlayerStatus.current_passive_buff.Add( add_buff );
	}

	public void RemovePassiveBuffFromPlayer(long who, int BuffID, int HostBlockID)
	{
		game_status_player PlayerStatus = GetPlayerStatus(who);

		int FoundCount = 0;
		// Walks backwards so RemoveAt does not shift entries not yet visited. Every matching entry
		// is removed, and finding none only logs.
		for (int i = PlayerStatus.current_passive_buff.Count - 1; i >= 0; --i )
		{
			if ( BuffID == PlayerStatus.current_passive_buff[i].buff_id
				&& HostBlockID == PlayerStatus.current_passive_buff[i].host_block_id )
			{
				PlayerStatus.current_passive_buff.RemoveAt(i);
				FoundCount++;
			}
		}

		if ( FoundCount == 0 )
			common.log.error("<<Check Logic>> RemovePassiveBuffToPlayer() ==> Why ??????");
	}


	//////////////////////////////////////////////////////
	// 별카드 이동과 관련된 데이터 조사.
	public void GiveStarCard( long who, List<long> StarCardInsts)
	{
		game_status_player who_status = GetPlayerStatus(who);

		// Appends as given, so duplicate instance ids are kept.
		who_status.hold_star_card.AddRange( StarCardInsts );
	}
	public void GiveStarCard(long who, long StarCardInst)
	{
		game_status_player who_status = GetPlayerStatus(who);

		who_status.hold_star_card.Add(StarCardInst);
	}

	public void RemoveStarCard( long who, List<long> StarCardInsts )
	{
		game_status_player who_status = GetPlayerStatus(who);

		// Backward walk so removal keeps indices valid. Every occurrence of each listed id is
		// removed.
		for ( int i = who_status.hold_star_card.Count - 1; i >= 0; --i )
		{
			if ( StarCardInsts.Contains( who_status.hold_star_card[i]) )
				who_status.hold_star_card.RemoveAt(i);
		}
	}
	public void RemoveStarCard(long who, long StarCardInst)
	{
		game_status_player who_status = GetPlayerStatus(who);

		for (int i = who_status.hold_star_card.Count - 1; i >= 0; --i)
		{
			if ( who_status.hold_star_card[i] == StarCardInst )
				who_status.hold_star_card.RemoveAt(i);
		}
	}

	public void UpdateStarCardFromServer( long who, List<long> StarCardInsts )
	{
		game_status_player who_status = GetPlayerStatus(who);

		// Replaces the held list with the server's. Clearing first keeps old ids from surviving.
		who_status.hold_star_card.Clear();
		who_status.hold_star_card.AddRange( StarCardInsts );
	}

	//------------------------------------
	public star_card FindGhostStarCard( long ghost_starcard_inst_id )
	{
		// Linear search that returns the first card with the instance id, or null when there is
		// none.
		for ( int i = 0; i < GhostCards.Count; ++i )
		{
			if ( GhostCards[i].id_instance == ghost_starcard_inst_id )
				return GhostCards[i];
		}

		return null;
	}
}

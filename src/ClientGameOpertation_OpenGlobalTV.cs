/*
 * Gives the global TV station to a player. ParseParam resolves the player and plays the arrival
 * voice right away, before ApplyStatus runs. ApplyStatus writes the player as the station's owner.
 * Only if the owner changed does it make the station blink and fire a missile effect from the
 * station to each concert hall the player owns, or the team owns in team games, marking each hall.
 */
using System.Collections.Generic;
using common.logic.game;
using UnityEngine;

public class ClientGameOpertation_OpenGlobalTV : ClientGameOperationBase_OneShot
{
	protected GamePlayer Who;

	public ClientGameOpertation_OpenGlobalTV()
		: base(GameOperationID.OPEN_GLOBAL_TV, 0, 0)
	{
	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		long PlayerID = 0;
		GameOperationParam.ParseParam_OPEN_GLOBAL_TV(Params, ref PlayerID);
		Who = GamePlayerManager.Get().GetPlayer(PlayerID);

		SayGlobalTv();
	}
	protected override void ResetParamData()
	{
		base.ResetParamData();
		Who = null;
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();
		//共通処理始め
		BlockGlobalTVStation TVStationBlock = GameMapManager.Get().GetBlock_GlobalTVStation();
		int TVBlockID = TVStationBlock.BlockID;
		// The old owner is read from this status entry before it is overwritten, so the check
		// below can tell a takeover from the same player reopening. A repeat by the current owner
		// rewrites the owner and plays no effects.
		common.dto.game.game_status_block BlockStatus = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetBlockStatus(TVBlockID);
		//オーナー情報とっといてあとで使う情報
		long orginOwner = BlockStatus.owner_user_id;

		//オーナーを書き換える（これからTV治めたのはこのプレイヤだよ）
		BlockStatus.owner_user_id = Who.UserID;
		//オーナーが変わった場合のみ演出する
		if (orginOwner != Who.UserID)
		{
			//自陣内建物リスト
			List<BlockBase> ListConcerHall = new List<BlockBase>();
			//グローバル市場看板ブリンク
			TVStationBlock.CreateEffect(GameEffect.eType.Fx_Block_ImageFont_GlobalStation.ToString(),0f);
			TVStationBlock.CreateEffect(GameEffect.eType.Fx_Block_Global_TV_Station.ToString(), 0f);
			//ミサイルを飛ばす対象のコンサートホールを集める
			if(AbstractGlobalInstance<GameManager>.Get().GameStatus.IsTeamGame)
			{
				AbstractGlobalInstance<GameMapManager>.Get().GetAllTeamOwnConcertHalls(Who.UserID, ref ListConcerHall);
			}
			else
			{
				AbstractGlobalInstance<GameMapManager>.Get().GetAllUserOwnConcertHalls(Who.UserID, ref ListConcerHall);
			}
			// Every missile starts at the station's FX attach point and carries the station and
			// target-hall block IDs as its parameters. An empty hall list fires no missiles.
			Vector3 missilepos = GameMapManager.Get().GetBlock_GlobalTVStation().GetAttachPos(BlockBase.AttachPos.FX).position;
			for (int weatherindex = 0; weatherindex < ListConcerHall.Count; weatherindex++)
			{
				GameSpecialEffectManager.Get().CreateEffect(
					missilepos,
					GameEffect.eType.Fx_Special_Global_TV_Missile.ToString(),
					GameSpecialEffect_AwardProjectile.MakeParam(
					GameMapManager.Get().GetBlock_GlobalTVStation().BlockID,
					ListConcerHall[weatherindex].BlockID
					)
				);
				//コンサートホールに入場料増加の表示
				GameMapManager.Get().GetBlock(ListConcerHall[weatherindex].BlockID).CreateEffect(GameEffect.eType.Fx_Block_ImageFont_IncAdmission.ToString(),1.3f);
				
			}
		}
		base.EndApplyStatus();
	}

	private void SayGlobalTv()
	{
		PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_GLOBAL_TV_ARRIVED);
	}

}

/*
 * Places a player on a block instantly, with no step animation. ParseParam reads the player UID
 * and block ID and resolves the player. ApplyStatus then moves the model to the block's player
 * attach point, updates the player's status block ID and tells the map that the player left and
 * arrived.
 */
using System.Collections.Generic;
using UnityEngine;
using common;
using common.dto.game;
using common.logic.game;
using common.util;

public class ClientGameOperation_MovePlayerImmediately : ClientGameOperationBase_OneShot
{
    GamePlayer Who = null;
    int BlockID = 0;

    public ClientGameOperation_MovePlayerImmediately()
        : base(GameOperationID.MOVEPLAYER_IMMEDIATELY, 0, 0)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);
        long PlayerUID = 0;
        common.logic.game.GameOperationParam.ParseParam_MOVEPLAYER_IMMEDIATELY(Params, ref PlayerUID, ref BlockID);
        Who = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(PlayerUID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();
        Who = null;
        // BlockID resets to Protocol.InvalidObjectID rather than 0 between uses.
        BlockID = Protocol.InvalidObjectID;
    }

    protected override void ApplyStatus()
    {
        // The status edits below sit between BeginApplyStatus and EndApplyStatus.
        base.BeginApplyStatus();

        BlockBase Block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(BlockID);
        Transform AttachTransform = Block.GetAttachPos(BlockBase.AttachPos.PLAYER);
        Who.transform.position = AttachTransform.position;

        game_status_player StatusPlayer = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetPlayerStatus(Who.UserID);
        // Leave is reported before the status block ID is overwritten, and arrive is reported
        // after it, so the two calls can name different blocks.
        AbstractGlobalInstance<GameMapManager>.Get().OnPlayerLeaveBlock(Who.current_block_id, Who.UserID);
        StatusPlayer.current_block_id = BlockID;
        AbstractGlobalInstance<GameMapManager>.Get().OnPlayerArriveBlock(Who.current_block_id, Who.UserID);

        base.EndApplyStatus();
    }
}

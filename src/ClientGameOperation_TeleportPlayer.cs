/*
 * Reads a skill teleport's player, block and reason into the teleport base's Who, BlockID and Why,
 * resolving the player from the parsed UID.
 */
using System.Collections.Generic;

public class ClientGameOperation_TeleportPlayer : ClientGameOperation_TeleportPlayer_Base
{
    public ClientGameOperation_TeleportPlayer()
        : base(common.logic.game.GameOperationID.TELEPORT_PLAYER_SKILL)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        long who = 0;
        common.logic.game.GameOperationParam.ParseParam_TELEPORT_PLAYER_SKILL(Params, ref who, ref BlockID, ref Why);
        this.Who = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(who);
    }
}

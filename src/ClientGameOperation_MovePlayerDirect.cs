/*
 * Reads the direct-move parameters into the teleport base's BlockID and Who, resolving the player
 * from the parsed UID.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOperation_MovePlayerDirect : ClientGameOperation_TeleportPlayer_Base
{
    public ClientGameOperation_MovePlayerDirect()
        : base(GameOperationID.MOVEPLAYER_DIRECT)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        long WhoUID = 0;
        common.logic.game.WhyMove Why = WhyMove.NONE;
        // Why is read into a local and is not kept after parsing.
        common.logic.game.GameOperationParam.ParseParam_MOVEPLAYER_DIRECT(Params, ref Why, ref WhoUID, ref BlockID);
        Who = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(WhoUID);
    }
}

/*
 * Removes star cards in one shot. The parameters give a player ID, which the player manager
 * resolves to a player, and the instance IDs of the cards. Those cards are removed from the shared
 * game status under that player's user ID.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_RemoveStarCards : ClientGameOperationBase_OneShot
{
    protected GamePlayer Who;
    protected List<long> RemovedStarCardInstanceLists = new List<long>();


    public ClientGameOpertation_RemoveStarCards() : base(GameOperationID.REMOVE_STARCARD, 0, 0) { }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        // Emptied before parsing so that IDs from an earlier use of this instance don't carry
        // over.
        RemovedStarCardInstanceLists.Clear();
        long playerID = 0;
        GameOperationParam.ParseParam_REMOVE_STARCARD(Params, ref playerID, ref RemovedStarCardInstanceLists);
        Who = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(playerID);
    }
    protected override void ResetParamData()
    {
        base.ResetParamData();
        Who = null;
        RemovedStarCardInstanceLists.Clear();
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        AbstractGlobalInstance<GameManager>.Get().GameStatus.RemoveStarCard(Who.UserID, RemovedStarCardInstanceLists);

        EndApplyStatus();
    }
}

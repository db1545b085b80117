/*
 * Two one-shot operations that change star-card ownership. The give operation resolves the
 * receiving player during parsing and passes that player's user ID and the parsed list of card
 * instance IDs to the game status. The move operation parses the source player, one card instance
 * and the target player, then asks the game status to move that card.
 */
using System;
using System.Collections.Generic;
using common.logic.game;


public class ClientGameOpertation_GiveStarCards : ClientGameOperationBase_OneShot
{
	protected GamePlayer Who;
    protected List <Int64> GetStarCardInstanceLists = new List<Int64>();

    public ClientGameOpertation_GiveStarCards() : base(GameOperationID.GET_STARTCARD) 
    {
    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);

        // The list is reused between runs and filled by ref, so it is emptied before parsing.
        GetStarCardInstanceLists.Clear();

        Int64 WhoID = 0;
        GameOperationParam.ParseParam_GET_STARTCARD(Params, ref WhoID, ref GetStarCardInstanceLists);
        // The player is resolved once here, and ApplyStatus reads its UserID.
        Who = GamePlayerManager.Get().GetPlayer(WhoID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        Who = null;
        GetStarCardInstanceLists.Clear();
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        // The ID passed on is the one the player object reports.
        GameManager.Get().GameStatus.GiveStarCard(Who.UserID, GetStarCardInstanceLists);

        EndApplyStatus();
    }
}

public class ClientGameOpertation_MoveStarCards : ClientGameOperationBase_OneShot
{
    private Int64 WhoFrom;
    private Int64 StarCardInstID;
    private Int64 WhoTo;

    public ClientGameOpertation_MoveStarCards() : base(GameOperationID.MOVE_STARCARD) 
    {
    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);

        // Zeroed before parsing so that no earlier run's values remain in these fields.
        WhoFrom = 0;
        StarCardInstID = 0;
        WhoTo = 0;
        GameOperationParam.ParseParam_MOVE_STARCARD(Params, ref WhoFrom, ref StarCardInstID, ref WhoTo);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        WhoFrom = 0;
        StarCardInstID = 0;
        WhoTo = 0;
    }

	protected override void ApplyStatus()
    {
        BeginApplyStatus();

        // Arguments follow the parse order: source player, card instance, target player.
        GameManager.Get().GameStatus.MoveStarcard(WhoFrom, StarCardInstID, WhoTo);

        EndApplyStatus();
    }
}

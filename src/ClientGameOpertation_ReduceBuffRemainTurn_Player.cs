/*
 * Sets the remaining turns of a player's active buff as one step of a flow. MakeInternalStep
 * registers a single one-shot step, and that step calls ApplyStatus. ApplyStatus writes the parsed
 * turn count into the player status's current buff.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_ReduceBuffRemainTurn_Player : ClientGameOperationBase_FlowStep
{
    protected long Who;
    protected int BuffID;
    protected int RemainTurn;

    public ClientGameOpertation_ReduceBuffRemainTurn_Player() : base(GameOperationID.REDUCE_BUFF_REMAIN_TURN_PLAYER)
    {
         
    }

    protected override void ParseParam(List<long> Params)
    {
        GameOperationParam.ParseParam_REDUCE_BUFF_REMAIN_TURN_PLAYER(Params, ref Who, ref BuffID, ref RemainTurn);
    }

    protected override void ResetParamData()
    {
        Who    = 0;
        BuffID  = -1;
        RemainTurn = 0;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        var Player = GameManager.Get().GameStatus.GetPlayerStatus(Who);
        // The value is assigned as received; the buff ID is not checked against the player's
        // current buff.
        Player.current_buff.remain_turn = RemainTurn;

        EndApplyStatus();
    }

    protected override void MakeInternalStep()
    {
        // The flow base runs this step; it is the only place ApplyStatus is invoked in this class.
        this.FlowControl.AddStep_OneShot("Reduce Remain Turn", DoStep_ReduceRemainTrun);
    }

    private void DoStep_ReduceRemainTrun()
    {
        ApplyStatus();
    }
}

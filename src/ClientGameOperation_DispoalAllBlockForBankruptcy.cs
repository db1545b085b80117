/*
 * Applies the state change of a bankrupt player giving up all their blocks. The parameters name
 * the player, their money after the disposal and the block IDs, and ApplyStatus passes them to the
 * game status in one call between BeginApplyStatus and EndApplyStatus.
 */
using System.Collections.Generic;

using UnityEngine;
using common;
using common.logic.game;

public class ClientGameOperation_DispoalAllBlockForBankruptcy : ClientGameOperationBase_OneShot
{
    protected GamePlayer Who = null;
    protected long AfterMoney = 0;
    protected long AfterTotalMoney = 0;
    protected List<int> BankruptcyBlocks = new List<int>();

    public ClientGameOperation_DispoalAllBlockForBankruptcy() : base(GameOperationID.DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY, 0, 0)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        // Cleared before parsing so block IDs from an earlier use of this shared instance do not
        // carry over.
        BankruptcyBlocks.Clear();
        long UserID = 0;
        GameOperationParam.ParseParam_DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY(Params, ref UserID, ref AfterMoney, ref AfterTotalMoney, ref BankruptcyBlocks);
        Who = GamePlayerManager.Get().GetPlayer(UserID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        Who = null;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        GameManager.Get().GameStatus.DisposalAllBlocksForBankruptcy(Who.UserID, AfterMoney, AfterTotalMoney, BankruptcyBlocks);
        

        EndApplyStatus();
    }
}

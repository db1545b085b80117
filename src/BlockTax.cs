/*
 * Creates the bank money display in InitBlock, and computes the tax for the local player by
 * passing that player's user ID to the MoneyCalculator.
 */
using UnityEngine;
using common.logic.game;
using common;
using GDE;
using GDS = GDS_ClientDefine;
using DTO = common.dto.game;
using protocol.recv;



/// <summary>
/// 세금 징수 블럭
/// </summary>
public class BlockTax : BlockBase
{



    TaxBankMoney BankMoney;
    protected override void InitBlock(int BlockID)
    {
        base.InitBlock(BlockID);
        BankMoney = TaxBankMoney.Create(this);
    }

    


    public long CalMoney_Tax()
    {
        GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_Tax(player.UserID);
    }
}

/*
 * Copies the tax bank's money and payer count from the operation's parameters into the shared
 * global game status in one shot.
 */
using System.Collections.Generic;

using common.util;
using common.logic.game;

public class ClientGameOpertation_SetTaxBankData : ClientGameOperationBase_OneShot
{
    protected int PayerCount;
    protected long TaxBankMoney;
    public ClientGameOpertation_SetTaxBankData() : base(GameOperationID.SET_TAXBANK_DATA, 0, 0) { }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        // The parser takes the money before the payer count, the reverse of the field order above.
        GameOperationParam.ParseParam_SET_TAXBANK_DATA(Params, ref TaxBankMoney, ref PayerCount);
    }
    protected override void ResetParamData()
    {
        base.ResetParamData();
        TaxBankMoney = 0;
        PayerCount = 0;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.tax_bank_money = TaxBankMoney;
        AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.tax_bank_pay_count = PayerCount;

        EndApplyStatus();
    }
}

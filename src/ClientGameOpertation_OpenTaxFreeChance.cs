/*
 * Opens the tax-free chance in one shot from a server dice number and a tax amount. The dice
 * number goes into the shared game status, and the center stage and the open animation receive the
 * copied parameters. The block tooltip button and any open in-game windows are then shut.
 */
using System.Collections.Generic;

using common.util;
using common.logic.game;

public class ClientGameOpertation_OpenTaxFreeChance : ClientGameOperationBase_OneShot
{
    protected int ServerTaxFreeDiceNumber;
    protected long TaxMoney;
    public ClientGameOpertation_OpenTaxFreeChance() : base(GameOperationID.OPEN_TAX_FREE_CHANCE, 0, 0) { }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        GameOperationParam.ParseParam_OPEN_TAX_FREE_CHANCE(Params, ref ServerTaxFreeDiceNumber,  ref TaxMoney);
    }
    protected override void ResetParamData()
    {
        base.ResetParamData();
        ServerTaxFreeDiceNumber = 0;
        TaxMoney = 0;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.tax_free_chance_stage_dice_no = ServerTaxFreeDiceNumber;
        AbstractGlobalInstance<GameMapManager>.Get().OpenCenterStage(ID, CopyParams);

        // Unlike the close operation, no completion callback is passed here.
        AbstractGlobalInstance<GameUI>.Get().PlayGameOperationAni(GameOperationID.OPEN_TAX_FREE_CHANCE, CopyParams, null);
        AbstractGlobalInstance<GameUI>.Get().MainUI_InactiveBlockTooltipButton();
        AbstractGlobalInstance<WindowInGameManager>.Get().ForceQuitWindows();

        EndApplyStatus();
    }
}

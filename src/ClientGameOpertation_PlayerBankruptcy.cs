/*
 * Handles a player going bankrupt. The player found from the parsed user ID plays a sad animation
 * at parse time, and ApplyStatus later hands the user ID to the game status bankruptcy processing.
 */
using System.Collections.Generic;

using UnityEngine;

using common;
using common.logic.game;

public class ClientGameOpertation_PlayerBankruptcy : ClientGameOperationBase_OneShot
{
    protected GamePlayer Who = null;

    public ClientGameOpertation_PlayerBankruptcy()
        : base(GameOperationID.PLAYER_BANKRUPTCY, 2.25f, 0)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        long UserID = 0;
        GameOperationParam.ParseParam_PLAYER_BANKRUPTCY(Params, ref UserID);
        Who = GamePlayerManager.Get().GetPlayer(UserID);

		// Guarded so an unknown user ID skips the animation instead of throwing.
		if( Who != null )
		{
			Who.Model.DoSocialAni( GamePlayerModelBase.SocialAniType.Sad );
		}
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        Who = null;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        GameManager.Get().GameStatus.ProcessBankruptcy(Who.UserID);

        EndApplyStatus();
    }
}

/*
 * Plays a dice roll for one player. The roll starts inside ParseParam rather than in ApplyStatus:
 * the dice UI animation starts, and the player's dice show one or two values depending on
 * DiceCount. A time of 1.5 is passed to the one-shot base along with the operation id.
 */
using System.Collections.Generic;
using UnityEngine;
using common;
using common.logic.game;

public class ClientGameOpertation_RollingDice : ClientGameOperationBase_OneShot
{
	GamePlayer Who = null;
	int DiceNo_1 = 0;
	int DiceNo_2 = 0;
    bool DiceControl = false;
    bool TaxFree = false;
    int DiceCount = 0;

    public ClientGameOpertation_RollingDice()
		: base( GameOperationID.ROLLING_DICE, 1.5f ) // Hack time
	{
	}

	protected override void ParseParam( System.Collections.Generic.List< long > Params )
	{
		base.ParseParam( Params );

		long player_id = 0;
        GameOperationParam.ParseParam_ROLLING_DICE( Params, ref player_id, ref DiceNo_1, ref DiceNo_2, ref DiceControl, ref TaxFree, ref DiceCount );
		Who = GamePlayerManager.Get().GetPlayer( player_id );
		RollDice();
	}

	protected override void ResetParamData()
	{
		base.ResetParamData();

		Who = null;
		DiceNo_1 = 0;
		DiceNo_2 = 0;
        TaxFree = false;
        DiceControl = false;
        // After a reset DiceCount is 2, which is the double-roll case, while the field starts at
        // 0.
        DiceCount = 2;
    }

	void RollDice()
	{
        GameUI.Get().PlayGameOperationAni( GameOperationID.ROLLING_DICE, CopyParams );

        // Any count other than 1 or 2 only logs an error; for example, a DiceCount of 3 rolls no
        // dice.
        if (DiceCount == 1)
            Who.Dice.Roll_Single(DiceNo_1, null);
        else if(DiceCount == 2)
            Who.Dice.Roll_Double( DiceNo_1, DiceNo_2, null );
        else
            common.log.error("Check Dice Count!!!!");
	}
}

/*
 * Plays an end-of-game warning without changing game state. The base class is built with the ID
 * given by each subclass, and ApplyStatus only starts the matching UI animation between
 * BeginApplyStatus and EndApplyStatus.
 */
using UnityEngine;
using common;
using common.logic.game;

public class ClientGameOpertation_EndGameWarning : ClientGameOperationBase_OneShot
{

    public ClientGameOpertation_EndGameWarning(GameOperationID optID) : base(optID, 0, 0)
    {
    }


    protected override void ApplyStatus()
    {
        this.BeginApplyStatus();
        // The null callback means the operation does not wait for the animation to finish.
        GameUI.Get().PlayGameOperationAni(this.ID, this.CopyParams, null);
        this.EndApplyStatus();
    }


}

public class ClientGameOpertation_EndGameWarning_Resort : ClientGameOpertation_EndGameWarning
{
    public ClientGameOpertation_EndGameWarning_Resort() : base(GameOperationID.ENDGAME_WARNING_RESORT)
    {
    }
}


public class ClientGameOpertation_EndGameWarning_Dome6 : ClientGameOpertation_EndGameWarning
{
    public ClientGameOpertation_EndGameWarning_Dome6() : base(GameOperationID.ENDGAME_WARNING_DOME_6)
    {
    }
}

public class ClientGameOpertation_EndGameWarning_Monopoly : ClientGameOpertation_EndGameWarning
{
    public ClientGameOpertation_EndGameWarning_Monopoly() : base(GameOperationID.ENDGAME_WARNING_MONOPOLY_3)
    {
    }
}

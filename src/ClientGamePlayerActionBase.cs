using System;
using System.Collections.Generic;

using common.logic.game;
using common.protocol;

/// <summary>
/// Base of a player action: the choice the server asks the local player for. StartAction opens the
/// action's window; the choice goes back through SendPlayerActionResult, which ends the action.
/// An action not answered by ExpiredTime (server time) ends by itself, and the server then decides.
/// </summary>
public class ClientGamePlayerActionBase
{
    public ClientGamePlayerActionBase(PlayerActionID ID) { this.ID = ID; }

    public PlayerActionID ID { get; protected set; }
    public bool IsDoing { get; protected set; }

    protected DateTime ExpiredTime;
    protected List<long> CopyParams = new List<long>();

    /// <summary>
    /// Params are copied, so later changes to the caller's list do not reach the action.
    /// </summary>
    public virtual void StartAction(DateTime ExpiredTime, List<long> Params)
    {
        this.ExpiredTime = ExpiredTime;
        CopyParams.Clear();
        CopyParams.AddRange(Params);

        IsDoing = true;
        Handle_OnStartAction(CopyParams);
    }

    /// <summary>
    /// True while the action is open.
    /// </summary>
    public virtual bool Update()
    {
        if (IsDoing && IsExpired())
            EndAction();

        return IsDoing;
    }

    public void EndAction()
    {
        if (IsDoing == false)
            return;

        IsDoing = false;
        Handle_OnEndAction();
    }

    protected virtual void Handle_OnStartAction(List<long> Params) { }

    protected virtual void Handle_OnEndAction() { }

    /// <summary>
    /// Sends the choice as rep_player_action and ends the action. In the tutorial there is no
    /// server, so the current tutorial step gets the message instead.
    /// </summary>
    protected void SendPlayerActionResult(List<long> UserSelection)
    {
        c2g.rep_player_action msg = new c2g.rep_player_action();
        msg.action_id = (int)ID;
        msg.user_selection_list.AddRange(UserSelection);

        EndAction();

        if (SceneSharedData.Instance.IsTutorial)
            AbstractGlobalInstance<TutorialManager>.Get().OnNetEvent_PlayerAction(msg);
        else
            Singleton.Component.SingletonComponent<Network.Game.GameHandler>.Instance.try_send(msg.msg_id, msg);
    }

    protected bool IsExpired()
    {
        return ExpiredTime <= AbstractGlobalInstance<GameManager>.Get().CurrentServerTime;
    }
}

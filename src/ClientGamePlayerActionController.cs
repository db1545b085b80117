using System;
using System.Collections.Generic;
using UnityEngine;

using common;
using common.logic.game;
using common.net.msg.game;
using common.protocol;

/// <summary>
/// Opens the player action the server (or the tutorial) asks for, by its PlayerActionID, and keeps
/// it updated until it ends. A new request ends the action still open.
/// </summary>
public class ClientGamePlayerActionController : AbstractGlobalInstance<ClientGamePlayerActionController>
{
    /// <summary>
    /// Holds one instance per PlayerActionID, and the same object serves every request for that ID.
    /// </summary>
    private Dictionary<PlayerActionID, ClientGamePlayerActionBase> Actions = new Dictionary<PlayerActionID, ClientGamePlayerActionBase>();
    private ClientGamePlayerActionBase DoingAction;

    public ClientGamePlayerActionController()
    {
        ClientGamePlayerActionBase[] all = new ClientGamePlayerActionBase[]
        {
            new ClientGamePlayerAction_PLAYORDER_CARD_SELECT(),
            new ClientGamePlayerAction_ROLLING_DICE(),
            new ClientGamePlayerAction_ROLLING_DICE_TAX(),
            new ClientGamePlayerAction_SelectBlock_Airplane(),
            new ClientGamePlayerAction_SelectBlock_UpgradeConcertHall(),
            new ClientGamePlayerAction_SelectBlock_OpenAward(),
            new ClientGamePlayerAction_SelectBlock_SkillTarget(),
            new ClientGamePlayerAction_SELECT_PLAYER(),
            new ClientGamePlayerAction_SELECT_ESCAPEWAY(),
            new ClientGamePlayerAction_SELECT_PAYMENT_METHOD(),
            new ClientGamePlayerAction_SELECT_MINIGAME(),
            new ClientGamePlayerAction_BUILD_RESORT(),
            new ClientGamePlayerAction_HOST_CONCERTHALL(),
            new ClientGamePlayerAction_UPGRADE_CONCERTHALL(),
            new ClientGamePlayerAction_TAKEOVER_CONCERTHALL(),
            new ClientGamePlayerAction_REVIVE_CONCERTHALL(),
            new ClientGamePlayerAction_USE_SMCARD(),
            new ClientGamePlayerAction_DISCARD_SMCARD_SELECT(),
        };
        for (int i = 0; i < all.Length; ++i)
        {
            // Add throws on a duplicate ID, so two action classes with the same ID stop the
            // constructor.
            Actions.Add(all[i].ID, all[i]);
        }
    }

    void Update()
    {
        // When Update returns false the action has finished by itself, and it is dropped without
        // EndAction.
        if (DoingAction != null && DoingAction.Update() == false)
        {
            DoingAction = null;
        }
    }

    public void StartPlayerAction(g2c.req_player_action msg)
    {
        // action_expired_time_utc is read as DateTime ticks in UTC.
        StartPlayerAction((PlayerActionID)msg.action_id, new DateTime(msg.action_expired_time_utc, DateTimeKind.Utc), msg.user_choice_list);
    }

    public void StartPlayerAction(PlayerActionID ActID, DateTime ExpiredTime, List<long> Params)
    {
        ClientGamePlayerActionBase action;
        // An unregistered ID is only logged, and the action already open stays open.
        if (Actions.TryGetValue(ActID, out action) == false)
        {
            common.log.error("ClientGamePlayerActionController.StartPlayerAction -- Not Registed Action : {0}", ActID);
            return;
        }

        // Ends the open action before the new one starts. This applies even to the same ID, whose
        // object is ended and then started again.
        EndPlayerAction();

        DoingAction = action;
        DoingAction.StartAction(ExpiredTime, Params);
    }

    public void EndPlayerAction()
    {
        if (DoingAction != null)
        {
            DoingAction.EndAction();
            DoingAction = null;
        }
    }

    /// <summary>
    /// The action has already ended when its choice was sent; a refused choice is only logged and
    /// the server then decides for the player.
    /// </summary>
    public void OnEventServerResult(PlayerActionID ActID, result_code Result)
    {
        if (Result != result_code.succeed)
        {
            common.log.error("ClientGamePlayerActionController.OnEventServerResult -- {0} : {1}", ActID, Result);
        }
    }

    /// <summary>
    /// These events go to the registered PLAYORDER_CARD_SELECT action whether or not it is the open
    /// one.
    /// </summary>
    public void OnExtraEvent_PLAYORDER_CARD_SELECT_Select(long Who, int CardNo)
    {
        (Actions[PlayerActionID.PLAYORDER_CARD_SELECT] as ClientGamePlayerAction_PLAYORDER_CARD_SELECT).OnExtraEvent_Select(Who, CardNo);
    }

    public void OnExtraEvent_PLAYORDER_CARD_SELECT_SetResult(List<long> TurnOrderUserList)
    {
        (Actions[PlayerActionID.PLAYORDER_CARD_SELECT] as ClientGamePlayerAction_PLAYORDER_CARD_SELECT).OnExtraEvent_SetResult(TurnOrderUserList);
    }

    public static void CreateInstance()
    {
        // Only one controller object exists; a second call does nothing while one is present.
        if (null == ClientGamePlayerActionController.Get())
        {
            GameObject Controller = new GameObject("__GAME_PLAYERACTION_CONTROLLER");
            Controller.transform.position = Vector3.zero;
            Controller.AddComponent<ClientGamePlayerActionController>();
        }
    }
}

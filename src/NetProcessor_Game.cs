using common.net.msg.game;
using common.protocol;
using Singleton.Component;

/// <summary>
/// The game server connection (SceneSharedData.GameSrvInfo). After authentication with the web
/// session, GAME_CONNECT joins the stage and enters its room, GAME_REENTERSTAGE reenters it, and
/// VALIDATE_GAME_CONNECT asks whether the stage still runs (OnComplete: 1 if so). In the game a
/// lost connection, or three missed pongs, is connected again with a reenter; a pause closes the
/// socket until MSG_FORCE_CONNECT. GameManager takes the join and reenter replies as well.
/// </summary>
public class NetProcessor_Game : NetProcessor
{
	public const int MSG_PAUSE = 1;
	public const int MSG_FORCE_CONNECT = 2;

	const float RECONNECT_WAIT_TIME = 3.0f;

	NetStateID _connect_state = NetStateID.GAME_CONNECT;
	bool _paused = false;
	bool _reenter_shown = false;

	public NetProcessor_Game()
	{
		FlowControl.AddState(NetStateID.GAME_CONNECT, () => ConnectGameServer(NetStateID.GAME_CONNECT));
		FlowControl.AddState(NetStateID.GAME_REENTERSTAGE, () => ConnectGameServer(NetStateID.GAME_REENTERSTAGE));
		FlowControl.AddState(NetStateID.VALIDATE_GAME_CONNECT, () => ConnectGameServer(NetStateID.VALIDATE_GAME_CONNECT));
		FlowControl.AddState(NetStateID.GAME_RUNNING, OnEnter_Running, OnUpdate_Running);
		// This state has no handlers and holds until MSG_FORCE_CONNECT.
		FlowControl.AddState(NetStateID.GAME_PAUSE, null);
		FlowControl.AddState(NetStateID.GAME_WAIT_RECONNECT, OnEnter_WaitReconnect, OnUpdate_WaitReconnect);
	}

	protected override NetStateID FirstState { get { return NetStateID.GAME_CONNECT; } }

	bool IsValidate { get { return _connect_state == NetStateID.VALIDATE_GAME_CONNECT; } }

	void ConnectGameServer(NetStateID state)
	{
		// Every connect state records itself here. A failure then retries the same kind of
		// connection, and IsValidate can tell a check from a game connection.
		_connect_state = state;
		Network.Game.ConnectionInfo info = SceneSharedData.Instance.GameSrvInfo;
		if (info == null || !info.ValidateConnectionInfo())
			OnConnectFailed();
		else
			Connect(info.GetIPAddress(), info.PORT);
	}

	void OnEnter_Running()
	{
		// Later connections come back into the stage.
		_connect_state = NetStateID.GAME_REENTERSTAGE;
		// Hides the dialog only if this processor showed it.
		if (_reenter_shown && AbstractGlobalInstance<UINetwork_ReenterGame>.Get() != null)
			AbstractGlobalInstance<UINetwork_ReenterGame>.Get().Hide();
		_reenter_shown = false;
	}

	void OnUpdate_Running()
	{
		GameManager gm = AbstractGlobalInstance<GameManager>.Get();
		if (gm != null && !gm.IsGameEnd && gm.IsPingPongError())
		{
			common.log.error("NetProcessor_Game: no pong, connecting again");
			// Closing takes the lost-connection path, which connects again with a reenter.
			Handler.CloseNow();
		}
	}

	void OnEnter_WaitReconnect()
	{
		if (AbstractGlobalInstance<UINetwork_ReenterGame>.Get() != null)
		{
			AbstractGlobalInstance<UINetwork_ReenterGame>.Get().Show();
			_reenter_shown = true;
		}
	}

	void OnUpdate_WaitReconnect()
	{
		// Tries again RECONNECT_WAIT_TIME (3 s) after entering the wait. A failed attempt comes
		// back here and waits again.
		if (FlowControl.GetCurrentStateDoingTime() >= RECONNECT_WAIT_TIME)
			FlowControl.ChangeState(_connect_state);
	}

	protected override void OnConnectFailed()
	{
		// A check fails once and reports 0. A game connection waits and tries again, with no limit
		// on the number of attempts.
		if (IsValidate)
			Fail();
		else
			FlowControl.ChangeState(NetStateID.GAME_WAIT_RECONNECT);
	}

	protected override void OnDisconnected()
	{
		GameManager gm = AbstractGlobalInstance<GameManager>.Get();
		// A pause closes the socket on purpose, and an ended game needs no link, so neither leads
		// to a reconnect.
		if (_paused || (gm != null && gm.IsGameEnd))
			return;
		OnConnectFailed();
	}

	public override void OnEvent(int msg)
	{
		// A check ignores pause and force-connect events.
		if (IsValidate)
			return;
		if (msg == MSG_PAUSE)
		{
			// GameHandler closes the socket.
			_paused = true;
			FlowControl.ChangeState(NetStateID.GAME_PAUSE);
		}
		else if (msg == MSG_FORCE_CONNECT && _paused)
		{
			// Only honoured while paused, so a repeated force-connect does nothing.
			_paused = false;
			FlowControl.ChangeState(_connect_state);
		}
	}

	/// <summary>A check ends with 0; in the game the player goes back to the lobby.</summary>
	void Fail()
	{
		Disconnect();
		// Disconnect runs first in both cases. A check ends with Complete and never calls End.
		if (IsValidate)
		{
			Complete(0);
			return;
		}
		End();
		if (AbstractGlobalInstance<GameManager>.Get() != null)
			AbstractGlobalInstance<GameManager>.Get().GoToLobby();
	}

	public override bool OnNetEvent(wheader data)
	{
		SceneSharedData shared = SceneSharedData.Instance;
		string session_id = SingletonComponent<Network.Web.WebHandler>.Instance.session_id();
		switch (data.id)
		{
		case message_id.g2c_ntf_start_authentication:
			{
				c2g.req_acthentication req = new c2g.req_acthentication();
				req.device_id = shared.DeviceID;
				req.web_session_id = session_id;
				req.auth_token = Handler.auth_token;
				req.gameinfo_id = shared.GameInfoID;
				Handler.try_send(req.msg_id, req);
			}
			return true;

		case message_id.g2c_rep_authentication:
			if ((result_code)((g2c.rep_authentication)data.data).result != result_code.succeed)
			{
				Fail();
			}
			else if (_connect_state == NetStateID.GAME_CONNECT)
			{
				c2g.req_join_stage req = new c2g.req_join_stage();
				req.device_id = shared.DeviceID;
				req.web_session_id = session_id;
				req.stage_uid = shared.GameSrvInfo.StageUID;
				Handler.try_send(req.msg_id, req);
			}
			else if (_connect_state == NetStateID.GAME_REENTERSTAGE)
			{
				c2g.req_reenter_stage req = new c2g.req_reenter_stage();
				req.device_id = shared.DeviceID;
				req.web_session_id = session_id;
				req.stage_uid = shared.GameSrvInfo.StageUID;
				req.is_gamescene = true;
				Handler.try_send(req.msg_id, req);
				// A game under way takes the reply as a player waiting to reenter.
				GameManager gm = AbstractGlobalInstance<GameManager>.Get();
				// The step is left alone while the game is still waiting to get ready.
				if (gm != null && gm.CurStep != GameManager.PlayStep.WAIT_READYGAME)
					gm.CurStep = GameManager.PlayStep.TRY_AGAIN_REENTER;
			}
			else
			{
				// Only reached in VALIDATE_GAME_CONNECT. The check sends no device id.
				c2g.req_validate_stage req = new c2g.req_validate_stage();
				req.web_session_id = session_id;
				req.stage_uid = shared.GameSrvInfo.StageUID;
				Handler.try_send(req.msg_id, req);
			}
			return true;

		case message_id.g2c_rep_join_stage:
			switch ((result_code)((g2c.rep_join_stage)data.data).result)
			{
			case result_code.succeed:
				c2g.req_enter_room req = new c2g.req_enter_room();
				req.user_id = shared.MyID;
				Handler.try_send(req.msg_id, req);
				break;
			// GameManager sends the reenter requests from here on.
			case result_code.try_again_reenter:	FlowControl.ChangeState(NetStateID.GAME_RUNNING);	break;
			// Any other result calls End instead of retrying.
			default:							End();												break;
			}
			// Unlike the other handled replies this returns false, as GameManager takes the join
			// reply as well.
			return false;

		case message_id.g2c_rep_enter_room:
			if ((result_code)((g2c.rep_enter_room)data.data).result == result_code.succeed)
				FlowControl.ChangeState(NetStateID.GAME_RUNNING);
			else
				Fail();
			return true;

		case message_id.g2c_rep_reenter_stage:
			if ((result_code)((g2c.rep_reenter_stage)data.data).result == result_code.succeed
			|| (result_code)((g2c.rep_reenter_stage)data.data).result == result_code.try_again_reenter)
				FlowControl.ChangeState(NetStateID.GAME_RUNNING);
			else
				End();
			// Returns false for the same reason: GameManager also takes the reenter reply.
			return false;

		case message_id.g2c_rep_validate_stage:
			// A check needs only this reply, so the link is closed before reporting 1 or 0.
			Disconnect();
			Complete((result_code)((g2c.rep_validate_stage)data.data).result == result_code.succeed ? 1 : 0);
			return true;

		case message_id.g2c_ntf_join_stage:
		case message_id.g2c_ntf_enter_room:
			return true;
		}
		return false;
	}
}

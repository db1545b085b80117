using common.net.msg.game;
using common.protocol;
using Singleton.Component;

/// <summary>
/// Finds a match for SceneSharedData.GameInfoID: connects to the match server
/// (ServerIP.GetMatchServerIP), authenticates with the web session and asks to join a match. The
/// matched notice puts the game server into SceneSharedData.GameSrvInfo and OnComplete gets 1; a
/// cancel, the server's cancel (e.g. a timeout) or a failure gives 0. A party match is asked of
/// the community server, whose matched notice enters the game (LobbyManager).
/// </summary>
public class NetProcessor_Match : NetProcessor
{
	readonly bool _is_party;

	public NetProcessor_Match(bool IsParty)
	{
		_is_party = IsParty;
		FlowControl.AddState(NetStateID.MATCH_CONNECT, OnEnter_Connect);
		FlowControl.AddState(NetStateID.PARTY_MATCH, OnEnter_PartyMatch);
	}

	protected override NetStateID FirstState { get { return _is_party ? NetStateID.PARTY_MATCH : NetStateID.MATCH_CONNECT; } }

	void OnEnter_Connect()
	{
		string ip;
		ushort port;
		if (ServerIP.GetMatchServerIP(out ip, out port) == null)
			OnConnectFailed();
		else
			Connect(ip, port);
	}

	void OnEnter_PartyMatch()
	{
		common.net.msg.game.c2cm.req_join_party_match req = new common.net.msg.game.c2cm.req_join_party_match();
		req.quick_matching = false;
		req.game_info_id = SceneSharedData.Instance.GameInfoID;
		if (SingletonComponent<Network.Game.CommunityHandler>.Instance.try_send(req))
			End();
		else
			Complete(0);
	}

	public void RequestCancleMatch()
	{
		if (IsEnd)
			return;
		c2m.req_cancel_match req = new c2m.req_cancel_match();
		if (!Handler.try_send(req.msg_id, req))
			Complete(0);
	}

	protected override void OnConnectFailed()
	{
		Complete(0);
	}

	protected override void OnDisconnected()
	{
		Complete(0);
	}

	public override bool OnNetEvent(wheader data)
	{
		switch (data.id)
		{
		case message_id.m2c_ntf_start_authentication:
			{
				c2m.req_authentication req = new c2m.req_authentication();
				req.device_id = SceneSharedData.Instance.DeviceID;
				req.web_session_id = SingletonComponent<Network.Web.WebHandler>.Instance.session_id();
				req.team_game = false;
				Handler.try_send(req.msg_id, req);
			}
			return true;

		case message_id.m2c_rep_authentication:
			{
				m2c.rep_authentication rep = (m2c.rep_authentication)data.data;
				if ((result_code)rep.result != result_code.succeed)
				{
					Complete(0);
					return true;
				}
				// The game server takes this token in its authentication.
				Handler.auth_token = rep.auth_token;
				c2m.req_join_match req = new c2m.req_join_match();
				req.quick_matching = false;
				req.game_info_id = SceneSharedData.Instance.GameInfoID;
				Handler.try_send(req.msg_id, req);
			}
			return true;

		case message_id.m2c_rep_join_match:
			if ((result_code)((m2c.rep_join_match)data.data).result != result_code.succeed)
				Complete(0);
			return true;

		case message_id.m2c_rep_cancel_match:
			// A failed cancel keeps waiting: the match was already found.
			if ((result_code)((m2c.rep_cancel_match)data.data).result == result_code.succeed)
				Complete(0);
			return true;

		case message_id.m2c_ntf_cancel_match:
			Complete(0);
			return true;

		case message_id.m2c_ntf_succeed_match:
			{
				m2c.ntf_succeed_match ntf = (m2c.ntf_succeed_match)data.data;
				SceneSharedData.Instance.GameSrvInfo = new Network.Game.ConnectionInfo(ntf.ip, (ushort)ntf.port, ntf.stage_uid);
				Complete(1);
			}
			return true;
		}
		return false;
	}
}

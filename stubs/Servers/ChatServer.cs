// Stand-in chat server (channels, chat messages, notices) for tests and the start program; not the product's server.
// Framing and sign-in as in JsonServer (CommunityServer.cs). A signed-in client is put in normal channel DefaultChannel;
// a message sent is broadcast to everyone in the sender's channel of its group (share messages to everyone).
using System.Collections.Generic;
using System.Linq;
using common.net.msg.game;

public class ChatServer : JsonServer
{
	public int DefaultChannel = 1;
	public readonly List<string> Notices = new List<string>();   // answer to req_notice_message

	readonly Dictionary<Client, Dictionary<chat_group_type.id, int>> channels = new Dictionary<Client, Dictionary<chat_group_type.id, int>>();

	public void Notice(common.def.notice_type type, string text)
	{
		SendAll(new ch2c.ntf_notice { type = type, notice_msg = text });
	}

	protected override header StartAuthentication() => new ch2c.ntf_start_authentication();

	protected override void Closed(Client c) => channels.Remove(c);

	protected override void Handle(Client c, header msg)
	{
		if (msg is c2ch.req_authentication auth)
		{
			if (!Authenticate(c, auth.web_session_id))
			{
				Send(c, new ch2c.rep_authentication { result = result_code.fail });
				return;
			}
			Send(c, new ch2c.rep_authentication());
			channels[c] = new Dictionary<chat_group_type.id, int> { [chat_group_type.id.normal] = DefaultChannel };
			Send(c, new ch2c.rep_enter_channel { chat_group_type = chat_group_type.id.normal, channel_uid = DefaultChannel });
			return;
		}
		if (c.uid == 0) return;
		var mine = channels[c];
		switch (msg)
		{
			case c2ch.req_enter_channel m:
				mine[m.chat_group_type] = m.channel_uid;
				Send(c, new ch2c.rep_enter_channel { chat_group_type = m.chat_group_type, channel_uid = m.channel_uid });
				break;
			case c2ch.req_leave_channel m:
				mine.Remove(m.chat_group_type);
				Send(c, new ch2c.rep_leave_channel { chat_group_type = m.chat_group_type, channel_uid = m.channel_uid });
				break;
			case c2ch.req_move_channel m:
				if (m.channel_uid <= 0)
					Send(c, new ch2c.rep_move_channel { result = result_code.failed_to_move_channel_invalid_channel_id });
				else
				{
					mine[chat_group_type.id.normal] = m.channel_uid;
					Send(c, new ch2c.rep_move_channel { channel_uid = m.channel_uid });
				}
				break;
			case c2ch.req_send_message m:
				var group = m.chat_data_type == chat_data_type.id.club_chat ? chat_group_type.id.club : chat_group_type.id.normal;
				bool all = m.chat_data_type >= chat_data_type.id.start_all_msg && m.chat_data_type < chat_data_type.id.end_all_msg;
				if (!mine.TryGetValue(group, out var channel) && !all) break;
				Users.TryGetValue(c.uid, out var user);
				var rep = new ch2c.rep_send_message { channel_uid = channel, account_uid = c.uid, nickname = user?.NICKNAME, chat_data_type = m.chat_data_type, object_id = m.object_id, message_str = m.message_str };
				foreach (var o in Online(o => channels.TryGetValue(o, out var theirs) && (all || theirs.TryGetValue(group, out var ch) && ch == channel)))
					Send(o, rep);
				break;
			case c2ch.req_notice_message _:
				Send(c, new ch2c.rep_notice_message { type = common.def.notice_type.chat_notice, notice_msg_List = Notices.ToList() });
				break;
		}
	}
}

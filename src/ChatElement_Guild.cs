/*
 * Pooled chat element carrying a guild ID and name; both text accessors return the name unchanged,
 * and new instances come from ChatElementPool through MakeElement.
 */
using UnityEngine;

public sealed class ChatElement_Guild : ChatElement
{
	public ulong guildID;
	public string guildName;

	public ChatElement_Guild() : base(ChatElementType.Guild)
	{
	}

	public override string GetString()
	{
		return guildName;
	}

	public override string GetLocalizeString()
	{
		return guildName;
	}

	public override Color GetDefaultColor()
	{
		return DefChatColor.DEF_COLOR_GUILD;
	}

	protected override ChatElement MakeClone()
	{
		return MakeElement(guildID, guildName);
	}

	/// <summary>
	/// Returns null if the pool yields nothing; a reused instance has its fields overwritten here.
	/// </summary>
	public static ChatElement_Guild MakeElement(ulong _guild_id, string _guild_name)
	{
		ChatElement_Guild element = (ChatElement_Guild)ChatElementPool.Load(ChatElementType.Guild);
		if(element != null)
		{
			element.guildID = _guild_id;
			element.guildName = _guild_name;
		}

		return element;
	}
}

/*
 * Pooled chat element holding raw message text, which both text accessors return unchanged.
 */
using UnityEngine;

public sealed class ChatElement_String : ChatElement
{
	public string msg;

	public ChatElement_String() : base(ChatElementType.String)
	{
	}

	public override string GetString()
	{
		return msg;
	}

	public override string GetLocalizeString()
	{
		return msg;
	}

	public override Color GetDefaultColor()
	{
		return DefChatColor.DEF_COLOR_NORMAL;
	}

	protected override ChatElement MakeClone()
	{
		return MakeElement(msg);
	}

	/// <summary>
	/// Example: MakeElement("hi") returns a pooled instance with msg "hi", or null if the pool
	/// gives none.
	/// </summary>
	public static ChatElement_String MakeElement(string _msg)
	{
		ChatElement_String element = (ChatElement_String)ChatElementPool.Load(ChatElementType.String);
		if(element != null)
		{
			element.msg = _msg;
		}

		return element;
	}
}

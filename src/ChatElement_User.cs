/*
 * Pooled chat element for a user's account ID and display name, with the name formatted once at
 * creation.
 */
using UnityEngine;

public class ChatElement_User : ChatElement
{
	public long accountID;
	public string nickName;

	public ChatElement_User() : base(ChatElementType.User)
	{
	}

	public override string GetString()
	{
		return nickName;
	}

	public override string GetLocalizeString()
	{
		return nickName;
	}

	public override Color GetDefaultColor()
	{
		return DefChatColor.DEF_COLOR_USER;
	}

	protected override ChatElement MakeClone()
	{
		// Passing false keeps the already formatted name, so a clone of "Nick :" stays "Nick :"
		// instead of becoming "Nick : :"; the clone also gets both flags reset.
		return MakeElement(accountID, nickName, false);
	}

	/// <summary>
	/// Both flags are reset so a reused instance starts unflagged.
	/// </summary>
	public static ChatElement_User MakeElement(long _account_id, string _nick_name, bool _is_user = true)
	{
		ChatElement_User element = (ChatElement_User)ChatElementPool.Load(ChatElementType.User);
		if(element != null)
		{
			element.accountID = _account_id;
			element.SetUserOpponent(false);
            element.SetUserGuildEventMsg(false);

            string format = _is_user ? "{0} :" : "{0}";
            element.nickName = string.Format(format, _nick_name);
		}

		return element;
	}
}

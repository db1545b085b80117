/*
 * Keeps one static pool per concrete chat element type and routes loads and returns by
 * ChatElementType. Each element type's MakeElement takes its instance from here and
 * ChatElement.Release returns it, so element objects are recycled instead of created per message.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ChatElementPool
{
	public static SelfPoolClass<ChatElement_String> poolString = new SelfPoolClass<ChatElement_String>();
	public static SelfPoolClass<ChatElement_User> poolUser = new SelfPoolClass<ChatElement_User>();
	public static SelfPoolClass<ChatElement_Guild> poolGuild = new SelfPoolClass<ChatElement_Guild>();

	private static Dictionary<ChatElementType, SelfPoolClass<ChatElement_Guild>> poolChatElements = new Dictionary<ChatElementType, SelfPoolClass<ChatElement_Guild>>();

	/// <summary>
	/// Returns null for any type other than String, User or Guild; the MakeElement callers check
	/// for that.
	/// </summary>
	public static ChatElement Load(ChatElementType _type)
	{
		switch (_type)
		{
		case ChatElementType.String: return poolString.Load();
		case ChatElementType.User: return poolUser.Load();
		case ChatElementType.Guild: return poolGuild.Load();
		}
		return null;
	}

	/// <summary>
	/// Casts by the element's own type tag, so a subclass must pass its matching ChatElementType to
	/// the base constructor or the cast throws; null input is ignored.
	/// </summary>
	public static void Unload(ChatElement _data)
	{
		if (_data != null)
		{
			switch (_data.elementType)
			{
			case ChatElementType.String: poolString.Unload((ChatElement_String)_data); break;
			case ChatElementType.User: poolUser.Unload((ChatElement_User)_data); break;
			case ChatElementType.Guild: poolGuild.Unload((ChatElement_Guild)_data); break;
			}

		}
	}
}

public abstract class ChatElement
{
	/// <summary>
	/// Fixed at construction; it drives both pool routing and the widget type check in
	/// ChatElementUI.Init.
	/// </summary>
	public ChatElementType elementType { get; private set; }
	public Color elementColor { get; private set; }

	public void Release()
	{
		ChatElementPool.Unload(this);
	}

	public ChatElement(ChatElementType _element_type)
	{
		elementType = _element_type;
	}

	/// <summary>
	/// Gets a fresh pooled instance from the subclass's MakeClone and copies only the colour onto
	/// it; the guild flags come from MakeClone itself.
	/// </summary>
	public ChatElement Clone()
	{
		ChatElement temp = MakeClone();
		if(temp != null)
		{
			temp.elementColor = this.elementColor;
		}
		return temp;
	}

	public abstract string GetString();
	public abstract string GetLocalizeString();
	public abstract Color GetDefaultColor();
	protected abstract ChatElement MakeClone();

	public void SetColor(Color _color)
	{
		this.elementColor = _color;
	}


	/// <summary>
	/// The user widget reads these two flags to choose its text colour.
	/// </summary>
	public bool IsGuildOpponent { get; private set; }
	public bool IsGuildEventMsg { get; private set; }

	public void SetUserOpponent(bool _isOpponent)
	{
		IsGuildOpponent = _isOpponent;
	}

	public void SetUserGuildEventMsg(bool _isGuildUser)
	{
		IsGuildEventMsg = _isGuildUser;
	}
}

/*
 * Fills a user-info panel through a UILinker with a grade icon and grade text, a nickname text,
 * and a character icon looked up in the game DB. Each setter has an overload that takes the linker
 * names to write to in place of the fixed defaults.
 */
using UnityEngine;


using Network.Web.Client;
using common.net.msg.web.request;
using common.net.msg.web.response;
using common.util;
using common.net.msg.web;

using LitJson;

public class UIComponent_UserInfo : MonoBehaviour
{
    /// <summary>
    /// Writes to the fixed linker names "User_Grade_Icon" and "Grade_Text"; use the overload below
    /// for other names.
    /// </summary>
    public void SetGrade( UILinker _linker, GDE_UserGrade _user_grade )
    {
		// The sprite and the text both come from the same grade value, so the icon and the label
		// always match.
		Helper_Linker.SetSprite(_linker, "User_Grade_Icon", UIUtility.LoadSprite_UserGrade(_user_grade));
		Helper_Linker.SetText(_linker, "Grade_Text", UIUtility.GetAccount_Grade(_user_grade));
    }

	public void SetGrade( UILinker _linker, GDE_UserGrade _user_grade, string _linker_icon_text, string _linker_grade_text )
	{
		Helper_Linker.SetSprite(_linker, _linker_icon_text, UIUtility.LoadSprite_UserGrade(_user_grade));
		Helper_Linker.SetText(_linker, _linker_grade_text, UIUtility.GetAccount_Grade(_user_grade));
	}

	/// <summary>
	/// Writes only to the fixed linker name "UserName_Text"; the overload below takes any name.
	/// </summary>
	public void SetNickName(UILinker _linker, string _nick_name)
	{
		Helper_Linker.SetText(_linker, "UserName_Text", _nick_name);
	}

	public void SetNickName(UILinker _linker, string _nick_name, string _linker_name_text)
	{
		Helper_Linker.SetText(_linker, _linker_name_text, _nick_name);
	}

	/// <summary>
	/// When the character id is not found in the game DB the icon is left unchanged rather than
	/// cleared.
	/// </summary>
	public void SetUserIcon(UILinker _linker, int _char_id)
	{
		// The character's LobbyIconName picks the sprite inside the character icon atlas loaded
		// through ResourceMgr.
		var GDE_Char = common.util.singleton<common.GameDB>.instance.FindCharacter(_char_id);
		if (GDE_Char != null)
		{
			Helper_Linker.SetSprite(_linker, "User_Icon", Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_CHARACTER_ICON, GDE_Char.LobbyIconName));
		}
	}

	public void SetUserIcon(UILinker _linker, int _char_id, string _linker_icon_text)
	{
		// Uses the same lookup as the two-argument version, so an unknown id also leaves this
		// named icon untouched.
		var GDE_Char = common.util.singleton<common.GameDB>.instance.FindCharacter(_char_id);
		if (GDE_Char != null)
		{
			Helper_Linker.SetSprite(_linker, _linker_icon_text, Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_CHARACTER_ICON, GDE_Char.LobbyIconName));
		}
	}
}

/*
 * Popup reporting a send-to-all-friends result: the gold received and a localized description
 * built from the friend count and the gold.
 */
using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;

using common.util;
using common.dto.web;

using Singleton.Data;

using GDS_ClientDefine;


public class UI_PopUpWindow_Friend_AllSend : UI_PopUpWindow_Base
{
    #region

    private UILinker Linker;
    public UI_PopUpWindow_Friend_AllSend() : base(WindowID.POPUP_WINDOW_FRIEND_ALL_SEND, true)
    {

    }
	#endregion
	 
	#region Window Methods
	protected override void InitWindow()
	{
        // Linker must be linked here before Init can set texts by child name.
        Linker = this.GetComponent<UILinker>();
        Linker.LinkAllComponent();
		base.InitWindow();
	}
    #endregion

    #region method

    /// <summary>
    /// The gold value appears both as raw text and as the second argument of the localized
    /// description.
    /// </summary>
    public void Init(int _send_friend_count , long _get_gold)
    {
        Helper_Linker.SetText(Linker, "Value_Text", _get_gold.ToString());
        Helper_Linker.SetText(Linker, "AllSend_Desc_Text", Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_FRIEND_MYFRIEND_SENDPRESENTALL_DESC", _send_friend_count.ToString(), _get_gold.ToString()));
    }
    #endregion
}

/*
 * Fills the profile header: the level as "Lv." plus the number (level 12 gives Lv.12), the
 * nickname, the guild name, and a club mark sprite picked by _mark_id.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_PopUp_ProfileUserInfo : MonoBehaviour
{
    public Text txtLv;
    public Text txtNickName;
    public Text txtGuildName;
    public Image guildMark;

    //------------------------------------------------------------------------------------

    public void Init ( int _level , string _nick_name , string _guild_name , int _mark_id )
    {
        Helper_UI.SetText(txtLv,string.Format("Lv.{0}",_level));
        Helper_UI.SetText(txtNickName,_nick_name);
        Helper_UI.SetText(txtGuildName,_guild_name);

        // Without an assigned mark image, the mark load is skipped.
        if ( null != guildMark )
        {
            guildMark.sprite = UIUtility.LoadSprite_ClubMark(_mark_id);
        }
    }

    //------------------------------------------------------------------------------------
}

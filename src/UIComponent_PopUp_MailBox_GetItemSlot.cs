/*
 * Fills one mail reward line. The label reads as the localized reward name, then " x ", then the
 * formatted count. The icon is loaded from the reward type, id and value. Both go to linked
 * children found by name.
 */
using System.Text;
using UnityEngine;

using common;
using common.dto.web;
using common.util;
using Singleton.Data;

public class UIComponent_PopUp_MailBox_GetItemSlot : ScrollListItem 
{
    //------------------------------------------------------------------------------------

    public void Init ( GDE_RewardType _type , int _id , long _count , long _value )
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("{0} x {1}" , UIUtility.GetRewardType_LocalName(_type,_count,_id,_value) ,UIUtility.Util_MakeMoneyString(_type,_count));

        Helper_Linker.SetText(this,"Value_Text" , sb.ToString());

        Helper_Linker.SetSprite(this,"MailItem_Icon" , UIUtility.LoadSprite_RewardType(_type,_id,_value));
    }

    //------------------------------------------------------------------------------------
}

/*
 * Fills one reward slot: an optional icon loaded from the reward type and two extra values, and an
 * optional text that shows either a formatted amount or a localized reward label. Both entry
 * points share the icon step and skip any Inspector reference left unassigned.
 */
using UnityEngine;
using UnityEngine.UI;
using common;

public class UIComponent_Reward : MonoBehaviour
{
    //=========================================
    // Unity Inspector properties
    //=========================================
    public Image            rewardIcon;
    public Text             valueText;

    //====================================================
    // Functions
    //====================================================
    public void             Init(GDE_RewardType _type, int _count, int _value = 0, int _value1 = 0)
    {
        // The icon is set first and independently of the text, so a slot without a text object
        // still shows its icon.
        SetIcon(_type, _value, _value1);

        if (null != valueText)
        {
            Helper_UI.SetText(valueText, 
                UIUtility.Util_MakeMoneyString(_type, _count));
        }
    }


    public void             Init_RewardName(GDE_RewardType _type, int _count, int _value = 0, int _value1 = 0)
    {
        SetIcon(_type, _value, _value1);

        if (null != valueText)
        {
            Helper_UI.SetText(valueText,
                UIUtility.GetRewardType_Local(_type, _count, _value, _value1));
        }
    }


    void                    SetIcon(GDE_RewardType _type, int _value, int _value1)
    {
        if( null != rewardIcon )
        {
            rewardIcon.sprite = UIUtility.LoadSprite_RewardType(_type, _value, _value1);
        }
    }
}

/*
 * Shows a gacha item: Init looks up the item, fills its icon, grade sprite, name and description,
 * then starts the opening clip. StartAni is not overridden, so the base timing only moves on to
 * the loop clip.
 */
using UnityEngine;
using UnityEngine.UI;
using common;
using common.util;

public class UIComponent_PopUp_Gacha_Item : UIComponent_PopUp_Gacha
{
    #region Serialize Field

    [SerializeField]
    private Text itemNameText;

    [SerializeField]
    private Text itemDescText;

    [SerializeField]
    private Image itemImage;

    /// <summary>
    /// Grade sprite from the item atlas, chosen through UIUtility.GetItem_Guid_SP.
    /// </summary>
    [SerializeField]
    private Image itemGuidImage;

    #endregion // Serialize Field

    #region Function

    public UIComponent_PopUp_Gacha_Item() : base(Client_GachaData.GachaType.Item)
    {
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    public override void Init(Client_GachaData.GachaData _data, Animation _animation)
    {
        // The item ID is not range-checked here; a failed lookup returns before the data or
        // Animation is stored.
        if (null == _data || null == _animation)
        {
            return;
        }

        var itemData = GameDB.instance.FindCharacterItem(_data.itemID);
        if (itemData == null)
        {
            return;
        }
        animation = _animation;
        gachaData = _data;

        if (null != itemImage)
        {
            itemImage.sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_ITEM, itemData.ItemIcon);
        }

        if (null != itemGuidImage)
        {
            itemGuidImage.sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_ITEM, UIUtility.GetItem_Guid_SP(itemData.Grade));
        }

        if (null != itemNameText)
        {
            // Name and description are both keyed by the item's InName.
            itemNameText.text = UIUtility.GetItem_Name_LK(itemData.InName);
        }

        if (null != itemDescText)
        {
            itemDescText.text = UIUtility.GetItem_Desc_LK(itemData.InName);
        }

        Start_Animation();

    }


    #endregion // Function
}

/*
 * Fills and animates one slot in a gacha result popup. Init hides every reward visual first. By
 * gacha type it then shows a currency icon with the gained amount, a star card built on first use,
 * or a character, dice or item sprite looked up in the game database. The stored type then tells
 * SetValue which text field gets the label. Clear stops the slot's animation.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using BestHTTP.Extensions;

using common;
using common.util;
using Singleton.Data;

public class UIComponent_PopUp_Gacha_ResultSlot : MonoBehaviour
{
    public Transform starCardTrans;
    public Image itemImage;
    public Image currencyImage;
    public Text valueText;
    public Text starCardValueText;
    public Animation animation;

    /// <summary>
    /// Created on the first star card result and reused by later Init calls on this slot.
    /// </summary>
    private UIComponent_StarCard_S _starCardUI = null;

    private const string ANI_NAME_GACHA_RESULT_SLOT = "Gacha_ResultSlot";

    /// <summary>
    /// Set in Init before SetValue runs, because SetValue reads it to choose the star card text
    /// over the plain value text.
    /// </summary>
    private Client_GachaData.GachaType _gachaType = Client_GachaData.GachaType.None;

    //------------------------------------------------------------------------------------

    public void Init ( Client_GachaData.GachaData _data )
    {
        // Null data leaves the slot as it was, including its active state.
        if ( null == _data )
        {
            return;
        }

        Helper_UI.SetActive(gameObject, true);

        // The slot can be reused, so visuals from an earlier result are cleared here; only the
        // branch for the current type turns its own visual back on.
        HideReward();

        string value_str = string.Empty;
        // Used as the xN label when no amount string is built. Only the star card case changes it,
        // so characters, dice and items show x1.
        int reward_amount = 1;

        _gachaType = _data.gachaType;

        switch ( _data.gachaType )
        {
            case Client_GachaData.GachaType.Gold:

                SetCurrency(UIUtility.LoadSprite_RewardType(GDE_RewardType.GDE_RT_Gold));

                // Only the gain is shown: prev 1000 and cur 3500 gives 2500, while a drop or no
                // change gives 0.
                long gold = _data.prevGold < _data.curGold ? _data.curGold - _data.prevGold : 0;
                value_str = UIUtility.Util_MakeMoneyString_InsertComma(gold);

            break;

            case Client_GachaData.GachaType.Dia:

                SetCurrency(UIUtility.LoadSprite_RewardType(GDE_RewardType.GDE_RT_Dia));

                long dia = _data.prevDia < _data.curDia ? _data.curDia - _data.prevDia : 0;
                value_str = UIUtility.Util_MakeMoneyString_InsertComma(dia);

            break;

            case Client_GachaData.GachaType.StarCard:

                SetStarCard(_data.starcardID);

                reward_amount = _data.starcardCount;

            break;

            case Client_GachaData.GachaType.Character:

                // If the id is not found, the item image stays hidden but the x1 label is still
                // shown.
                GDS_ClientDefine.GDS_Character character = singleton<GameDB>.instance.FindCharacter(_data.characterID);
                if ( null != character )
                {
                    SetItem(SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_CHARACTER,character.FullbodyImgName));
                }

            break;

            case Client_GachaData.GachaType.Dice:

                GDS_ClientDefine.GDS_Dice dice = singleton<GameDB>.instance.FindDice(_data.diceID);
                if ( null != dice )
                {
                    SetItem(SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_DICE_ICON,dice.IconName));
                }

            break;

            case Client_GachaData.GachaType.Item:

                GDS_ClientDefine.GDS_CharacterItem item = singleton<GameDB>.instance.FindCharacterItem(_data.itemID);
                if ( null != item )
                {
                    SetItem(SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_ITEM,item.ItemIcon));
                }

            break;
        }

        // Only the currency cases fill value_str; the others fall back to the count, so 3 star
        // cards gives x3.
        if ( string.IsNullOrEmpty(value_str) )
        {
            value_str = String.Format("x{0}",reward_amount);
        }

        SetValue(value_str);

        // 애니메이션 실행
        AnimationUtil.ResetAni(animation,ANI_NAME_GACHA_RESULT_SLOT);
        // The reset before this call makes a reused slot replay the result animation from the
        // start, once, at normal speed.
        AnimationUtil.PlayAnimation(animation,ANI_NAME_GACHA_RESULT_SLOT,WrapMode.Once,1.0f);

        PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_DECK_SLOT_SET, false);
    }

    //------------------------------------------------------------------------------------

    public void Clear ()
    {
        // 애니메이션 멈춤.
        AnimationUtil.StopAnimation(animation);
    }

    //------------------------------------------------------------------------------------

    private void HideReward ()
    {
        Helper_UI.SetActive(starCardTrans,false);
        Helper_UI.SetActive(itemImage, false);
        Helper_UI.SetActive(currencyImage, false);
        Helper_UI.SetActive(valueText, false);
    }

    //------------------------------------------------------------------------------------

    private void SetValue ( string _str_value )
    {
        // For star cards the count goes on the card's own text and the general value text is
        // hidden.
        if ( Client_GachaData.GachaType.StarCard == _gachaType )
        {
            Helper_UI.SetActive(valueText, false);

            if ( null != starCardValueText )
            {
                starCardValueText.text = _str_value;
            }
        }
        else
        {
            Helper_UI.SetActive(valueText, true);

            if ( null != valueText )
            {
                valueText.text = _str_value;
            }
        }
    }

    //------------------------------------------------------------------------------------

    private void SetItem ( Sprite _item_sprite )
    {
        Helper_UI.SetActive(itemImage, true);

        if ( null != itemImage )
        {
            itemImage.sprite = _item_sprite;
        }
    }

    //------------------------------------------------------------------------------------

    private void SetCurrency ( Sprite _currency_sprite )
    {
        Helper_UI.SetActive(currencyImage, true);

        if ( null != currencyImage )
        {
            currencyImage.sprite = _currency_sprite;
        }
    }

    //------------------------------------------------------------------------------------

    private void SetStarCard ( int _starcard_id )
    {
        Helper_UI.SetActive(starCardTrans,true);

        // The card UI is created once under starCardTrans; later calls only turn it back on and
        // refresh it.
        if ( null == _starCardUI )
        {
            _starCardUI = UIComponent_StarCard_S.CreateComponent(starCardTrans);
        }

        if ( null != _starCardUI )
        {
            Helper_UI.SetActive(_starCardUI,true);

            _starCardUI.SetNotOwnedDeck_ForGacha(_starcard_id);
        }
    }

    //------------------------------------------------------------------------------------
}

/*
 * Shows a diamond reward: Init writes the gain to addDiaText, sets diaText to the previous balance
 * and starts the opening clip. When the base class fires StartAni, diaText counts up from prevDia
 * to curDia.
 */
using UnityEngine;

public class UIComponent_PopUp_Gacha_Dia : UIComponent_PopUp_Gacha
{
    #region Serialize Field

    /// <summary>
    /// Balance that counts up during the text animation.
    /// </summary>
    public UIComponent_MoneyText diaText;

    /// <summary>
    /// Shows the gain once in Init; it is not animated.
    /// </summary>
    public UIComponent_MoneyText addDiaText;

    #endregion // Serialize Field


    #region Function

    public UIComponent_PopUp_Gacha_Dia() : base(Client_GachaData.GachaType.Dia)
    {
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    public override void Init(Client_GachaData.GachaData _data, Animation _animation)
    {
        if (null == _data || null == _animation)
        {
            return;
        }

        animation = _animation;
        gachaData = _data;

        if(null != addDiaText)
        {
            // Example: 200 to 500 shows 300; a balance that did not rise shows 0.
            long addDia = (_data.prevDia < _data.curDia) ? (_data.curDia - _data.prevDia) : 0;
            addDiaText.SetMoney(addDia);
        }
        // Shows the old balance first so the later count-up starts from it.
        SetAniText(gachaData.prevDia);
        Start_Animation();
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    protected override void StartAni()
    {
        Start_AniText(gachaData.prevDia, gachaData.curDia);
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    protected override void SetAniText(long _value)
    {
        if (null != diaText)
        {
            diaText.SetMoney(_value);
        }
    }

    #endregion // Function
}

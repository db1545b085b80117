/*
 * Shows a dice won from gacha: Init loads its icon and localized name, then starts the opening
 * clip. When the base class fires StartAni, a dice the player already owns gets an owned message
 * and a gold panel. The panel starts at prevGold and, after delayTime, counts up to curGold.
 * CloseSubWindow stops the delay, hides the panel and clears the cached name before the base
 * reset.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using common;
using common.util;

public class UIComponent_PopUp_Gacha_Dice : UIComponent_PopUp_Gacha
{
    #region Serialize Field

    [SerializeField]
    private UIComponent_MoneyText goldText;

    [SerializeField]
    private Text ownedDescText;

    [SerializeField]
    private Text diceNameText;

    [SerializeField]
    private Image diceImage;

    /// <summary>
    /// Seconds between revealing the gold panel and starting its count-up.
    /// </summary>
    [SerializeField, Range(0.1f, 2f)]
    private float delayTime = 0.5f;

    /// <summary>
    /// Not cleared when the delay coroutine finishes, so at most one delay runs per open until
    /// CloseSubWindow.
    /// </summary>
    private IEnumerator _processDelay;

    /// <summary>
    /// Cached localized name inserted into the owned message.
    /// </summary>
    private string _diceName = string.Empty;
    
    #endregion // Serialize Field


    #region Function

    public UIComponent_PopUp_Gacha_Dice() : base(Client_GachaData.GachaType.Dice)
    {
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    public override void CloseSubWindow()
    {
        // Stopped before the base reset so a pending delay cannot start a count-up after closing.
        if (_processDelay != null)
        {
            StopCoroutine(_processDelay);
            _processDelay = null;
        }

        _diceName = string.Empty;

        SetActiveOwned(false);

        base.CloseSubWindow();
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    public override void Init(Client_GachaData.GachaData _data, Animation _animation)
    {
        // Returns without animating on null input or a dice ID of 0 or less; a missing DB entry
        // also returns after the data and Animation are stored.
        if (null == _data || null == _animation)
        {
            return;
        }

        if (_data.diceID <= 0)
        {
            return;
        }

        animation = _animation;
        gachaData = _data;

        var diceData = GameDB.instance.FindDice(_data.diceID);
        if (diceData == null)
        {
            return;
        }
        
        if (null != diceImage)
        {
            diceImage.sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_DICE_ICON, diceData.IconName);
        }

        if (null != diceNameText)
        {
            // Cached only when the name Text exists; otherwise the owned message gets an empty
            // name.
            _diceName = UIUtility.GetDice_Name(diceData.Name);
            diceNameText.text = _diceName;
        }

        Start_Animation();
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    protected override void StartAni()
    {
        // A dice that is not owned shows nothing extra beyond the base animation.
        bool isOwnedGoods = LobbyManager.Get().LobbyStatus.HasOwnedDice(gachaData.diceID);
        if (isOwnedGoods)
        {
            if (null != ownedDescText)
            {
                ownedDescText.text = Localization.Instance.GetLocalizeStr("LOBBY_SHOP_OWNEDGOODS", _diceName);
            }

            // Sets the start value before revealing the panel so no stale amount appears.
            SetAniText(gachaData.prevGold);
            SetActiveOwned(true);

            if (_processDelay == null)
            {
                _processDelay = OnProcess_Delay();
                StartCoroutine(_processDelay);
            }
        }
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    protected override void SetAniText(long _value)
    {
        if (null != goldText)
        {
            goldText.SetMoney(_value);
        }
    }

    private void SetActiveOwned(bool _active)
    {
        if (null != goldText)
        {
            // Toggles the parent of the gold text, so the whole panel around it shows or hides.
            Helper_UI.SetActive(goldText.transform.parent, _active);
        }
    }
    
    /// <summary>
    /// Reads gachaData when it runs, so the count-up uses the values of the latest Init.
    /// </summary>
    private IEnumerator OnProcess_Delay()
    {
        SetAniText(gachaData.prevGold);

        yield return new WaitForSeconds(delayTime);
        Start_AniText(gachaData.prevGold, gachaData.curGold);
    }

    #endregion // Function
}

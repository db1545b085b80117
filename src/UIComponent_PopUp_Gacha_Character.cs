/*
 * Shows a character won from gacha: Init loads its full-body sprite and localized name, then
 * starts the opening clip. When the base class fires StartAni, a character the player already owns
 * gets an owned message and a gold panel. The panel first shows prevGold, waits delayTime, then
 * counts up to curGold through the base count-up. CloseSubWindow stops the delay, hides the panel
 * and clears the cached name before the base reset.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using common;
using common.util;

public class UIComponent_PopUp_Gacha_Character : UIComponent_PopUp_Gacha
{
    #region Serialize Field

    [SerializeField]
    private UIComponent_MoneyText goldText;

    [SerializeField]
    private Text ownedDescText;

    [SerializeField]
    private Text charNameText;

    [SerializeField]
    private Image charImage;
    
    /// <summary>
    /// Seconds between revealing the gold panel and starting its count-up.
    /// </summary>
    [SerializeField, Range(0.1f, 2f)]
    private float delayTime = 0.5f;

    /// <summary>
    /// Set when the delay coroutine starts and not cleared when it finishes, so only one delay runs
    /// per open until CloseSubWindow clears it.
    /// </summary>
    private IEnumerator _processDelay;

    /// <summary>
    /// Cached localized name inserted into the owned message.
    /// </summary>
    private string _characterName = string.Empty;

    #endregion // Serialize Field


    #region Function

    public UIComponent_PopUp_Gacha_Character() : base(Client_GachaData.GachaType.Character)
    {
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    public override void CloseSubWindow()
    {
        // The delay must stop before the base reset; otherwise it could start a count-up on a
        // closed popup.
        if (_processDelay != null)
        {
            StopCoroutine(_processDelay);
            _processDelay = null;
        }

        _characterName = string.Empty;

        SetActiveOwned(false);

        base.CloseSubWindow();
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    public override void Init(Client_GachaData.GachaData _data, Animation _animation)
    {
        // Returns without animating on null input or a character ID of 0 or less; a missing DB
        // entry also returns, but only after the data and Animation are stored.
        if (null == _data || null == _animation)
        {
            return;
        }

        if (_data.characterID <= 0)
        {
            return;
        }

        animation = _animation;
        gachaData = _data;

        var charData = GameDB.instance.FindCharacter(_data.characterID);

        if (charData == null)
        {
            return;
        }

        if (null != charImage)
        {
            charImage.sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_CHARACTER, charData.FullbodyImgName);
        }

        if (null != charNameText)
        {
            // Cached only when the name Text exists; otherwise the owned message gets an empty
            // name.
            _characterName = UIUtility.GetCharacter_Name_LK(charData.Name);
            charNameText.text = _characterName;
        }

        Start_Animation();
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    protected override void StartAni()
    {
        // A character that is not owned shows nothing extra; only an owned one triggers the gold
        // panel.
        bool isOwnedGoods = LobbyManager.Get().LobbyStatus.HasOwnedCharacter(gachaData.characterID);
        if (isOwnedGoods)
        {
            if (null != ownedDescText)
            {
                ownedDescText.text = Localization.Instance.GetLocalizeStr("LOBBY_SHOP_OWNEDGOODS", _characterName);
            }

            // The start value is set before the panel appears, so the panel shows prevGold and not
            // a stale amount.
            SetAniText(gachaData.prevGold);
            SetActiveOwned(true);

            if (_processDelay == null)
            {
                _processDelay = OnProcess_Delay(gachaData.prevGold, gachaData.curGold);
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
            // Toggles the parent of the gold text, so the whole panel holding it appears or hides.
            Helper_UI.SetActive(goldText.transform.parent, _active);
        }
    }
    
    /// <summary>
    /// Shows prevGold again, waits delayTime, then runs the base count-up from _prev_gold to
    /// _cur_gold with no extra delay.
    /// </summary>
    private IEnumerator OnProcess_Delay(long _prev_gold, long _cur_gold)
    {
        SetAniText(gachaData.prevGold);
        
        yield return new WaitForSeconds(delayTime);
        Start_AniText(_prev_gold, _cur_gold);
    }

    #endregion // Function
}

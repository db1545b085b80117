/*
 * Shows a gold reward: Init writes the gain to addGoldText, sets goldText to the previous balance
 * and starts the opening clip with its own card-box sound. On the first tracked frame, UpdateTime
 * also plays the clip-name sound once per Init, and StartAni counts goldText up from prevGold to
 * curGold.
 */
using UnityEngine;

public class UIComponent_PopUp_Gacha_Gold : UIComponent_PopUp_Gacha
{
    #region Serialize Field

    public UIComponent_MoneyText goldText;

    public UIComponent_MoneyText addGoldText;

    /// <summary>
    /// Per-Init latch so UpdateTime plays the clip-name sound only once.
    /// </summary>
    private bool _isSound;

    #endregion // Serialize Field
    
    #region Function

    public UIComponent_PopUp_Gacha_Gold() : base(Client_GachaData.GachaType.Gold)
    {
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    public override void Init(Client_GachaData.GachaData _data, Animation _animation)
    {
        // Cleared before the null check, so even a rejected Init re-arms the sound.
        _isSound = false;

        if (null == _data || null == _animation)
        {
            return;
        }

        animation = _animation;
        gachaData = _data;

        if (null != addGoldText)
        {
            // Example: 1000 to 1500 shows 500; a balance that did not rise shows 0.
            long addGold = (_data.prevGold < _data.curGold) ? (_data.curGold - _data.prevGold) : 0;
            addGoldText.SetMoney(addGold);
        }

        SetAniText(_data.prevGold);

        // Uses Start_Ani, not Start_Animation, so the opening sound is the fixed card-box sound
        // and not PlayAniSound.
        Start_Ani();
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    protected override void StartAni()
    {
        Start_AniText(gachaData.prevGold, gachaData.curGold);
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

    protected override void UpdateTime()
    {
        // Runs only after Update has confirmed clips exist, so index 0 is present here.
        if (isStartAni && !_isSound)
        {
            int index = (int)AnimationType.Start;
            PlayAniSound(aniClipArray[index].name);
            _isSound = true;
        }

    }

    /// <summary>
    /// Same steps as Start_Animation except for the sound: it rewinds clips, plays the opening clip
    /// and sets isStartAni.
    /// </summary>
    private void Start_Ani()
    {
        if (null == animation)
        {
            return;
        }

        Reset_Animation();
        int index = (int)AnimationType.Start;
        if (IsAniClipIndex(index))
        {
            AnimationUtil.PlayAnimation(animation, aniClipArray[index].name, aniClipArray[index].wrapMode, 1f);
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_CARD, false);

            isStartAni = true;
        }

    }
    #endregion // Function
}

/*
 * Shows a star card won from gacha: Awake builds the card widget, and Init sets the card count,
 * the card view and the upgrade progress. It then picks the black-card or normal clip set by card
 * type and starts it. When the base class fires StartAni, the upgrade progress runs its own
 * count-up with the animStitch duration.
 */
using UnityEngine;
using UnityEngine.UI;
using common;
using common.util;

public class UIComponent_PopUp_Gacha_StarCard : UIComponent_PopUp_Gacha
{
    #region Serialize Field

    public Text addCardText;

    public Transform starCardContainer;

    public UIComponent_PopUp_CardUpgradeProgress upgradeProgress;

    /// <summary>
    /// Clip set for cards other than black cards.
    /// </summary>
    public AnimationClip[] starcard_AniClipArray;

    /// <summary>
    /// Clip set for black cards.
    /// </summary>
    public AnimationClip[] blackCard_AniClipArray;

    /// <summary>
    /// Created once in Awake under starCardContainer and reused across opens.
    /// </summary>
    private UIComponent_StarCard_S _starCardUI = null;

    #endregion // Serialize Field


    #region Function

    public UIComponent_PopUp_Gacha_StarCard() : base(Client_GachaData.GachaType.StarCard)
    {
    }

    private void Awake()
    {
        AttachComponent();
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    public override void Init(Client_GachaData.GachaData _data, Animation _animation)
    {
        // The clip set is chosen and the animation started only when the card is found in the DB;
        // otherwise the widgets are filled but nothing plays.
        if (null == _data || null == _animation)
        {
            return;
        }

        animation = _animation;
        gachaData = _data;

        if (null != addCardText)
        {
            addCardText.text = _data.starcardCount.ToString();
        }

        if (null != _starCardUI)
        {
            _starCardUI.SetNotOwnedDeck_ForGacha(_data.starcardID);
            Helper_UI.SetActive(_starCardUI, true);
        }

        if (null != upgradeProgress)
        {
            // The progress bar starts from the gained count and the owned count before its own
            // count-up in StartAni.
            upgradeProgress.Init(gachaData.starcardID, gachaData.starcardCount, gachaData.starcardOwnedCount);
        }

        var starcardData = GameDB.instance.FindStarCard(gachaData.starcardID);
        if (starcardData != null)
        {
            AnimationClip[] animClip = (starcardData.CardType == GDE_StarCardType.GDE_SCT_BlackCard ? blackCard_AniClipArray : starcard_AniClipArray);
            SetAniClipArray(animClip);
            Start_Animation();
        }
    }

    /// <summary>
    /// <see cref="UIComponent_PopUp_Gacha"/>
    /// </summary>
    protected override void StartAni()
    {
        if (null != upgradeProgress)
        {
            // Passes animStitch so the progress count-up lasts as long as the base count-up would.
            upgradeProgress.Init_AniText(gachaData.starcardID, gachaData.starcardCount, gachaData.starcardOwnedCount, animStitch);
        }
    }

    private void AttachComponent()
    {
        _starCardUI = UIComponent_StarCard_S.CreateComponent(starCardContainer);
    }

    #endregion // Function

}

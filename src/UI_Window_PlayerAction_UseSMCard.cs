/*
 * Asks the player to confirm using an SM card. SetWindowData looks up the card and its skill,
 * writes a localized title containing the skill name, and fills in the card. Confirm reports YES;
 * Cancel, Close and Escape report NO. TitleText and SMCardHolder are set in the inspector, and
 * InitWindow creates the card under the holder, so it must run before SetWindowData.
 */
using UnityEngine;
using UnityEngine.UI;


using common.logic.game;
using common.util;

using RenneRa.Window;

using Singleton.Data;

public class UI_Window_PlayerAction_UseSMCard : UI_Window_PlayerAction
{
    public delegate void CallbackUserChoice_UseSMCard(UserSelectionID yes_or_no);

    [SerializeField]
    private Text TitleText;

    [SerializeField]
    private Transform SMCardHolder;

    protected int SMCardID;

    protected UIComponent_SMCard SMCard;

    private CallbackUserChoice_UseSMCard OnUserChoice_Handler;

    // Constructor
    public UI_Window_PlayerAction_UseSMCard()
        : base(WindowID.PLAYERACTION_USE_SMCARD, false) { }

    protected override void InitWindow()
    {
        AttachComponent();

        base.InitWindow();
    }

    public override void ShowWindow(bool isAnimation)
    {
        WindowEscapeMgr.Instance.AddEscapeWindow(OnEscape_Cancle);

        base.ShowWindow(isAnimation);
    }

    public override void HideWindow(bool isAnimation)
    {
        WindowEscapeMgr.Instance.RemoveEscapeWindow(OnEscape_Cancle);

        base.HideWindow(isAnimation);
    }

    void OnEscape_Cancle()
    {
        // Unlike the concert hall windows, Escape here reports NO even during the tutorial.
        OnUserChoice_Handler(UserSelectionID.NO);
    }

    public void SetWindowData(int smcardID)
    {
        SMCardID = smcardID;

        SetupComponent();
    }

    void SetupComponent()
    {
        GDS_ClientDefine.GDS_SMCard smcard = singleton<common.GameDB>.instance.FindSMCard(SMCardID);

        // If the card or its skill is missing, the title and card stay as the previous call left
        // them.
        if (null != smcard)
        {
            GDS_ClientDefine.GDS_SMCardSkill smcardSkill = singleton<common.GameDB>.instance.FindSMCardSkill(smcard.SkillID);

            if (null != smcardSkill)
            {
                var smcardName = UIUtility.GetSMCard_Name_LK(smcardSkill.Name);


                // The skill's localized name fills the parameter of the POPUP_USESMCARDCHECK
                // string.
                string popupname = Localization.Instance.GetLocalizeStr("POPUP_USESMCARDCHECK", smcardName);

                TitleText.text = popupname;

                SMCard.SetSMCard(SMCardID, null);
            }
        }
    }

    public override void StartAction()
    {
        // The card is shown when the action starts, not in setup.
        SMCard.gameObject.SetActive(true);

        base.StartAction();
    }

    public void SetUserChoiceHandler(CallbackUserChoice_UseSMCard OnUserChoice_Handler)
    {
        this.OnUserChoice_Handler = OnUserChoice_Handler;
    }

    public override void OnBtnClick_Close()
    {
        OnUserChoice_Handler(UserSelectionID.NO);
    }

    public void OnBtnClick_Confirm()
    {
        OnUserChoice_Handler(UserSelectionID.YES);
    }

    public void OnBtnClick_Cancel()
    {
        OnUserChoice_Handler(UserSelectionID.NO);
    }

    void AttachComponent()
    {
        // The card component is created once, under the inspector-assigned holder.
        SMCard = UIComponent_SMCard.CreateComponenet(SMCardHolder);
    }
}

/*
 * Shows a collection star card's details: card image, name and profile texts, skill, and five
 * option slots. The display can be switched between grade C and grade S. InitWindow creates the
 * card and option components once. Init looks up the card and draws it at grade C. The two buttons
 * redraw options, skill and card at the other grade and swap which button is visible.
 */
using UnityEngine;
using UnityEngine.UI;

using GDS_ClientDefine;
using Singleton.Data;
using common.util;
using common.dto.web;
using common;

public class UI_PopUpWindow_CollectionCardInfo : UI_PopUpWindow_Base
{

    #region
    public Transform starCardTrans;
    public Transform optionTrans;


    public GameObject minBtnObj;
    public GameObject maxBtnObj;

    public Text nameText;
    public Text titleText;
    public Text birthDayText;
    public Text debutDayText;
    public Text debutTitleText;
    public Image skillIconImage;
    public Text skillNameText;
    public Text skillDescText;
    public Text skillTriggerText;


    UIComponent_StarCard_L _starCard;    
    GDS_StarCard _dbStarCard = null;

    
    /// <summary>
    /// Five option slots filled by AttachComponent; slot j shows option enum value j+1.
    /// </summary>
    UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot[] _starCardOptionList = new UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot[5];
    public UI_PopUpWindow_CollectionCardInfo() : base(RenneRa.Window.WindowID.POPUP_WINDOW_COLLECTION_CARD_INFO, true)
    {

    }
    #endregion

    #region Window Methods
    protected override void InitWindow()
    {
        AttachComponent();
        base.InitWindow();
    }
    #endregion

    #region method

    /// <summary>
    /// An id not found in the card data returns early and leaves the previous contents on screen.
    /// </summary>
    public void Init(int _starCard_id)
    {
        var mInstance = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
        _dbStarCard = mInstance.GetDBStarCard(0, _starCard_id);
        if(null == _dbStarCard) { return; }

        SetStarCard(GDE_StarCardGrade.GDE_SCG_C, _starCard_id);
        SetBlackCardSkill(GDE_StarCardGrade.GDE_SCG_C, _dbStarCard);
        SetCardInfo(_dbStarCard);
        SetOption(GDE_StarCardGrade.GDE_SCG_C, _dbStarCard);
        SetActiveBtn(false);
    }

    /// <summary>
    /// true shows only the max button, false shows only the min button.
    /// </summary>
    void SetActiveBtn(bool _is_max)
    { 
        Helper_UI.SetActive(minBtnObj, !_is_max);
        Helper_UI.SetActive(maxBtnObj, _is_max);
    }
    /// <summary>
    /// Does nothing if the skill isn't found; the description text depends on the grade passed.
    /// </summary>
    void SetBlackCardSkill(GDE_StarCardGrade _grade , GDS_StarCard _db_StarCard)
    {
        GDS_StarCardSkill skill = GameDB.instance.FindStarCardSkill_UIMain(_db_StarCard.SkillID);
        if (null == skill) { return; }

        if (null != skillNameText)
        { skillNameText.text = UIUtility.GetStarCard_SkillName_LK(skill.Name); }

        if (null != skillTriggerText)
        { skillTriggerText.text = UIUtility.GetStarCard_SkillTrigger_LK(skill.TriggerType); }

        if (null != skillIconImage)
        { skillIconImage.sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, skill.SkillIcon); }
        
        if (null != skillDescText)
        {  skillDescText.text = UIUtility.GetStarCard_SkillDesc_LK(skill.Name, _grade); }
        
    }
    /// <summary>
    /// Birthday and debut texts are looked up by the card's Name key.
    /// </summary>
    void SetCardInfo(GDS_StarCard _db_StarCard)
    {
        if (null != nameText)       
        { nameText.text = UIUtility.GetStarCard_Name_LK(_db_StarCard.Name); }
        
        if (null != titleText)
        { titleText.text = UIUtility.GetStarCard_Title_LK(_db_StarCard.Title); }
        

        if (null != birthDayText)
        { birthDayText.text = UIUtility.GetStarCard_BirthDay(_db_StarCard.Name); }
        
        
        if (null != debutDayText)        
        { debutDayText.text = UIUtility.GetStarCard_DebutDay(_db_StarCard.Name); }
       
        
        if (null != debutTitleText)       
        { debutTitleText.text = UIUtility.GetStarCard_DebutTitle(_db_StarCard.Name); }
        
    }
    /// <summary>
    /// Slots 0 to 4 get options 1 to 5; for grade S the overload also receives grade C.
    /// </summary>
    void SetOption(GDE_StarCardGrade _grade, GDS_StarCard _db_StarCard)
    {
        for (int i = _starCardOptionList.Length, j = 0  ; j < i; j++)
        {
            if (_grade == GDE_StarCardGrade.GDE_SCG_S)
            {
                _starCardOptionList[j].SetOptionData(GDE_StarCardGrade.GDE_SCG_C, _grade, (GDE_StarCardOption)(j + 1), _db_StarCard.AbilityID);
            }
            else
            {
                _starCardOptionList[j].SetOptionData(_grade, (GDE_StarCardOption)(j + 1), _db_StarCard.AbilityID);
            }
        }
    }
    /// <summary>
    /// An owned card is drawn by its UID at grade C; an unowned one by card id at the grade passed.
    /// </summary>
    void SetStarCard(GDE_StarCardGrade _card_grade, int _starCard_id)
    {
        if (null != _starCard)
        {
            Helper_UI.SetActive(_starCard, true);
            var mInstance =  AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
            STARCARD ownedCardInfo = mInstance.FindStarCardFromStarCardID(_starCard_id);
            if (null != ownedCardInfo)
            {
                _starCard.SetOwnedStarCard(ownedCardInfo.STARCARD_UID, GDE_StarCardGrade.GDE_SCG_C);
            }
            else
            {
                _starCard.SetNotOwnedStarCard(_starCard_id, _card_grade);
            }
        }
    }
    #endregion

    #region Button Click
    /// <summary>
    /// Switches the display to grade S and shows the max button in place of this one.
    /// </summary>
    public void OnBtnClick_Min()
    {
        if (null != _dbStarCard)
        {
            SetActiveBtn(true);
            SetOption(GDE_StarCardGrade.GDE_SCG_S, _dbStarCard);
            SetBlackCardSkill(GDE_StarCardGrade.GDE_SCG_S, _dbStarCard);
            SetStarCard(GDE_StarCardGrade.GDE_SCG_S, _dbStarCard.ID);
        }
    }
    /// <summary>
    /// Switches the display back to grade C and restores the min button.
    /// </summary>
    public void OnBtnClick_Max()
    {
        if (null != _dbStarCard)
        {
            SetActiveBtn(false);
            SetOption(GDE_StarCardGrade.GDE_SCG_C, _dbStarCard);
            SetBlackCardSkill(GDE_StarCardGrade.GDE_SCG_C, _dbStarCard);
            SetStarCard(GDE_StarCardGrade.GDE_SCG_C, _dbStarCard.ID);
        }
    }
    #endregion

    #region detail method
    /// <summary>
    /// Must run before Init, because the other methods use the components created here.
    /// </summary>
    private void AttachComponent()
    {
        _starCard = UIComponent_StarCard_L.CreateComponent(starCardTrans);
        for (int i = 0, j = _starCardOptionList.Length; i < j; i++)
        {
            _starCardOptionList[i] = UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot.CreateComponent(optionTrans);
        }
    }
    #endregion
}

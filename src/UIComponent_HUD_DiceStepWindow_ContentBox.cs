/*
 * Builds the info box shown on the board for an owned block. A GDE_BT_Nation block gets a
 * star-card skill icon and its admission cost, and a GDE_BT_VacationSpot block gets only the
 * admission cost. Either block can show a warning icon when the local player cannot pay. Update
 * calls UpdateData and then UpdatePosition every frame, and UpdateData compares against cached
 * values (ConcertSkillIcon, the tooltip colours, the money already in the text) so that sprites,
 * colours and money are written only on change. After the admission text is set, UpdateBoxSize
 * widens the box to fit it and moves the warning icon to the box's left. OwnerBlock must be set
 * before the first Update, because UpdateData reads it directly.
 */
using UnityEngine;
using UnityEngine.UI;
using common;
using common.menu;
using common.logic;
using common.logic.game;
using common.systemmessage;
using common.chat.data;
using common.util;
using common.gamedb;

[AddComponentMenu("RenneRa/UIComponent/HUD_DiceStepWindow/DiceStepContentBox")]
public class UIComponent_HUD_DiceStepWindow_ContentBox : UILinker
{
	/// <summary>
	/// Box and money-text rects resized by UpdateBoxSize; only the pair that matches the block type
	/// is touched.
	/// </summary>
	public RectTransform ConcertHallBox;
    public RectTransform VacationSpotBox;
 
    public RectTransform ConcertHallMoneyText;
    public RectTransform VacationSpotMoneyText;

    public BlockBase OwnerBlock { get; set;}

    private RectTransform SelfRectTr;
    private RectTransform ParentRectTr;

    /// <summary>
    /// Last applied skill icon name and tooltip colours, kept so that repeated frames skip
    /// redundant writes.
    /// </summary>
    private string ConcertSkillIcon = string.Empty;
    private Color ConcertTooltipColor = Color.white;
    private Color VacationSpotTooltipColor = Color.white;

	void Awake()
	{
		SelfRectTr = GetComponent<RectTransform>();

		// Component Link
		LinkAllComponent();

        // Hide
        SwitchGameObject( "WarnningIcon", false );
        SwitchGameObject( "ConcertHall_Info", false );
        SwitchGameObject( "VacationSpot_Info", false );
	}

	void Update()
	{
		UpdateData();
        UpdatePosition();
	}

    // 상점만 가능함.
    public void UpdateData()
    {
        // A block with no owner hides all three parts and skips everything else, including the
        // warning check.
        if( OwnerBlock.HasOwner() == false )
        {
            if( CheckSwitchObject( "WarnningIcon" ) == true )
            {
                SwitchGameObject( "WarnningIcon", false );
            }

            if( CheckSwitchObject( "ConcertHall_Info" ) == true )
            {
                SwitchGameObject( "ConcertHall_Info", false );
            }

            if( CheckSwitchObject( "VacationSpot_Info" ) == true )
            {
                SwitchGameObject( "VacationSpot_Info", false );
            }
            return;
        }

        long MyAccountID = GamePlayerManager.Get().GetMe().UserID;

        // 공연장
        if( OwnerBlock.GetDB().BlockType == GDE_BlockType.GDE_BT_Nation )
        {
            // Finds the star card placed on this block through the block's owner, then that card's
            // DB row, then the skill shown on the main UI for it.
            common.dto.game.star_card st_card = OwnerBlock.Owner.GetStarCard( OwnerBlock.CH_StarCardInstID );
            GDS_ClientDefine.GDS_StarCard st_card_db = GameDB.instance.FindStarCard( st_card.id_db );
            GDS_ClientDefine.GDS_StarCardSkill skill = GameDB.instance.FindStarCardSkill_UIMain( st_card_db.SkillID );
            
            if( skill != null )
            {
                if( ConcertSkillIcon != skill.SkillIcon )
                {
                    Sprite skill_icon = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, skill.SkillIcon );
                    Helper_Linker.SetSprite( this, "SkillIcon", skill_icon );
                    ConcertSkillIcon = skill.SkillIcon;
                }
            }
            else
            {
                // With no skill, the "Empty" sprite is set again on every frame. Clearing
                // ConcertSkillIcon makes the next skill that is found reload its icon.
                Sprite skill_icon = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, "Empty" );
                Helper_Linker.SetSprite( this, "SkillIcon", skill_icon );
                ConcertSkillIcon = string.Empty;
            }


            long Admission = OwnerBlock.CalMoney_Admission( MyAccountID );
            // The admission is compared with the amount already held by the linked text, so the
            // money label is rewritten only when the cost changes.
            long currentAdmission = Helper_Linker.GetMoney( this, ("ConcertHall_Admission") );
            if( currentAdmission != Admission )
            {
                Helper_Linker.SetMoney( this, "ConcertHall_Admission", Admission );
            }

            if( ConcertTooltipColor != GetToolTipColor() )
            {
                Helper_Linker.SetImageColor( this, "ConcertHall_Tooltip", GetToolTipColor() );
                ConcertTooltipColor = GetToolTipColor();
            }

            // Only the section for this block type is shown; these calls run on every frame
            // whether or not anything changed.
            Helper_Linker.SetActiveLinkedGO( this, "ConcertHall_Info", true );
            Helper_Linker.SetActiveLinkedGO( this, "VacationSpot_Info", false );

            // Sizing reads the text that was just written, so it must come after SetMoney.
            UpdateBoxSize( Helper_Linker.GetMoneyLinkedText( this, "ConcertHall_Admission" ) );
        }
        // 리조트
        else if( OwnerBlock.GetDB().BlockType == GDE_BlockType.GDE_BT_VacationSpot )
        {
            long Admission = OwnerBlock.CalMoney_Admission( MyAccountID );
            long currentAdmission = Helper_Linker.GetMoney( this, ("VacationSpot_Admission") );
            if( currentAdmission != Admission )
            {
                Helper_Linker.SetMoney( this, "VacationSpot_Admission", Admission );
            }

            if( VacationSpotTooltipColor != GetToolTipColor() )
            {
                Helper_Linker.SetImageColor( this, "VacationSpot_Tooltip", GetToolTipColor() );
                VacationSpotTooltipColor = GetToolTipColor();
            }

            Helper_Linker.SetActiveLinkedGO( this, "ConcertHall_Info", false );
            Helper_Linker.SetActiveLinkedGO( this, "VacationSpot_Info", true );

            UpdateBoxSize( Helper_Linker.GetMoneyLinkedText( this, "VacationSpot_Admission" ) );
        }

        // 경고!!
        common.dto.game.game_status_player me_status = GameManager.Get().GameStatus.GetPlayerStatus( MyAccountID );

        // The icon is shown while the local player cannot afford the admission, and hidden otherwise.
        if( OwnerBlock.OwnerID != MyAccountID && OwnerBlock.CalMoney_Admission( MyAccountID ) > me_status.money )
        {
            // Set on every frame the condition holds. The admission is computed again here rather
            // than reused from the branches above, so this check also runs for block types that
            // match neither branch.
            SwitchGameObject( "WarnningIcon", true );
        }
        else if( CheckSwitchObject( "WarnningIcon" ) == true )
        {
            SwitchGameObject( "WarnningIcon", false );
        }
    }

    /// <summary>
    /// Picks the tooltip background: one colour when the local player owns the block, the other for
    /// anyone else's block. It compares against GamePlayerManager's MyAccountID, whereas UpdateData
    /// uses GetMe().UserID.
    /// </summary>
    Color GetToolTipColor()
    {
        if( OwnerBlock.OwnerID == GamePlayerManager.Get().MyAccountID )
        {
            return UIUtility.HexToColor( "464343", 1f );
        }
        else
        {
            return UIUtility.HexToColor( "631414", 1f );
        }
    }


    void UpdatePosition()
    {
        if( OwnerBlock != null )
        {
            if( ParentRectTr == null )
            {
                ParentRectTr = transform.parent.GetComponent<RectTransform>();
            }

            Vector3 worldPos = OwnerBlock.GetAttachPos( BlockBase.AttachPos.PLAYER ).position;
            Vector2 posOff = Vector2.zero;

            if( OwnerBlock.GetDB().IsMapLeft == true )
            {
                posOff *= -1;
            }
            
            SelfRectTr.localPosition = UIUtility.WorldPosToLocalPointInRect(worldPos, ParentRectTr, posOff); 
            SelfRectTr.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Fits the box to the admission text: the box width is the preferred text width plus 55, and
    /// the money rect gets exactly the preferred width. The warning icon is then moved left of
    /// centre by half its own width plus half the box width. Example: text 80 wide gives a box 135
    /// wide, and a 30-wide icon goes to x = -(15 + 67.5) = -82.5.
    /// </summary>
    void UpdateBoxSize( Text admissionText )
    {
        // base addition width : 55
        float addition = 55.0f;

        // ConcertHall
        if( OwnerBlock.GetDB().BlockType == GDE_BlockType.GDE_BT_Nation )
        {
            float boxWidth = admissionText.preferredWidth + addition;
            ConcertHallBox.sizeDelta = new Vector2( boxWidth, ConcertHallBox.sizeDelta.y );
            ConcertHallMoneyText.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, admissionText.preferredWidth );

            RectTransform WarningRectTr = Helper_Linker.GetComponentInSwitchObject<RectTransform>( this, "WarnningIcon" );
            WarningRectTr.localPosition = new Vector2( -(WarningRectTr.rect.width * 0.5f + ConcertHallBox.rect.width * 0.5f), WarningRectTr.localPosition.y );
        }

        // VacationSpot
        if( OwnerBlock.GetDB().BlockType == GDE_BlockType.GDE_BT_VacationSpot )
        {
            float boxWidth = admissionText.preferredWidth + addition;
            VacationSpotBox.sizeDelta = new Vector2( boxWidth, VacationSpotBox.sizeDelta.y );
            VacationSpotMoneyText.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, admissionText.preferredWidth );

            RectTransform WarningRectTr = Helper_Linker.GetComponentInSwitchObject<RectTransform>( this, "WarnningIcon" );
            WarningRectTr.localPosition = new Vector2( -(WarningRectTr.rect.width * 0.5f + VacationSpotBox.rect.width * 0.5f), WarningRectTr.localPosition.y );
        }
    }
}

/*
 * Tooltip over an owned map block that shows what the local player would pay to enter it. InitData
 * binds the block and the player's id. Each frame, UpdateData hides the content when the block has
 * no owner. Otherwise it fills either the nation (concert hall) layout, which has a with-skill and
 * a without-skill variant, or the vacation-spot layout. It then toggles a warning icon when the
 * player cannot afford the fee. UpdatePosition then pins the tooltip to the block. The layout
 * setters write a value only when it differs from what is on screen or in a cached field, and each
 * one finishes by resizing its box to the fee text.
 */
using UnityEngine;
using UnityEngine.UI;
using common;
using common.dto.game;
using common.logic.game;
using common.util;
using GDEnumType;

[AddComponentMenu("RenneRa/UIComponent/HUD_BlockToolTipWindow/AdmissionMode")]
public class UIComponent_HUD_BlockToolTipWindow_AdmissionMode : UILinker
{
    public RectTransform BeSkillRT = null;
    public RectTransform NoneSkillRT = null;
    public RectTransform VacationSpotRT = null;

    public RectTransform BeSkillMoneyText = null;
    public RectTransform NoneSkillMoneyText = null;
    public RectTransform VacationSpotMoneyText = null;

    public RectTransform WarnningIcon = null;

    /// <summary>
    /// Local player's user id, used for fee calculation and affordability checks.
    /// </summary>
    protected long MyID;

    /// <summary>
    /// Must be set through InitData before the object is activated, because UpdateData uses it
    /// without a null check.
    /// </summary>
    protected BlockBase CurrentBlock = null;

    protected RectTransform SelfRectTr = null;
    protected RectTransform ParentRectTr = null;

    /// <summary>
    /// Last skill icon name loaded; it avoids reloading the sprite every frame.
    /// </summary>
    string ConcertSkillIcon = string.Empty;

    /// <summary>
    /// Last background colours applied per layout. They start at white, so the first tooltip colour
    /// that differs is always written.
    /// </summary>
    Color BGColor_VS = Color.white;
    Color BGColor_CH_BeSkill = Color.white;
    Color BGColor_CH_NoneSkill = Color.white;

    public void InitData(int blockID)
    {
        MyID = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;
        CurrentBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(blockID);
    }

    void Awake()
    {
        SelfRectTr = GetComponent<RectTransform>();
        LinkAllComponent();
    }
    void Update()
    {
        UpdateData();
        UpdatePosition();
    }

    /// <summary>
    /// ToolTip를 나타낼 대상이 소유주가 없다면 숨기고
    /// 소유주 타일(공연장 or 여행지)이라면 적절한 경고창 출력
    /// </summary>
    void UpdateData()
    {
        if (false == CurrentBlock.HasOwner())
        {
            if (Helper_Linker.ActiveInHierarchy(this, "BlockTooltip_Content") == true)
            {
                Helper_Linker.SetActiveLinkedGO(this, "BlockTooltip_Content", false);
            }
        }
        else
        {
            if (Helper_Linker.ActiveInHierarchy(this, "BlockTooltip_Content") == false)
            {
                Helper_Linker.SetActiveLinkedGO(this, "BlockTooltip_Content", true);
            }

            // Block types other than nation and vacation spot show the content without refreshing
            // either layout.
            if (CurrentBlock.GetDB().BlockType == GDE_BlockType.GDE_BT_Nation)
            {
                SetupNationComponent();
            }
            else if (CurrentBlock.GetDB().BlockType == GDE_BlockType.GDE_BT_VacationSpot)
            {
                SetupVacationSpotComponent();
            }

            bool isDangerBlock = IsDangerBlock();
            if (Helper_Linker.ActiveInHierarchy(this, "WarnningIcon") != isDangerBlock)
            {
                Helper_Linker.SetActiveLinkedGO(this, "WarnningIcon", isDangerBlock);
            }
        }
    }

    /// <summary>
    /// ToolTip위치 옮기기
    /// </summary>
    void UpdatePosition()
    {
        if (CurrentBlock != null)
        {
            if (null == ParentRectTr)
            {
                ParentRectTr = transform.parent.GetComponent<RectTransform>();
            }

            Vector3 worldPos = CurrentBlock.GetAttachPos(BlockBase.AttachPos.PLAYER).position;

            Vector2 offsetPos = Vector2.zero;

            if (CurrentBlock.GetDB().IsMapLeft)
                offsetPos *= -1f;

            SelfRectTr.localPosition = UIUtility.WorldPosToLocalPointInRect(worldPos, ParentRectTr, offsetPos);
            SelfRectTr.localScale = Vector3.one;
        }
    }

    void UpdateBoxSize(Text admissionText)
    {
        // Each box is the fee text's preferred width plus 55. For example, text 100 wide gives a
        // box 155 wide.
        float extraWidth = 55;

        if (CurrentBlock.GetDB().BlockType == GDE_BlockType.GDE_BT_Nation)
        {
            // 자리를 차지할 당시의 특수 스킬을 구분해야합니다.

            star_card cli_card = CurrentBlock.Owner.GetStarCard(CurrentBlock.CH_StarCardInstID);
            GDS_ClientDefine.GDS_StarCard gameDBStarCard = singleton<GameDB>.instance.FindStarCard(cli_card.id_db);
            GDS_ClientDefine.GDS_StarCardSkill gameDBStarCardSkill = singleton<GameDB>.instance.FindStarCardSkill_UIMain(gameDBStarCard.SkillID);

            //스킬이 있는 토큰입니다.
            if (null != gameDBStarCardSkill)
            {
                float width = admissionText.preferredWidth + extraWidth;
                BeSkillRT.sizeDelta = new Vector2(width, BeSkillRT.sizeDelta.y);
                BeSkillMoneyText.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, admissionText.preferredWidth);
                // The warning icon sits just left of the box, its centre offset by half its own
                // width plus half the box width. An icon 40 wide next to a box 155 wide lands at x
                // = -97.5.
                WarnningIcon.localPosition = new Vector2(-(WarnningIcon.rect.width * 0.5f + BeSkillRT.rect.width * 0.5f), WarnningIcon.localPosition.y);
            }
            //스킬이 없는 토큰입니다.
            else
            {
                float width = admissionText.preferredWidth + extraWidth;
                NoneSkillRT.sizeDelta = new Vector2(width, NoneSkillRT.sizeDelta.y);
                NoneSkillMoneyText.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, admissionText.preferredWidth);
                WarnningIcon.localPosition = new Vector2(-(WarnningIcon.rect.width * 0.5f + NoneSkillRT.rect.width * 0.5f), WarnningIcon.localPosition.y);
            }
        }
        else if (CurrentBlock.GetDB().BlockType == GDE_BlockType.GDE_BT_VacationSpot)
        {
            float width = admissionText.preferredWidth + extraWidth;
            VacationSpotRT.sizeDelta = new Vector2(width, VacationSpotRT.sizeDelta.y);
            VacationSpotMoneyText.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, admissionText.preferredWidth);
            WarnningIcon.localPosition = new Vector2(-(WarnningIcon.rect.width * 0.5f + VacationSpotRT.rect.width * 0.5f), WarnningIcon.localPosition.y);
        }
    }

    void SetupNationComponent()
    {
        star_card cli_card = CurrentBlock.Owner.GetStarCard(CurrentBlock.CH_StarCardInstID);
        GDS_ClientDefine.GDS_StarCard gameDBStarCard = singleton<GameDB>.instance.FindStarCard(cli_card.id_db);
        GDS_ClientDefine.GDS_StarCardSkill gameDBStarCardSkill = singleton<GameDB>.instance.FindStarCardSkill_UIMain(gameDBStarCard.SkillID);

        // Switches the Info group to the concert-hall layout; the Skill group below then selects
        // the Be or None variant.
        Helper_Linker.ToggleLinkedObject(this, "Info", "ConcertHall");

        if (null != gameDBStarCardSkill)
        {
            //Box_Skill
            Helper_Linker.ToggleLinkedObject(this, "Skill", "Be");

            if (ConcertSkillIcon != gameDBStarCardSkill.SkillIcon)
            {
                Sprite spriteSkillIconAtlas = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, gameDBStarCardSkill.SkillIcon);
                Helper_Linker.SetSprite(this, "SkillIcon", spriteSkillIconAtlas);

                ConcertSkillIcon = gameDBStarCardSkill.SkillIcon;
            }

            if (BGColor_CH_BeSkill != GetToolTipColor())
            {
                Helper_Linker.SetImageColor(this, "BeSkill_BG", GetToolTipColor());
                BGColor_CH_BeSkill = GetToolTipColor();
            }

            // The fee is recomputed every frame for the local player, and the text is rewritten
            // only when it changed.
            long const_buff_toll = CurrentBlock.CalMoney_Admission(MyID);
            long text_toll = Helper_Linker.GetMoney(this, "BeSkill_Admission");

            if (text_toll != const_buff_toll)
            {
                Helper_Linker.SetMoney(this, "BeSkill_Admission", const_buff_toll);
            }

            UpdateBoxSize(Helper_Linker.GetMoneyLinkedText(this, "BeSkill_Admission"));
        }
        else
        {
            //Box_Skill
            Helper_Linker.ToggleLinkedObject(this, "Skill", "None");

            // Without a skill, the icon is set to the Empty sprite and the cache is cleared, so a
            // later skill card reloads its icon.
            Sprite spriteSkillIconAtlas = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, "Empty");
            Helper_Linker.SetSprite(this, "SkillIcon", spriteSkillIconAtlas);

            ConcertSkillIcon = string.Empty;

            if (BGColor_CH_NoneSkill != GetToolTipColor())
            {
                Helper_Linker.SetImageColor(this, "NoneSkill_BG", GetToolTipColor());
                BGColor_CH_NoneSkill = GetToolTipColor();
            }

            long const_buff_toll = CurrentBlock.CalMoney_Admission(MyID);
            long text_toll = Helper_Linker.GetMoney(this, "NoneSkill_Admission");

            if (text_toll != const_buff_toll)
            {
                Helper_Linker.SetMoney(this, "NoneSkill_Admission", const_buff_toll);
            }

            UpdateBoxSize(Helper_Linker.GetMoneyLinkedText(this, "NoneSkill_Admission"));
        }
    }

    /// <summary>
    /// 타이틀, 입장료 2개만 갱신됨
    /// </summary>
    void SetupVacationSpotComponent()
    {
        Helper_Linker.ToggleLinkedObject(this, "Info", "VacationSpot");

        long const_buff_toll = CurrentBlock.CalMoney_Admission(MyID);
        long text_toll = Helper_Linker.GetMoney(this, "VacationSpot_Admission");

        if (text_toll != const_buff_toll)
        {
            Helper_Linker.SetMoney(this, "VacationSpot_Admission", const_buff_toll);
        }

        if (BGColor_VS != GetToolTipColor())
        {
            Helper_Linker.SetImageColor(this, "VacationSpot_BG", GetToolTipColor());
            BGColor_VS = GetToolTipColor();
        }

        UpdateBoxSize(Helper_Linker.GetMoneyLinkedText(this, "VacationSpot_Admission"));
    }

    bool IsDangerBlock()
    {
        // The player's status row supplies the money the fee is compared against.
        game_status_player owner_status = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetPlayerStatus(MyID);

        //경고 비교는 오직 내 돈만 비교하면 된다.
        if (false == AbstractGlobalInstance<GameManager>.Get().GameStatus.IsSameTeam(CurrentBlock.OwnerID, MyID))
        {
            //점유자에게 돈을 낼려고 그려봤는데 내 주머니엔 없다.
            if (CurrentBlock.CalMoney_Admission(MyID) > owner_status.money)
            {
                // Danger means an opponent owns the block and the fee exceeds the player's money.
                // For example, a fee of 500 against 300 in hand returns true, while same-team
                // blocks never warn.
                return true;
            }
        }

        return false;
    }

    private Color GetToolTipColor()
    {
        // Same-team ownership gets colour 008C0C and anything else gets B30202, both at 0.8 alpha;
        // the owner is compared with MyAccountID here rather than with MyID.
        if (AbstractGlobalInstance<GameManager>.Get().GameStatus.IsSameTeam(CurrentBlock.OwnerID, AbstractGlobalInstance<GamePlayerManager>.Get().MyAccountID))
        {
            return UIUtility.HexToColor("008C0C", 0.8f);
        }

        return UIUtility.HexToColor("B30202", 0.8f);
    }

    public static UIComponent_HUD_BlockToolTipWindow_AdmissionMode CreateComponent(Transform parant)
    {
        GameObject prefab = UIUtility.CreateComponent_Ingame("UIComponent_HUD_BlockToolTipWindow_AdmissionMode");
        GameObject newMember = GameObject.Instantiate(prefab);
        newMember.transform.localScale = prefab.transform.localScale;
        newMember.transform.localPosition = Vector3.zero;
        newMember.transform.SetParent(parant, false);
        // The tooltip is created inactive, so Update does not run until the caller activates it,
        // which should happen after InitData.
        newMember.SetActive(false);

        return newMember.GetComponent<UIComponent_HUD_BlockToolTipWindow_AdmissionMode>();
    }
}

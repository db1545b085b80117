/*
 * Drives a board block that can be owned and hosted with a star card. It shows either a default
 * icon or a star-card skill mark, and it answers price questions by forwarding them, with this
 * block's ID, to the game's MoneyCalculator. InitBlock builds the icon and grade objects and
 * resets the block to its plain icon. After that, CheckAndUpdateStatus runs eight status updaters
 * in a fixed order on every call. Each nested updater remembers the last value it displayed and
 * only changes visuals when the block's status differs from it, so the updaters must live as long
 * as the block.
 */
using UnityEngine;
using System;
using common.logic.game;
using common.logic.smcard;
using common;
using common.util;
using GDE;
using GDS = GDS_ClientDefine;
using DTO = common.dto.game;
using protocol.recv;



/// <summary>
/// 국가
/// </summary>
public class BlockNation : BlockBase
{
    /// <summary>
    /// These updaters are created lazily on the first CheckAndUpdateStatus call and reused
    /// afterwards, so the last-shown values cached by the nested ones survive between calls.
    /// </summary>
    StatusUpdater_BlockSide SU_BlockSide;
    StatusUpdater_FestivalEffect SU_FestivalEffect;
    StatusUpdater_Buff SU_Buff;
    StatusUpdater_AwardEffect SU_Award;
    StatusUpdater_SkillMark SU_SkillMark;
    StatusUpdater_PassiveSkillEffect SU_PassiveSkillEffect;
    StatusUpdater_Monopoly SU_Monopoly;
    StatusUpdater_CheckSynergyNeighbor SU_SynergyEffect;

    /// <summary>
    /// This is the default icon child, found by name in InitBlock. It is hidden whenever a skill
    /// mark is shown.
    /// </summary>
    public GameObject goBlockIcon { get; private set; }
    public GameObject goSideTeamColor { get; private set; }

    public ConcertHallSkillMark SkillMark { get; private set; }

    /// <summary>
    /// Holds the skill name the current SkillMark was created for; SetSkillIcon compares it with
    /// the requested name.
    /// </summary>
    string SkillMarkName;

    /// <summary>
    /// A non-empty name shows a skill mark in the owner's team color and hides the block name. Null
    /// or empty destroys any mark and restores the default icon with the block's DB sprite. The
    /// non-empty path reads Owner.TeamColor, so it needs an owner; the skill mark updater only
    /// produces a non-empty name when HasOwner is true.
    /// </summary>
    public void SetSkillIcon(string starcard_skill_name)
    {
        if (!string.IsNullOrEmpty(starcard_skill_name))
        {
            goBlockIcon.SetActive(false);

            if (SkillMark != null && SkillMarkName != starcard_skill_name)
            {
                GameObject.Destroy(SkillMark.gameObject);
                SkillMark = null;
            }
            if (SkillMark == null)
            {
                // The mark is reused while the skill name stays the same, and rebuilt when the
                // skill name changes.
                SkillMark = ConcertHallSkillMark.Create(this, starcard_skill_name);
                SkillMarkName = starcard_skill_name;
            }
            SkillMark.gameObject.SetActive(true);
            // Team color and IN state are reapplied even when the mark is reused, so a call caused
            // only by a team color change recolors the existing mark.
            SkillMark.SetTeamColor(Owner.TeamColor);
            SkillMark.ChangeSkillMarkState(ConcertHallSkillMark.SkillMarkState.IN);
            ShowHideBlockName(false);
        }
        else
        {
            ShowHideBlockName(true);

            if (SkillMark != null)
            {
                GameObject.Destroy(SkillMark.gameObject);
                SkillMark = null;
            }
            goBlockIcon.SetActive(true);
            SpriteRenderer sprBlock = goBlockIcon.GetComponent<SpriteRenderer>();
            Sprite sprite = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_Nation, GetDB().Icon);
            sprBlock.sprite = sprite;
        }
    }

    /// <summary>
    /// The event methods below map skill events onto mark states: trigger to TRIGGER, step warning
    /// begin and end to MYTURN and IDLE, and active begin and end to ACTIVE and IDLE. Each one does
    /// nothing while no mark exists.
    /// </summary>
    public void SkillMarkEvent_OnTrigger()
    {
        if (SkillMark != null)
        {
            SkillMark.ChangeSkillMarkState(ConcertHallSkillMark.SkillMarkState.TRIGGER);
        }
    }

    public void SkillMarkEvent_OnBegin_StepWarning()
    {
        if (SkillMark != null)
        {
            SkillMark.ChangeSkillMarkState(ConcertHallSkillMark.SkillMarkState.MYTURN);
        }
    }

    public void SkillMarkEvent_OnEnd_StepWarning()
    {
        if (SkillMark != null)
        {
            SkillMark.ChangeSkillMarkState(ConcertHallSkillMark.SkillMarkState.IDLE);
        }
    }

    public void SkillMarkEvent_OnBegin_Active()
    {
        if (SkillMark != null)
        {
            SkillMark.ChangeSkillMarkState(ConcertHallSkillMark.SkillMarkState.ACTIVE);
        }
    }

    public void SkillMarkEvent_OnEnd_Active()
    {
        if (SkillMark != null)
        {
            SkillMark.ChangeSkillMarkState(ConcertHallSkillMark.SkillMarkState.IDLE);
        }
    }

    protected override void InitBlock(int BlockID)
    {
        base.InitBlock(BlockID);
        InitBlock_MakeSkillIconObject();
        // This must run before SetSkillIcon(null), because the empty-name branch activates
        // goBlockIcon and reads its SpriteRenderer.
        InitBlock_MakeBlockIconObject();
        InitBlock_MakeGradeController();
        InitBlock_MakePassiveSkillMarkController();

        // 스타카드 스킬 아이콘 초기화. 파괴
        SetSkillIcon(null);
    }

    private void InitBlock_MakeSkillIconObject()
    {
    }
    private void InitBlock_MakeBlockIconObject()
    {
        // FindChild returns null when no child named BLOCK_ICON exists, and reading .gameObject on
        // it then throws, so the block object needs that child.
        goBlockIcon = transform.FindChild("BLOCK_ICON").gameObject;

        SpriteRenderer renderer = goBlockIcon.GetComponent<SpriteRenderer>();
        AddToDepthControlRenderers(renderer, renderer.sortingOrder);
    }
    private void InitBlock_MakeGradeController()
    {
        ConcertHallGrade_New.Create(this);
    }
    private void InitBlock_MakePassiveSkillMarkController()
    {
    }

    /// <summary>
    /// This is the admission price a guest pays here. When the guest is the owner, 0 is passed as
    /// the guest ID. The zero-reason values filled by ref are not returned.
    /// </summary>
    public override long CalMoney_Admission(long gesutID)
    {
        AdmissionZeroReason reason = AdmissionZeroReason.None;
        AdmissionZeroExtraInfo extra_info = null;

        if (gesutID == OwnerID)
        {
            return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_AdmissionPrice(BlockID, 0, ref reason, ref extra_info);
        }
        else
        {
            return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_AdmissionPrice(BlockID, gesutID, ref reason, ref extra_info);
        }
    }

    /// <summary>
    /// The price methods below add this block's BlockID and forward the call to MoneyCalculator
    /// unchanged.
    /// </summary>
    public long CalMoney_Admission_If_Upgrade(GDE_ConcertHallGrade Grade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_AdmissionPrice_If_Upgrade(BlockID, Grade);
    }
    public long CalMoney_Admission_If_Host_OR_TakeOver(GDE_ConcertHallGrade Grade, long StarCardInstID)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_AdmissionPrice_If_Host(BlockID, Grade, StarCardInstID);
    }

    public long CalMoney_Admission_If_Revive(GDE_ConcertHallGrade Grade, long StarCardOwnerID, long StarCardInstID)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_AdmissionPrice_If_Revive(BlockID, Grade, StarCardOwnerID, StarCardInstID);
    }

    public long CalMoney_HostPrice(long WhoID, long StarCardInstID, GDE_ConcertHallGrade Grade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_HostPrice(WhoID, BlockID, StarCardInstID, Grade);
    }

    /// <summary>
    /// The NoDicount and NoDiscount variants of HostPrice, UpgradePrice_IfAfterTakeOver and
    /// TakeOverPrice call the same calculator method as their siblings, with 0 for the player and
    /// star card IDs. The Not_TakeOver no-discount variant calls a separate ClientUI calculator
    /// method instead.
    /// </summary>
    public long CalMoney_HostPrice_NoDicount(GDE_ConcertHallGrade ToGrade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_HostPrice(0, BlockID, 0, ToGrade);
    }

    public long CalMoney_HostPrice_ForBuildingSlot(long WhoID, long StarCardInstID, GDE_ConcertHallGrade BuildingSlotGrade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_HostPrice_ClientUI_BuildingSlot(WhoID, BlockID, StarCardInstID, BuildingSlotGrade);
    }

    /// <summary>
    /// The ghost city variants pass the buyer's WhoID together with the ghost city's own owner and
    /// star card IDs to the _Core calculator methods.
    /// </summary>
    public long CalMoney_GhostCityPrice_ForBuildingSlot(long WhoID, long GhostCity_OwnerID, long GhostCity_StarCardInstID, GDE_ConcertHallGrade SlotGrade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_HostPrice_ClientUI_BuildingSlot_Core(WhoID, BlockID, GhostCity_OwnerID, GhostCity_StarCardInstID, SlotGrade);
    }

    public long CalMoney_GhostCityPrice(long WhoID, long GhostCity_OwnerID, long GhostCity_StarCardInstID, GDE_ConcertHallGrade GhostCity_Grade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_HostPrice_Core(WhoID, BlockID, GhostCity_OwnerID, GhostCity_StarCardInstID, GhostCity_Grade);
    }

    public long CalMoney_UpgradePrice_Not_TakeOver(GDE_ConcertHallGrade ToGrade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_UpgradePrice_Not_TakeOver(BlockID, ToGrade);
    }

    public long CalMoney_UpgradePrice_Not_TakeOver_NoDiscout(GDE_ConcertHallGrade Grade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_UpgradePrice_Not_TakeOver_NoDiscount_ClientUI(BlockID, Grade);
    }

    public long CalMoney_UpgradePrice_Not_TakeOver_ForBuildingSlot(GDE_ConcertHallGrade BuildingSlotGrade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_UpgradePrice_Not_TakeOver_BuildingSlot_ClientUI(BlockID, BuildingSlotGrade);
    }

    public long CalMoney_UpgradePrice_IfAfterTakeOver(long TakerID, long Taker_StarCardInstID, GDE_ConcertHallGrade ToGrade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_UpgradePrice_After_TakeOver(TakerID, BlockID, Taker_StarCardInstID, ToGrade);
    }

    public long CalMoney_UpgradePrice_IfAfterTakeOver_NoDiscount(GDE_ConcertHallGrade ToGrade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_UpgradePrice_After_TakeOver(0, BlockID, 0, ToGrade);
    }

    public long CalMoney_UpgradePrice_IfAfterTakeOver_ForBuildingSlot(long TakerID, long Taker_StarCardInstID, GDE_ConcertHallGrade BuildingSlotGrade)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_UpgradePrice_After_TakeOver_BuildingSlot_ClientUI(TakerID, BlockID, Taker_StarCardInstID, BuildingSlotGrade);
    }

    public long CalMoney_TakeOverPrice(long TakerID)
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_TakeOverPrice(TakerID, BlockID);
    }

    public long CalMoney_TakeOverPrice_NoDiscount()
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_TakeOverPrice(0, BlockID);
    }

    /// <summary>
    /// With no status or no owner the mark shows 0, so an unowned block reads 0 whatever the
    /// calculator would give.
    /// </summary>
    public override void RecalculateAdmissionMultiply()
    {
        if (GetStatus() == null || !HasOwner())
        {
            MultiplyMark.SetMultiplyNum(0);
            return;
        }

        float multiplynum = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_AdmissionMultiplyNum(BlockID);
        MultiplyMark.SetMultiplyNum(multiplynum);
    }

    ////////////////////////////////////////////////////////////////////////////
    // 상태 갱신 관련.
    ////////////////////////////////////////////////////////////////////////////

    protected override void CheckAndUpdateStatus()
    {
        if (SU_BlockSide == null)
        { SU_BlockSide = new StatusUpdater_BlockSide(this); }
        if (SU_FestivalEffect == null)
        { SU_FestivalEffect = new StatusUpdater_FestivalEffect(this); }
        if (SU_Buff == null)
        { SU_Buff = new StatusUpdater_Buff(this); }
        if (SU_Award == null)
        { SU_Award = new StatusUpdater_AwardEffect(this); }
        if (SU_SkillMark == null)
        { SU_SkillMark = new StatusUpdater_SkillMark(this); }
        if (SU_PassiveSkillEffect == null)
        { SU_PassiveSkillEffect = new StatusUpdater_PassiveSkillEffect(this); }
        if (SU_Monopoly == null)
        { SU_Monopoly = new StatusUpdater_Monopoly(this); }
        if (SU_SynergyEffect == null)
        { SU_SynergyEffect = new StatusUpdater_CheckSynergyNeighbor(this); }

        // The updaters run in this order on every call. The nested SkillMark, PassiveSkillEffect,
        // Monopoly and synergy updaters return early until the game has started.
        SU_BlockSide.Update();
        SU_FestivalEffect.Update();
        SU_Buff.Update();
        SU_Award.Update();
        SU_SkillMark.Update();
        SU_PassiveSkillEffect.Update();
        SU_Monopoly.Update();
        SU_SynergyEffect.Update();
    }



    /// <summary>
    /// Works out the skill name the block should display, and calls SetSkillIcon only when that
    /// name or the owner's team color differs from what was last shown.
    /// </summary>
    class StatusUpdater_SkillMark
    {
        /// <summary>
        /// Starts as null, so the first computed value counts as a change and sets the initial
        /// icon, even when that value is string.Empty.
        /// </summary>
        string view_skill_name;

        GDE_TeamColor view_tc;

        BlockNation Block;
        public StatusUpdater_SkillMark(BlockNation Block)
        {
            this.Block = Block;
        }

        public void Update()
        {
            // 게임이 시작되지 않았다면 갱신하지 않음.
            if (!AbstractGlobalInstance<GameManager>.Get().IsGameStarted)
            {
                return;
            }

            // Because || short-circuits, the team color check is skipped on a call where the skill
            // name changed. A color change made at the same moment is picked up on the next call,
            // since view_tc is still the old value.
            if (HasChangedSkillName() || HasChangedTeamColor())
            {
                Block.SetSkillIcon(view_skill_name);
            }
        }

        /// <summary>
        /// The name comes from the owner's star card on this block. It stays empty unless the
        /// card's DB entry and its UI skill both exist, the skill icon is not hidden, and CheckHide
        /// returns false. Example: an active skill with 2 cooldown turns left yields an empty name,
        /// so the default icon shows until the cooldown reaches 0.
        /// </summary>
        public bool HasChangedSkillName()
        {
            string skill_name = string.Empty;

            if (Block.HasOwner())
            {
                DTO.star_card sc = Block.Owner.GetStarCard(Block.CH_StarCardInstID);
                int sc_id_db = sc.id_db;

                GDS.GDS_StarCard info = singleton<GameDB>.instance.FindStarCard(sc_id_db);

                if (info != null)
                {
                    GDS.GDS_StarCardSkill skill = singleton<GameDB>.instance.FindStarCardSkill_UIMain(info.SkillID);
                    if (skill != null && !skill.IconHide)
                    {
                        skill_name = skill.Name;

                        if (CheckHide(skill, sc))
                        {
                            skill_name = string.Empty;
                        }
                    }
                }
            }

            if (view_skill_name != skill_name)
            {
                view_skill_name = skill_name;
                return true;
            }
            return false;
        }
        bool HasChangedTeamColor()
        {
            // An unowned block compares as GDE_TC_None, so losing the owner counts as a color
            // change.
            GDE_TeamColor tc = GDE_TeamColor.GDE_TC_None;

            if (Block.HasOwner())
            {
                tc = Block.Owner.TeamColor;
            }

            if (tc != view_tc)
            {
                view_tc = tc;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Hides an active skill while its cooldown is above 0, and a passive skill while the block
        /// has no current passive buff. Other trigger types are not hidden here.
        /// </summary>
        bool CheckHide(GDS.GDS_StarCardSkill skill, DTO.star_card card)
        {
            if (skill.TriggerType == GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Active && card.remain_cool_turn_active_skill > 0)
            {
                return true;
            }
            if (skill.TriggerType == GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Passive && Block.GetCurrentPassiveBuff() == null)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Starts or stops a skill effect when the block's passive buff ID changes. Example: with 0
    /// shown, status buff 5 creates buff 5's effect and records 5; a later buff 0 stops buff 5's
    /// effect and records 0. A null passive buff leaves the recorded ID and any effects unchanged.
    /// </summary>
    class StatusUpdater_PassiveSkillEffect
    {
        int view_buff_id = 0;
        BlockNation Block;
        public StatusUpdater_PassiveSkillEffect(BlockNation Block)
        {
            this.Block = Block;
        }

        public void Update()
        {
            // 게임이 시작되지 않았다면 갱신하지 않음.
            if (!AbstractGlobalInstance<GameManager>.Get().IsGameStarted)
            {
                return;
            }

            if (Block.GetStatus().current_passive_buff != null)
            {
                int buff_id = Block.GetStatus().current_passive_buff.buff_id;
                if (buff_id != view_buff_id)
                {
                    if (buff_id > 0)
                    {
                        CreatePassiveSkillEffect(buff_id);
                    }
                    else
                    {
                        ClearPassiveSkillEffect(view_buff_id);
                    }
                    view_buff_id = buff_id;
                }

            }
        }


        /// <summary>
        /// The effect key comes from the buff's DB type. AnotherStart and GhostCity add a left or
        /// right suffix chosen by IsLeftType, while Synergy uses a single key. Other types create
        /// no effect.
        /// </summary>
        void CreatePassiveSkillEffect(int BuffID)
        {
            GDS.GDS_BlockBuff db_buff = singleton<GameDB>.instance.FindBlockBuff(BuffID);
            if (db_buff.Type == GDE_BlockBuffType.GDE_BBT_SpecialAnotherStart)
            {
                string key = "Fx_Skill_Block_AnotherStart";
                if (Block.GetDB().IsLeftType)
                {
                    key += "_Side_L";   //“BlockType_left” 일때
                }
                else
                {
                    key += "_Side_R";   //“BlockType_left” 아닐때
                }
                Block.CreateEffect(key, 0.0f);
            }
            else if (db_buff.Type == GDE_BlockBuffType.GDE_BBT_SpecialGhostCity)
            {
                string key = "Fx_Skill_Block_GhostCity";

                if (Block.GetDB().IsLeftType)
                {
                    key += "_L";    //“BlockType_left” 일때
                }
                else
                {
                    key += "_R";    //“BlockType_left” 아닐때
                }
                Block.CreateEffect(key, 0.0f);
            }
            else if (db_buff.Type == GDE_BlockBuffType.GDE_BBT_SpecialSynergy)
            {
                string key = "Fx_Skill_Block_Synergy_Half";
                Block.CreateEffect(key, 0.0f);
            }
        }

        /// <summary>
        /// This builds the same keys as CreatePassiveSkillEffect so that StopEffect finds the
        /// effect that was started. The key strings in the two methods must stay in step.
        /// </summary>
        void ClearPassiveSkillEffect(int BuffID)
        {
            GDS.GDS_BlockBuff db_buff = singleton<GameDB>.instance.FindBlockBuff(BuffID);
            if (db_buff.Type == GDE_BlockBuffType.GDE_BBT_SpecialAnotherStart)
            {
                string key = "Fx_Skill_Block_AnotherStart";
                if (Block.GetDB().IsLeftType)
                {
                    key += "_Side_L";   //“BlockType_left” 일때
                }
                else
                {
                    key += "_Side_R";   //“BlockType_left” 아닐때
                }
                Block.StopEffect(key);
            }
            else if (db_buff.Type == GDE_BlockBuffType.GDE_BBT_SpecialGhostCity)
            {
                string key = "Fx_Skill_Block_GhostCity";

                if (Block.GetDB().IsLeftType)
                {
                    key += "_L";   //“BlockType_left” 일때
                }
                else
                {
                    key += "_R";   //“BlockType_left” 아닐때
                }
                Block.StopEffect(key);
            }
        }
    }

    /// <summary>
    /// Keeps the monopoly effect running exactly while the status flag is set. Because it checks
    /// IsRunningEffect first, calling it on every update neither stacks effects nor repeats stops.
    /// It caches nothing.
    /// </summary>
    protected class StatusUpdater_Monopoly
    {
        BlockBase Block;
        public StatusUpdater_Monopoly(BlockBase Block)
        {
            this.Block = Block;
        }
        public void Update()
        {
            // 게임이 시작되지 않았다면 갱신하지 않음.
            if (!AbstractGlobalInstance<GameManager>.Get().IsGameStarted)
            {
                return;
            }

            bool is_monopoly = Block.GetStatus().is_monopoly;
            if (is_monopoly)
            {
                if (!Block.IsRunningEffect("Fx_Block_Monopoly"))
                {
                    Block.CreateEffect("Fx_Block_Monopoly", 0.0f);
                }
            }
            else
            {
                if (Block.IsRunningEffect("Fx_Block_Monopoly"))
                {
                    Block.StopEffect("Fx_Block_Monopoly");
                }
            }
        }
    }

    /// <summary>
    /// Starts the double synergy effect when CheckSynergyBuff_Neighbor turns from false to true.
    /// The cached flag starts false, so a neighbor synergy already present when the game starts
    /// also triggers it once.
    /// </summary>
    protected class StatusUpdater_CheckSynergyNeighbor
    {
        BlockBase Block;
        bool IsSynergyNeighbor;
        public StatusUpdater_CheckSynergyNeighbor(BlockBase Block)
        {
            this.Block = Block;
        }
        public void Update()
        {
            // 게임이 시작되지 않았다면 갱신하지 않음.
            if (!AbstractGlobalInstance<GameManager>.Get().IsGameStarted)
            {
                return;
            }

            bool synergy_neighbor = Block.CheckSynergyBuff_Neighbor();
            if (synergy_neighbor != IsSynergyNeighbor)
            {
                IsSynergyNeighbor = synergy_neighbor;
                if (IsSynergyNeighbor)
                {
                    Block.CreateEffect("Fx_Skill_Block_Synergy_Double", 0.0f);
                }

            }
        }
    }
}

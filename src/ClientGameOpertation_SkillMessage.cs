/*
 * Reports a skill's outcome to the player through UI messages only. ParseParam decodes the skill
 * ID, skill type, action result and star-card grade. ApplyStatus first checks the result: a
 * trigger-rate ignore shows the information message for any skill type. Otherwise the skill type
 * selects a database lookup (SM card or star card). If the record is found, a no-target-player or
 * no-target-block result posts a matching failure message with the skill's name. Every other
 * combination shows nothing.
 */
using System.Collections.Generic;
using common.logic.game;
using GDE.GeneratedCode;
using common;

public class ClientGameOpertation_SkillMessage : ClientGameOperationBase_OneShot
{
    protected int SkillID;
    protected SkillActionType SkillType;
    protected SkillActionResult ActionResult;
    protected GDE_StarCardGrade StarCardGrade;

    public ClientGameOpertation_SkillMessage()
        : base(GameOperationID.SKILL_MSG)
    {

    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        // Three fields are zeroed before parsing, so they hold no values left from an earlier run.
        SkillID = 0;
        SkillType = 0;
        ActionResult = 0;
        GameOperationParam.ParseParam_SKILL_MSG(Params, ref SkillID, ref SkillType, ref ActionResult, ref StarCardGrade);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        SkillID = 0;
        SkillType = 0;
        ActionResult = 0;
        StarCardGrade = GDE_StarCardGrade.GDE_SCG_None;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        // This branch comes first, so a trigger-rate ignore never reaches the per-type failure
        // messages.
        if (ActionResult == SkillActionResult.IGNORE_BY_TRIGGERRATE) //스킬 발동 조건이 되지 않습니다.
        {
            GameUI.Get().InformationUI_ShowSkillMessage(SkillID, SkillType, ActionResult, StarCardGrade);
        }
        else if (SkillType == SkillActionType.SMCARD_SKILL) //sm
        {
            // A skill ID absent from the SM card table leaves the UI untouched.
            GDS_ClientDefine.GDS_SMCardSkill skillData = GameDB.instance.FindSMCardSkill(SkillID);
            if (skillData != null)
            {
                if (ActionResult == SkillActionResult.NO_VALID_TARGET_PLAYER) //스킬을 활성화하지 못하였습니다.
                {
                    // For example, an SM card skill with result NO_VALID_TARGET_PLAYER posts the
                    // no-target key with the card's name, while a block result posts the no-block
                    // key.
                    GameUI.Get().DisplaySystemMessage_SMCardSkillFailed("SYSTEM_FAILSELECTTARGET_NOTARGET", skillData.Name);
                }
                else if(ActionResult == SkillActionResult.NO_VALID_TARGET_BLOCK)
                {
                    GameUI.Get().DisplaySystemMessage_SMCardSkillFailed("SYSTEM_FAILSELECTBLOCK_NOBLOCK", skillData.Name);
                }
            }
        }
        else if (SkillType == SkillActionType.STARCARD_SKILL)
        {
            // Star-card skills are looked up through a separate table lookup, but map the results
            // to the same two message keys.
            GDS_ClientDefine.GDS_StarCardSkill skillData = GameDB.instance.FindStarCardSkill_UIMain(SkillID);
            if (skillData != null)
            {
                if (ActionResult == SkillActionResult.NO_VALID_TARGET_BLOCK) //스킬을 활성화하지 못하였습니다.
                {
                    GameUI.Get().DisplaySystemMessage_StarCardSkillFailed("SYSTEM_FAILSELECTBLOCK_NOBLOCK", skillData.Name);
                }
                else if (ActionResult == SkillActionResult.NO_VALID_TARGET_PLAYER)
                {
                    GameUI.Get().DisplaySystemMessage_StarCardSkillFailed("SYSTEM_FAILSELECTTARGET_NOTARGET", skillData.Name);
                }
            }
        }

        EndApplyStatus();
    }
}

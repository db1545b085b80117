/*
 * Block selection for a skill target. The server parameters supply the reason, the skill type, the
 * object id and the target blocks, and the target blocks become selectable.
 */
using System.Collections.Generic;
using common;
using common.logic;
using common.logic.game;
using RenneRa.Window;

public class ClientGamePlayerAction_SelectBlock_SkillTarget : ClientGamePlayerAction_SelectBlockBase
{
    public ClientGamePlayerAction_SelectBlock_SkillTarget() : base(PlayerActionID.SELECT_SKILL_TARGET_BLOCK)
	{
	}

	protected override void SetSelectableBlock(List<long> Params)
	{
        List<int> TargetBlocks = new List<int>();
        WhySelectBlock selectReason = 0;
        SkillActionType skillType = 0;
        long objectID = 0;
        
        PlayerActionParam.ParseParam_SELECT_SKILL_TARGET_BLOCK(Params, ref selectReason, ref skillType, ref objectID, ref TargetBlocks);
        
		AbstractGlobalInstance<GameMapManager>.Get().SetSelectableBlocks(TargetBlocks);
        // The reason is set after the parse here because, unlike the fixed-reason subclasses, it
        // comes from the server.
        SetSelectReason(selectReason, skillType, objectID);
	}
}

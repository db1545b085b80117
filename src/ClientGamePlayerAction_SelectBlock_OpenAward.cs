/*
 * Block selection for holding an award. The server parameters list the candidate blocks, which
 * become the selectable blocks under the AWARD_HOLD reason, with no skill type and an object id of
 * 0.
 */
using System.Collections.Generic;
using common;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_SelectBlock_OpenAward : ClientGamePlayerAction_SelectBlockBase
{
    public ClientGamePlayerAction_SelectBlock_OpenAward() : base(PlayerActionID.OPEN_AWARD_CONCERTHALL_BLOCK_SELECT)
	{
	}

	protected override void SetSelectableBlock(List<long> Params)
	{
        this.SetSelectReason(WhySelectBlock.AWARD_HOLD, SkillActionType.NONE, 0L);

		List<int> openCandidates = new List<int>();
        PlayerActionParam.ParseParam_OPEN_AWARD_CONCERTHALL_SELECT(Params, ref openCandidates);
        AbstractGlobalInstance<GameMapManager>.Get().SetSelectableBlocks(openCandidates);
	}
}

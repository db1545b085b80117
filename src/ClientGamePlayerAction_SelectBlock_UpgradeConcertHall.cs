/*
 * Block selection for a concert-hall upgrade. The server parameters list the blocks that can be
 * upgraded, and these become selectable under the UPGRADE_CONCERTHALL reason, with no skill type
 * and an object id of 0.
 */
using System.Collections.Generic;
using common;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_SelectBlock_UpgradeConcertHall : ClientGamePlayerAction_SelectBlockBase
{
    public ClientGamePlayerAction_SelectBlock_UpgradeConcertHall() : base(PlayerActionID.UPGRADE_CONCERT_HALL_BLOCK_SELECT)
	{
	}

	protected override void SetSelectableBlock(List<long> Params)
	{
        this.SetSelectReason(WhySelectBlock.UPGRADE_CONCERTHALL, SkillActionType.NONE, 0L);

		List<int> upgradeTargetBlocks = new List<int>();

		//업그레이드 가능한 블럭 수신
        PlayerActionParam.ParseParam_UPGRADE_CONCERT_HALL_SELECT(Params, ref upgradeTargetBlocks);
        AbstractGlobalInstance<GameMapManager>.Get().SetSelectableBlocks(upgradeTargetBlocks);
	}
}

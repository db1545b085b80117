/*
 * Block selection for an airplane move. Every block that the map reports for the airplane becomes
 * selectable, and warning effects parsed from the server parameters stay on the map until the
 * action ends.
 */
using System.Collections.Generic;
using common;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_SelectBlock_Airplane : ClientGamePlayerAction_SelectBlockBase
{
	public ClientGamePlayerAction_SelectBlock_Airplane() : base(PlayerActionID.AIRPLANE_DESTINATION_BLOCK_SELECT)
	{
	}

	protected override void SetSelectableBlock(List<long> Params)
	{
		//상태, 블럭ID 설정
		this.SetSelectReason(WhySelectBlock.AIRPLANE_MOVE, SkillActionType.NONE, 0L);

		List<int> airplaneLandingBlocks = new List<int>();

        AbstractGlobalInstance<GameMapManager>.Get().GetAllBlockID_ForAirplane(ref airplaneLandingBlocks);

		//블럭에서 이동할 수 있는 리스트 정보
		AbstractGlobalInstance<GameMapManager>.Get().SetSelectableBlocks(airplaneLandingBlocks);

		List<BlockWarningInfo> showEffectList = new List<BlockWarningInfo>();
		PlayerActionParam.ParseParam_AIRPLANE_DESTINATION_SELECT(Params, ref showEffectList);
		AbstractGlobalInstance<GameMapManager>.Get().ShowBlockWarningEffects(showEffectList);
	}

	/// <summary>
	/// The warnings are hidden before the base clears the selection and closes the window.
	/// </summary>
	protected override void Handle_OnEndAction()
	{
		AbstractGlobalInstance<GameMapManager>.Get().HideBlockWarningEffects();
		base.Handle_OnEndAction();
	}
}

/*
 * Shows a system message either over a player's head or in the general message display, chosen by
 * the message ID. WhoID and MsgID are reset before each parse.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_SystemMessage : ClientGameOperationBase_OneShot
{
	protected long WhoID;
	protected SystemMessageID MsgID;

	public ClientGameOpertation_SystemMessage()
		: base(GameOperationID.SYSTEM_MSG, 0, 0)
	{

	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		WhoID = 0;
		MsgID = SystemMessageID.NONE;
		GameOperationParam.ParseParam_SYSTEM_MSG(Params, ref WhoID, ref MsgID);


	}
	protected override void ResetParamData()
	{
		base.ResetParamData();
		WhoID = 0;
		MsgID = SystemMessageID.NONE;
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();

		//销售提示要显示在玩家头上
		if ( (int)MsgID > (int)SystemMessageID.BEGIN_PLAYER_TOOLTIP 
		&& (int)MsgID < (int)SystemMessageID.BEGIN_PLAYER_TOOLTIP + 3 )
		{
			// Only the two IDs just after BEGIN_PLAYER_TOOLTIP reach here, and for them a WhoID of
			// 0 or less shows nothing at all. BEGIN_PLAYER_TOOLTIP itself and BEGIN_PLAYER_TOOLTIP
			// + 3 go to DisplaySystemMessage instead.
			if (WhoID>0)
			{
				GameUI.Get().ShowHUD_PlayerTooltip(WhoID, MsgID);
			}
		}
		else
		{
			GameUI.Get().DisplaySystemMessage(MsgID);
		}

		base.EndApplyStatus();
	}
}

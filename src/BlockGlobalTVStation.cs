/*
 * A TV station board block that recolours its side, name sprite, deco sprite and radio-wave effect
 * to match the owner's team colour. The name and deco renderers come from "@" children, which the
 * base class has already placed under depth control. A private StatusUpdater, created on the first
 * status check, applies changes when the owner's colour changes. It also applies them on the first
 * update after creation or after a restart.
 */
using UnityEngine;

public class BlockGlobalTVStation : BlockBase
{
	protected SpriteRenderer NameRenderer;
	protected SpriteRenderer DecoRenderer;

	protected Animation _Anim;

	string	CurrentRadioEffectName = string.Empty;

	protected override void InitBlock(int BlockID)
	{
		base.InitBlock(BlockID);

		NameRenderer = transform.FindChild ("@NAME").GetComponent<SpriteRenderer>();
		DecoRenderer = transform.FindChild ("@BLOCK_DECO").GetComponent<SpriteRenderer> ();

		_Anim = GetComponent<Animation> ();
	}

	//---------------------------------
	private void ChangeOwnerColor_BlockSide(GDE_TeamColor TC)
	{
		SetBlockSideTeamColor(TC);
	}
	private void ChangeOwnerColor_Name(GDE_TeamColor TC)
	{
		// Sprite names are the base name plus the owner's team-colour tag, or "_None" when the
		// block has no owner.
		string namesprite = "Block_GlobalTVStaion_L_Text";
		if(TC != GDE_TeamColor.GDE_TC_None)
		{
			namesprite += GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)(TC-1));
		}
		else
		{
			namesprite += "_None";
		}
		NameRenderer.sprite = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_Global_TV_Station, namesprite);
	}
	private void ChangeOwnerColor_Deco(GDE_TeamColor TC)
	{
		string decosprite = "BlockDeco_GlobalTVStaion_L";
		if(TC != GDE_TeamColor.GDE_TC_None)
		{
			decosprite += GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)(TC-1));
		}
		else
		{
			decosprite += "_None";
		}
		DecoRenderer.sprite = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_Global_TV_Station, decosprite);

	}
	private void ChangeOnwerColor_Wave(GDE_TeamColor TC)
	{
		// The previous wave effect is stopped before any new one starts; an unowned station gets
		// no wave effect.
		if(CurrentRadioEffectName != string.Empty)
		{
			StopEffect(CurrentRadioEffectName);
		}

		if(TC != GDE_TeamColor.GDE_TC_None)
		{
			CurrentRadioEffectName = "Fx_Block_Global_TV_Radio" + GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)(TC-1));
			CreateEffect(CurrentRadioEffectName);
		}
	}
	#region Update_part
	
	StatusUpdater SU;

	private class StatusUpdater
	{
		public GDE_TeamColor view_tc = GDE_TeamColor.GDE_TC_None;
		protected BlockGlobalTVStation TVStation;
		private bool IsFirstUpdate = true;
		public StatusUpdater(BlockGlobalTVStation TVStation)
		{
			this.TVStation = TVStation;
		}
		public void Update()
		{
			if(GameManager.Get().IsGameStarted == false)	return;

			GDE_TeamColor block_tc = GDE_TeamColor.GDE_TC_None;
			if(TVStation.GetStatus().owner_user_id > 0)
			{
				block_tc = GamePlayerManager.Get().GetPlayer(TVStation.GetStatus().owner_user_id).TeamColor;
			}
			// IsFirstUpdate forces one refresh even when the colour is still None, so the name and
			// deco get their "_None" sprites.
			if(view_tc != block_tc || IsFirstUpdate == true)
			{
				view_tc = block_tc;
				TVStation.ChangeOwnerColor_BlockSide(view_tc);
				TVStation.ChangeOnwerColor_Wave(view_tc);
				TVStation.ChangeOwnerColor_Name(view_tc);
				TVStation.ChangeOwnerColor_Deco(view_tc);
				IsFirstUpdate = false;
			}
		}
		public void OnReset()
		{
			IsFirstUpdate = true;
		}
	}

	protected override void CheckAndUpdateStatus()
	{
		if(SU == null)
		{
			SU = new StatusUpdater(this);
		}
		SU.Update();
	}

	/// <summary>
	/// Resetting the updater makes the next update reapply every visual, even if the owner colour
	/// has not changed.
	/// </summary>
	public override void OnRestartGame ()
	{
		base.OnRestartGame();
		if(SU != null)
		{
			SU.OnReset();
		}
	}



	#endregion
}

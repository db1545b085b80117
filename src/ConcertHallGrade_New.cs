/*
 * Displays a block's concert hall building and keeps it in step with the block's owner, grade and
 * ghost-city status. Each frame, Update has a nested StatusUpdater poll the owner data, and it
 * calls SetTeamColor, SetGrade or SetLogo only when a value differs from its cached copy. SetGrade
 * only records the from/to grades and sets the step to START_TRANS_ANI. UpdateStep then runs a
 * small step machine: it plays a one-shot construct or destruct clip with an effect and sound,
 * waits for the clip to end, then loops the idle clip of the current grade. Create must run first,
 * because it sets the owner block that the per-frame polling reads.
 */
using UnityEngine;
using System.Collections.Generic;
using GDE.GameDefine;
using Newtonsoft.Json;
using GameTable;
using GameTable.GameData;
using GameTable.Mapping;
using GameTable.StarCard;
using GameTable.Skill;
using GameTable.Item;
using GameTable.Member;
using GameTable.System;
using GameTable.Interface;
using GameTable.GlobalImpl;

public class ConcertHallGrade_New : BlockAttachObject
{
	protected bool IsLeft;
	
	protected Animation _Anim;
	
	protected string TransAniName;
	protected string ImageFontAniName;
	
	protected ViewGrade TransGrade_From;
	protected ViewGrade TransGrade_To;
	
	/// <summary>
	/// The order is significant: ghost grades sit below None and real grades above it, so comparing
	/// two values tells an upgrade (From &lt; To) from a downgrade, and the integer offset from
	/// None is the number used in animation names.
	/// </summary>
	public enum ViewGrade { Ghost_Dome, Ghost_Arena, Ghost_Hall, None, Hall, Arena, Dome }
	protected ViewGrade _ViewGrade { get; set; }	
	
	/// <summary>
	/// Shifts the grade by 3 so that None lands on index 3. Outside a ghost city, a grade with
	/// integer value 2 gives 5, which is Arena. In a ghost city, the ghost grade is negated
	/// instead, so a ghost grade of 2 gives -2 + 3 = 1, which is Ghost_Arena. When isGhostcity is
	/// true, the normal grade is ignored.
	/// </summary>
	public static ViewGrade ConvertToViewGrade(GDE_ConcertHallGrade grade, bool isGhostcity, GDE_ConcertHallGrade ghostCityGrade)
	{
		int iResult = (int)grade;
		
		if(isGhostcity == true)
		{
			iResult = -1 * (int)ghostCityGrade;
		}
		
		iResult += 3;
		return (ViewGrade)iResult;
	}

	/// <summary>
	/// Undoes the +3 offset, giving the signed grade number used in clip names: Dome gives 3, None
	/// gives 0 and Ghost_Hall gives -1.
	/// </summary>
	public static int ConvertViewGradeToInt(ViewGrade vg)
	{
		return (int)vg - 3;
	}

	//많이 사용될 수 있으니 캐쉬해 놓기 
	protected SpriteRenderer Logo;
	protected SpriteRenderer Logo_Shadow;
	protected List<SpriteRenderer> AllTeamColorSprites = new List<SpriteRenderer>();

	/// <summary>
	/// Holds the last values applied to the building, so the building is only touched when the
	/// owner's data actually changes.
	/// </summary>
	class StatusUpdater
	{
		ViewGrade view_grade;
		GDE_TeamColor view_tc;
		int	view_starcard_db_id = 0;
		
		ConcertHallGrade_New Building;
		
		public StatusUpdater(ConcertHallGrade_New building)
		{
			// Starting from None means the first real grade seen counts as a change and plays its
			// construct animation.
			view_grade = ConvertToViewGrade(GDE_ConcertHallGrade.GDE_CHG_None, false, GDE_ConcertHallGrade.GDE_CHG_None);
			Building = building;
		}
		
		public void Update()
		{
			// Nothing is polled until the game has started, so owner and player lookups never run
			// before then.
			if (false == AbstractGlobalInstance<GameManager>.Get().IsGameStarted)
				return;
			
			GDE_TeamColor owner_team_color = GDE_TeamColor.GDE_TC_None;
			
			int	owner_starcard_db_id = 0;
			
			 if (Building.Owner.HasOwner())
			{
				var p =	AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(Building.Owner.GetBlockOwnerID());
				owner_starcard_db_id = p.GetStarCard(Building.Owner.CH_StarCardInstID).id_db;
				owner_team_color = p.TeamColor;
			}
			
			if (view_tc != owner_team_color)
			{
				view_tc = owner_team_color;
				
				Building.SetTeamColor(view_tc); 
			}
			
			// A ghostcity_owner_id above zero switches to the ghost grade. In that case the
			// regular CH_Grade is discarded by ConvertToViewGrade.
			var given_grade = ConvertToViewGrade(Building.Owner.CH_Grade, Building.Owner.GetStatus().ghostcity_owner_id > 0, Building.Owner.GetStatus().ghostcity_grade);
			
			if (view_grade != given_grade)
			{
				view_grade = given_grade;
				
				Building.SetGrade(view_grade); 
			}
			
			if (view_starcard_db_id != owner_starcard_db_id)
			{
				view_starcard_db_id = owner_starcard_db_id;
			
				// A star card id of 0 means there is no owner or no card, and it clears both logo
				// sprites.
				if (view_starcard_db_id > 0)
				{
					var scardstat = common.util.singleton<common.GameDB>.instance.FindStarCard(view_starcard_db_id);
					Building.SetLogo("Dome_" + scardstat.Group_Img_Path);	//체인지그룹's 인데 그냥 이렇게 "Dome_"을 붙여서 사용하기로 한다.
				}
				else
				{
					Building.SetLogo(string.Empty);
				}
			}
		}
	}

	/// <summary>
	/// Created lazily on the first Update, so the building it points to has already been set up.
	/// </summary>
	StatusUpdater SU;
	
	protected enum InternalStep
	{
		NONE,
		READY_IDLE,
		START_TRANS_ANI,
		WAITDONE_TRANS_ANI,
		END_TRAS_ANI,
	}
	/// <summary>
	/// Stays NONE, so UpdateStep does nothing, until SetGrade first moves it to START_TRANS_ANI.
	/// </summary>
	protected InternalStep CurStep = InternalStep.NONE;

	protected override void InitBlockAttachObject()
	{
	    _Anim = this.GetComponent<Animation>();
		
		Logo = transform.FindChild("Dome/Dome_Platform/@Team_Logo").GetComponent<SpriteRenderer>();
		Logo_Shadow = transform.FindChild("Dome/Dome_Platform/@Team_Logo/@Team_Logo_Shadow").GetComponent<SpriteRenderer>();

		// The team-color sprite scan runs after the base initialization, because it reads
		// DepthControlRenderers.
		base.InitBlockAttachObject();
		
		AddAllTeamColorSprites();
		
		_ViewGrade = ConvertToViewGrade(GDE_ConcertHallGrade.GDE_CHG_None, false, GDE_ConcertHallGrade.GDE_CHG_None);
	}
	
	void Update()
	{
		// Status runs before the step update, so a grade change found this frame starts its
		// transition in the same frame.
		CheckAndChangeStatus();
		
		UpdateStep();
	}
	
	void CheckAndChangeStatus()
	{
		if (null == SU)
			SU = new StatusUpdater(this);

		SU.Update();
	}

	/// <summary>
	/// _ViewGrade changes right away, while the visuals catch up through UpdateStep. A second call
	/// during a transition restarts it, using the newer grade as From.
	/// </summary>
	void SetGrade(ViewGrade ToGrade)
	{
		TransGrade_From = _ViewGrade;
		TransGrade_To = ToGrade;
		
		CurStep = InternalStep.START_TRANS_ANI;
		
		_ViewGrade = ToGrade;
	}

	void SetTeamColor(GDE_TeamColor team_color)
	{
		// A None team color leaves the sprites as they are instead of loading a tagged name.
		if (team_color == GDE_TeamColor.GDE_TC_None)
		{
			return ;
		}

		for (int i = 0; i < AllTeamColorSprites.Count; i++)
		{
			ChangeTeamColorSprite(AllTeamColorSprites[i], team_color);
		}
	}
	
	public void SetLogo(string LogoName)
	{
		if (false == string.IsNullOrEmpty(LogoName))
		{
			Logo.sprite = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_Nation, LogoName);
			Logo_Shadow.sprite = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_Nation, LogoName);
		}
		else
		{
			Logo.sprite = null;
			Logo_Shadow.sprite = null;
		}
	}

	/// <summary>
	/// Collects the renderers once. Later color swaps replace only their sprites, so the same list
	/// stays valid for every team change.
	/// </summary>
	void AddAllTeamColorSprites()
	{
		for (int i = 0; i < DepthControlRenderers.Count; i++)
		{
			SpriteRenderer spRen = DepthControlRenderers[i].renderer as SpriteRenderer;
			
			if (null != spRen && null != spRen.sprite)
			{
				string texname = spRen.sprite.name;
				
				if (IsTeamColorTextureName(texname))
				{
					AllTeamColorSprites.Add(spRen);
				}
			}
		}
	}

	bool IsTeamColorTextureName(string texname)
	{
		return GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.HasEndsWith(texname);
	}
	
	void ChangeTeamColorSprite(SpriteRenderer spRen, GDE_TeamColor TC)
	{
		string changedspname = GetTeamColorChangedSpriteName(spRen.sprite.name, TC);
		
		spRen.sprite = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_Nation, changedspname);
	}
	
	string GetTeamColorChangedSpriteName(string spritename, GDE_TeamColor TC)
	{
		// The tag index is the team color value minus 1, so team color 1 picks the first tag.
		string tagname = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TC-1);

		return StripTeamColorTagName(spritename) + tagname;
	}

	/// <summary>
	/// Every branch removes the last two characters. For example, "Roof_B" becomes "Roof", and a
	/// name without a two-character tag would still lose its last two characters.
	/// </summary>
	string StripTeamColorTagName(string spritename)
	{
		if (spritename.EndsWith("_G")) 
			return spritename.Substring(0, spritename.Length-2);
		if (spritename.EndsWith("_B")) 
			return spritename.Substring(0, spritename.Length-2);
		if (spritename.EndsWith("_Y")) 
			return spritename.Substring(0, spritename.Length-2);
		return spritename.Substring(0, spritename.Length-2);
	}
	
	string GetIdleAniName(ViewGrade Grade)
	{		
		string AniName = "ConcertHallGrade_Idle_";
		
		AniName += string.Format("{0}", ConvertViewGradeToInt(Grade));
		
		return AniName;
	}
	
	string GetConstructAniName(ViewGrade FromGrade, ViewGrade ToGrade)
	{
		string AniName = "ConcertHallGrade_Construct_";
		
		AniName += string.Format("{0}_To_{1}", 
		                         ConvertViewGradeToInt(FromGrade),
		                         ConvertViewGradeToInt(ToGrade));
		
		return AniName;
	}
	
	string GetDestructAniName(ViewGrade FromGrade, ViewGrade ToGrade)
	{
		string AniName = "ConcertHallGrade_Destruct_";       
		
		// This uses a lowercase "to", unlike the construct names. For example, Arena to Ghost_Hall
		// gives "ConcertHallGrade_Destruct_2_to_-1".
		AniName += string.Format("{0}_to_{1}", 
		                         ConvertViewGradeToInt(FromGrade),
		                         ConvertViewGradeToInt(ToGrade));
		
		return AniName;
	}
	
	string GetImageFontAniName(ViewGrade Grade)
	{
		switch(Grade)
		{
		case ViewGrade.Hall:
			return "Fx_Block_ImageFont_OnAir";
			
		case ViewGrade.Arena:
			return "Fx_Block_ImageFont_Concert";
			
		case ViewGrade.Dome:
			return "Fx_Block_ImageFont_SMNation";
		}
		
		// Ghost grades and None get an empty name, which is still passed to CreateEffect.
		return string.Empty;
	}
	
	void PlayAnimSound()
	{	
		// Upgrades play a sound only when the target is Hall, Arena or Dome. For example,
		// Ghost_Hall to None counts as an upgrade but plays nothing.
		if(TransGrade_From < TransGrade_To)
		{
			if(TransGrade_To == ViewGrade.Hall)
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.CONSTRUCT_CH_1);
			else if(TransGrade_To == ViewGrade.Arena)
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.CONSTRUCT_CH_2);
			else if(TransGrade_To == ViewGrade.Dome)
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.CONSTRUCT_CH_3);
		}
		else if(TransGrade_From > TransGrade_To)
		{
			TransAniName = GetDestructAniName(TransGrade_From, TransGrade_To);
			
			// A downgrade into any ghost grade plays the ghost-city sound, and every other
			// downgrade plays the plain downgrade sound.
			if( (int)TransGrade_To < (int)ViewGrade.None )
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.GHOSTCITY_CH);
			else
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.DOWNGRADE_CH);
		}
	}
	
	void UpdateStep()
	{
		switch(CurStep)
		{
		case InternalStep.READY_IDLE:
			break;
			
		case InternalStep.START_TRANS_ANI:
			UpdateStep_START_TRANS_ANI();
			break;
			
		case InternalStep.WAITDONE_TRANS_ANI:
			UpdateStep_WAITDONE_TRANS_ANI();
			break;
			
		case InternalStep.END_TRAS_ANI:
			UpdateStep_END_TRAS_ANI();
			break;
		}	
	}
	
	void UpdateStep_START_TRANS_ANI()
	{
		// Equal grades skip the transition and go straight to the idle loop.
		if(TransGrade_From == TransGrade_To)
		{
			CurStep = InternalStep.END_TRAS_ANI;
			return ;
		}
		
		if(TransGrade_From < TransGrade_To)
		{
			TransAniName = GetConstructAniName(TransGrade_From, TransGrade_To);
		}
		else if(TransGrade_From > TransGrade_To)
		{
			TransAniName = GetDestructAniName(TransGrade_From, TransGrade_To);
		}
		
		// The effect follows the new grade, not the direction of the change.
		ImageFontAniName = GetImageFontAniName(_ViewGrade);
		
		AnimationUtil.PlayAnimation(_Anim, TransAniName, WrapMode.Once);
		
		Owner.CreateEffect(ImageFontAniName);
		
		PlayAnimSound();
		
		CurStep = InternalStep.WAITDONE_TRANS_ANI;
	}
	
	void UpdateStep_WAITDONE_TRANS_ANI()
	{
		if(!AnimationUtil.IsPlayingAnimation(_Anim, TransAniName))
		{
			CurStep = InternalStep.END_TRAS_ANI;
		}
	}
	
	void UpdateStep_END_TRAS_ANI()
	{
		// Resetting both to None leaves no transition pending until SetGrade runs again.
		TransGrade_From = ViewGrade.None;
		TransGrade_To = ViewGrade.None;
		
		TransAniName = string.Empty;
		
		AnimationUtil.PlayAnimation(_Anim, GetIdleAniName(_ViewGrade), WrapMode.Loop);
		
		CurStep = InternalStep.READY_IDLE;
	}

	/// <summary>
	/// The prefab is chosen by the block's left or right type: "ConcertHallGrade_L" or
	/// "ConcertHallGrade_R".
	/// </summary>
	public static ConcertHallGrade_New Create(BlockBase OwnerBlock)
	{
		bool LeftType = OwnerBlock.GetDB().IsLeftType;

		string PrefabName = "ConcertHallGrade"
			+ (LeftType ? "_L" : "_R");
		
		var prefab = ResourceMgr.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, PrefabName);
		
		var gameObj = Instantiate(prefab);
		
		var Building = gameObj.GetComponent<ConcertHallGrade_New>();
		// This must come before SetLeftRightType, which reads Owner.
		Building.SetOwnerBlock(OwnerBlock);

		Building.SetLeftRightType();

		// Passing false keeps the prefab's local transform under the attach point instead of
		// preserving its world position.
		gameObj.transform.SetParent(OwnerBlock.GetAttachPos(BlockBase.AttachPos.BUILDING), false);
		
		Building.ControlAllSpriteDepth();
		
		return Building;
	}

	public void SetLeftRightType()
	{
		IsLeft = Owner.GetDB().IsLeftType;
	}
}

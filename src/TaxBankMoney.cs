/*
 * Animates a money stack on a tax block to follow the tax bank pay count, clamped to four levels.
 * A two-state machine ticked every frame polls the level in CheckChange and, on a change, plays an
 * in or out animation with a matching sound in PlayAni, then commits the new level when the
 * animation ends.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

using common.logic.game;
using common.def;


public class TaxBankMoney : BlockAttachObject
{
	#region create

	public static TaxBankMoney Create(BlockBase OwnerBlock)
	{
		bool IsLeftBlock = OwnerBlock.GetDB().IsLeftType;

		const string ObjResName = "TaxBankMoney"; // 리소스 이름
		GameObject ObjPrefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, ObjResName);
		GameObject ObjObj = Object.Instantiate(ObjPrefab);
		TaxBankMoney Obj = ObjObj.GetComponent<TaxBankMoney>();
		Obj.SetOwnerBlock(OwnerBlock);
		// Parented under the building attach point, keeping the prefab's local transform.
		Obj.transform.SetParent(OwnerBlock.GetAttachPos(BlockBase.AttachPos.BUILDING), false);
		Obj.ControlAllSpriteDepth();
		return Obj;
	}

	#endregion


	#region member
	/// <summary>
	/// Levels match the clamped pay count 0 to 3; LAST is never produced by GetMoneyAmountType.
	/// </summary>
	protected enum TaxBankMoneyAmount
	{
		NONE = 0,
		SMALL,
		MIDDLE,
		LARGE,
		LAST,
	};

	protected Animation 				_Anim;
	protected TaxBankMoneyAmount 		MoneyAmount;
	protected TaxBankMoneyAmount 		_NextMoneyAmount;
	#endregion


	protected override void InitBlockAttachObject()
	{
		_Anim = GetComponent<Animation>();
		
		MakeFlowState();	
		
		base.InitBlockAttachObject();
	}
	
	public void Update()
	{
		FlowControl.UpdateState();	
	}


	#region state
	private FlowController_State FlowControl = new FlowController_State();

	protected TaxBankMoneyAmount GetMoneyAmountType()
	{
		int TaxCount = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetTaxBankPayCount();
		// Clamps the count into 0..3, e.g. 5 becomes 3 (LARGE) and -1 becomes 0 (NONE).
		if(TaxCount < 0)
		{
			TaxCount = 0;
		}
		else if(TaxCount >= 4)
		{
			TaxCount = 3;
		}
		return (TaxBankMoneyAmount) TaxCount;
	}

	private void PlayAnimSound()
	{
		// A rising level plays the step-in sound for the target level; a falling one plays
		// step-out for the current level, and NONE has no sound.
		if(MoneyAmount <= _NextMoneyAmount)
		{
			if(_NextMoneyAmount == TaxBankMoneyAmount.SMALL)
			{
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.TAX_MONEY_STEP_IN_1);
			}
			else if(_NextMoneyAmount == TaxBankMoneyAmount.MIDDLE)
			{
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.TAX_MONEY_STEP_IN_2);
			}
			else if(_NextMoneyAmount == TaxBankMoneyAmount.LARGE)
			{
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.TAX_MONEY_STEP_IN_3);
			}
		}
		else
		{
			if(MoneyAmount == TaxBankMoneyAmount.SMALL)
			{
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.TAX_MONEY_STEP_OUT_1);
			}
			else if(MoneyAmount == TaxBankMoneyAmount.MIDDLE)
			{
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.TAX_MONEY_STEP_OUT_2);
			}
			else if(MoneyAmount == TaxBankMoneyAmount.LARGE)
			{
				PlaySound_Map.Play(PlaySound_Map.MapSoundType.TAX_MONEY_STEP_OUT_3);
			}
		}
	}

	private void MakeFlowState()
	{
		FlowControl.AddState("CheckChange",
		                     OnEnter : null,
		                     OnUpdate : new CallbackEmpty(StateCheckChange_OnUpdate),
		                     OnExit : null);
		FlowControl.AddState("PlayAni",
		                     OnEnter : new CallbackEmpty(StatePlayAni_OnEnter),
		                     OnUpdate : new CallbackEmpty(StatePlayAni_OnUpdate),
		                     OnExit : new CallbackEmpty(StatePlayAni_OnExit));
	}
	
	private void StateCheckChange_OnUpdate()
	{
		TaxBankMoneyAmount NowType = GetMoneyAmountType();
		// Only the latest level is taken, so a jump from NONE to LARGE plays one animation, not
		// each step.
		if(MoneyAmount != NowType)
		{
			_NextMoneyAmount = NowType;
			FlowControl.ChangeState("PlayAni");
		}
	}

	private void StatePlayAni_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, GetAniName(), WrapMode.Once, 1.0f);
		PlayAnimSound();
	}

	private void StatePlayAni_OnUpdate()
	{
		bool IsPlaying = AnimationUtil.IsPlayingAnimation(_Anim, GetAniName());
		if(IsPlaying == false)
		{
			FlowControl.ChangeState("CheckChange");
		}
	}

	private void StatePlayAni_OnExit()
	{
		// MoneyAmount changes only here, so GetAniName returns the same name for the whole PlayAni
		// state.
		MoneyAmount = _NextMoneyAmount;
	}

	private string GetAniName()
	{
		// Growth names the target level and shrink names the current one: SMALL to LARGE gives
		// "Tax_MoneyStack3_In", MIDDLE to NONE gives "Tax_MoneyStack2_Out".
		if(MoneyAmount <= _NextMoneyAmount)
		{
			return string.Format("Tax_MoneyStack{0}_In", (int)_NextMoneyAmount);
		}
		else
		{
			return string.Format("Tax_MoneyStack{0}_Out", (int)MoneyAmount);
		}
	}

	#endregion
}

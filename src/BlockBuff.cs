/*
 * Displays a block's current buff as an icon with a remaining-turn number, and plays an activation
 * animation. Each frame Update polls the owner's status and swaps sprites when the buff id or
 * remaining turn changes. It then advances a small step machine: play Buff_Activate once, wait
 * until it stops, then loop Buff_Idle and go idle. A buff id change or a call to
 * OnInvokeBuffEffect restarts that sequence.
 */
using Rio;
using UnityEngine;

/// <summary>
/// 블록에 붙는 Buff의 RemainTurn, Effect 처리
/// </summary>
public class BlockBuff : BlockAttachObject
{
	enum InternalStep
	{
		NONE,
		IDLE,
		START_BUFF_ACTIVE_ANI,
		WAIT_BUFF_ACTIVE_ANI,
		END_BUFF_ACTIVE_ANI,
	};

	int								Show_BuffID;
	int								Show_RemainTurn;

	SpriteRenderer					_SprIcon;
	SpriteRenderer					_SprTurnNo;
	
	Animation						_Animation;
	InternalStep					CurStep;


	public BlockBuff()
	{
	}

	protected override void InitBlockAttachObject()
	{
		// This runs from Awake during Instantiate, before Create sets the owner, so only the
		// prefab's own children are looked up here.
		_Animation = GetComponent<Animation>();

		Transform IconTR	= transform.FindChild("MainToggle/@Icon");
		_SprIcon			= IconTR.GetComponent<SpriteRenderer>();

		Transform TurnNoTR	= transform.FindChild("MainToggle/@Icon/@RemainTurn");
		_SprTurnNo			= TurnNoTR.GetComponent<SpriteRenderer>();

		base.InitBlockAttachObject();
	}
	
	void Update()
	{
		CheckAndUpdateUIData();
		UpdateStep();
	}

	
	// Update에서 체크하는 방식.
	// Event Delegate를 사용 했었으나.. 유지보수 문제로 모두 Update에서확인.
	public void CheckAndUpdateUIData()
	{
		// Owner is null between Awake and SetOwnerBlock, and stays null if the object was not
		// built through Create.
		if(Owner == null)
        {
            return;
        }

		int NewBuffID = Owner.GetStatus().current_buff.buff_id;
		int NewRemainTurn = Owner.GetStatus().current_buff.remain_turn;

		// Show_BuffID starts at 0, so the first non-zero buff id loads its icon and starts the
		// activation animation. If GameDB has no entry for the id, the old icon stays but the
		// animation still restarts.
		if ( Show_BuffID != NewBuffID)
		{
			Show_BuffID = NewBuffID;

			var BuffDB = common.util.singleton<common.GameDB>.instance.FindBlockBuff(Show_BuffID);
			if (BuffDB != null)
			{
				_SprIcon.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(
						ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SKILLICON_BUFF,
						string.Format("StarCardSkill_Buff_{0}", BuffDB.BuffIcon));

			}

			CurStep = InternalStep.START_BUFF_ACTIVE_ANI;
		}


		// For example, a remain_turn of 3 loads the sprite "Buff_Count_03".
		if ( Show_RemainTurn != NewRemainTurn)
		{
			Show_RemainTurn = NewRemainTurn;
			
			_SprTurnNo.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(
					ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SKILLICON_BUFF,
					GetSpritName_Number(Show_RemainTurn));
		}
	}

	string GetSpritName_Number(int Num)
	{
		// D2 pads to at least two digits: 7 gives "Buff_Count_07" and 12 gives "Buff_Count_12".
		return string.Format("Buff_Count_{0:D2}", Num);
	}

	// Buff 발동시 호출
	public void OnInvokeBuffEffect(int BuffID)
    {
		// A mismatch is only logged; the activation animation still plays.
		if (Show_BuffID != BuffID)
			common.log.error("Not Matched BuffID");

		CurStep = InternalStep.START_BUFF_ACTIVE_ANI;
	}


	void UpdateStep()
	{
		// NONE and IDLE do nothing. CurStep starts at NONE, so nothing plays until a buff change
		// or an invoke.
		switch (CurStep)
		{
		case InternalStep.IDLE:						break;
		case InternalStep.START_BUFF_ACTIVE_ANI:	UpdateStep_START_BUFF_ACTIVE_ANI();		break;
		case InternalStep.WAIT_BUFF_ACTIVE_ANI:		UpdateStep_WAIT_BUFF_ACTIVE_ANI();		break;
		case InternalStep.END_BUFF_ACTIVE_ANI:		UpdateStep_END_BUFF_ACTIVE_ANI();		break;
		}
	}

	void UpdateStep_START_BUFF_ACTIVE_ANI()
	{
		AnimationUtil.PlayAnimation(_Animation, "Buff_Activate", WrapMode.Once);

		CurStep = InternalStep.WAIT_BUFF_ACTIVE_ANI;
	}

	void UpdateStep_WAIT_BUFF_ACTIVE_ANI()
	{
		// This is polled every frame until the one-shot clip has finished.
		if (_Animation.IsPlaying("Buff_Activate") == false)
		{
			CurStep = InternalStep.END_BUFF_ACTIVE_ANI;
		}
	}

	void UpdateStep_END_BUFF_ACTIVE_ANI()
	{
		AnimationUtil.PlayAnimation(_Animation, "Buff_Idle", WrapMode.Loop);

		CurStep = InternalStep.IDLE;
	}


	public static BlockBuff Create(BlockBase OwnerBlock)
	{
		string PrefabName = "BlockBuff";

		GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, PrefabName);
		GameObject go = GameObject.Instantiate(prefab);

		// Position 지정
		go.transform.SetParent(OwnerBlock.GetAttachPos(BlockBase.AttachPos.BUFF), false);
		BlockBuff script = go.GetComponent<BlockBuff>();

		script.SetOwnerBlock(OwnerBlock);

		// Control Depth
		script.ControlAllSpriteDepth();
		// This is called at once so the icon and turn sprites appear before the first Update.
		script.CheckAndUpdateUIData();

		return script;
	}
	
}

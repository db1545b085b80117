/*
 * Shows a looping effect on a block to mark the reward earned for that block. Create loads the
 * AwardMark prefab, binds it to its owner block, parents it at the block's award attach point and
 * sets its renderer depth from the owner.
 */
using UnityEngine;


/// <summary>
/// 유저 진행화면에서 획득한 현재 블럭의 보상을 표시합니다.
/// </summary>
public class AwardMark : BlockAttachObject
{
	public AwardMark()
	{
	}

	protected override void InitBlockAttachObject()
	{
		base.InitBlockAttachObject();

		AnimationUtil.PlayAnimation(GetComponent<Animation>(), "Fx_BlockAward_Loop", WrapMode.Loop, 1f);
	}

	public static AwardMark Create(BlockBase OwnerBlock)
	{
		bool IsLeft = OwnerBlock.GetDB().IsLeftType;
		string PrefabName = "AwardMark";

		GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, PrefabName);

		GameObject go = GameObject.Instantiate(prefab);
		AwardMark script = go.GetComponent<AwardMark>();
		// The owner must be set before ControlAllSpriteDepth, which reads the owner's
		// BlockBaseDepth.
		script.SetOwnerBlock(OwnerBlock);

		go.transform.SetParent(OwnerBlock.GetAttachPos(BlockBase.AttachPos.AWARDMARK), false);
		script.ControlAllSpriteDepth();

		return script;
	}
}

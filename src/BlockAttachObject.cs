using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Base for decorations attached to a block: registers with the owner, and takes depth and colour
/// from it.
/// </summary>
public class BlockAttachObject : DepthController
{
	protected BlockBase Owner;

	// ColorController 는 Owner의 lock_state가 바뀔때 모드 변경됨.
	//	BlockBase.SetLockState(), BlockAink::RefreshColorController()
	public ColorDownController ColorController = new ColorDownController();


	public BlockAttachObject()
    {
    }

    /// <summary>
    /// Runs for every instance, including ones placed under a parent rather than made by Create, so
    /// renderers are always gathered before depth or colour is applied.
    /// </summary>
    void Awake()
    {
        // Create() 함수를 통해 Instance화 되지 않았을 경우, 부모에 의해 액션되도록 Awake() Init
		InitBlockAttachObject();
	}

	public void OnDestroy()
    {
        // Unregisters from the owner so the block does not keep a destroyed attachment in its
        // list.
        if (Owner != null)
            Owner.RemoveBlockAttachObject(this);
    }

    public void SetOwnerBlock(BlockBase Onwer)
    {
        this.Owner = Onwer;
        // The owner must be set before ControlAllSpriteDepth, which reads the owner's depth.
        this.Owner.AddBlockAttachObject(this);
    }

	protected virtual void InitBlockAttachObject()
    {
		SetupAllDepthControlRenderers();
		RegistToColorControlRenderers();
	}
	
	protected void RegistToColorControlRenderers()
	{
		// Only renderers already gathered for depth control get colour control, so renderers added
		// later need this called again.
		List<Renderer> RendererList = new List<Renderer>();
		for (int i = 0; i < DepthControlRenderers.Count; ++i)
		{
			RendererList.Add(DepthControlRenderers[i].renderer);
		}

		ColorController.RegistAllTargetRenderers(RendererList);
	}

    public void ControlAllSpriteDepth()
    {
        // Renderer의 깊이 설정
		ControlAllRendererDepth(this.Owner.GetDB().BlockBaseDepth, string.Empty);
    }
}

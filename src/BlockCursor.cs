/*
 * Shows a looping cursor animation at a block's player attach point, drawn at that block's depth.
 * It hides the cursor either on request or once the animation is no longer playing.
 * CreateBlockCursor builds it inactive under a parent. ShowBlockCursor moves and activates it and
 * sets bAnimStart, which Update polls through CheckAnimDone.
 */
using UnityEngine;

public class BlockCursor : DepthController
{
    private Animation _Animation = null;
    private const string CursorAniName = "Cursor_Icon";
    /// <summary>
    /// Set only while a shown animation is expected, so Update does not deactivate a cursor that
    /// was never started.
    /// </summary>
    private bool bAnimStart = false;

    void Awake()
    {
        _Animation = GetComponent<Animation>();
		SetupAllDepthControlRenderers();
    }

     void Update()
    {
         if (CheckAnimDone())
         {
             gameObject.SetActive(false);
         }
    }
    public void ShowBlockCursor(BlockBase destblock)
    {
        transform.position = destblock.GetAttachPos(BlockBase.AttachPos.PLAYER).position;
        gameObject.SetActive(true);
		ControlAllRendererDepth(destblock.GetDB().BlockBaseDepth, string.Empty);
        AnimationUtil.PlayAnimation(_Animation, CursorAniName, WrapMode.Loop, 1.0f);
        bAnimStart = true;
    }

	public void HideBlockCursor()
	{
		_Animation.Stop();
		bAnimStart = false;
		gameObject.SetActive(false);
	}

    private bool CheckAnimDone()
    {
        // Fires once per show: clearing the flag here makes later frames return false until
        // ShowBlockCursor runs again.
        if (bAnimStart && !_Animation.IsPlaying(CursorAniName))
        {
            bAnimStart = false;
            return true;
        }
        return false;
    }

    public static BlockCursor CreateBlockCursor(Transform Parent)
    {
		GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, "BlockCursor"); 
        GameObject instance = Instantiate(prefab);
        instance.transform.SetParent(Parent, false);
        // Starts hidden; ShowBlockCursor is what turns it on.
        instance.SetActive(false);
        return instance.GetComponent<BlockCursor>();
    }

}

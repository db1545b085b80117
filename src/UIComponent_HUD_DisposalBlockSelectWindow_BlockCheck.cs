/*
 * Places a check-mark marker over a board block. CreateComponent instantiates the prefab under a
 * parent, the caller binds a block with SetBlockOwner, and Update then pins the marker to the
 * block's attach point each frame. SetCheck only shows or hides the CheckMark child.
 */
using UnityEngine;
using UnityEngine.UI;
using common;
using common.menu;
using common.logic;
using common.logic.game;
using common.systemmessage;
using common.chat.data;
using common.util;
using common.gamedb;

[AddComponentMenu("RenneRa/UIComponent/HUD_DisposalBlockSelectWindow/BlockCheck")]
public class UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck : MonoBehaviour
{
    BlockBase BlockOwner;
    RectTransform _RectTr;
    Transform CheckMark;

    RectTransform _ParentRect;

    void Awake()
    {
        _RectTr = GetComponent<RectTransform>();
        // The child is looked up once. SetCheck relies on Awake having run and on the prefab
        // having a child named CheckMark.
        CheckMark = transform.FindChild("CheckMark");
    }

    void Update()
    {
        UpdatePosition();
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    // Method
    public void SetBlockOwner(BlockBase Owner)
    {
        BlockOwner = Owner;
    }

    public void SetCheck( bool bCheck )
    {
        CheckMark.gameObject.SetActive( bCheck );
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    // UI

    void UpdatePosition()
    {
        // Until an owner is bound, the marker stays wherever it was created.
        if( BlockOwner != null )
        {
            if( _ParentRect == null )
            {
                _ParentRect = transform.parent.GetComponent<RectTransform>();
            }

            Vector3 worldPos = BlockOwner.GetAttachPos( BlockBase.AttachPos.PLAYER ).position;
            _RectTr.localPosition = UIUtility.WorldPosToLocalPointInRect(worldPos, _ParentRect, Vector2.zero);
            _RectTr.localScale = Vector3.one;
        }
    }

	public static UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck CreateComponent(Transform trParent)
	{
        string resName = "UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck";
		GameObject newObj = GameObject.Instantiate( UIUtility.CreateComponent_Ingame( resName ) );
        // Passing false for worldPositionStays keeps the prefab's local position, rotation and
        // scale relative to the new parent.
        newObj.transform.SetParent( trParent, false );
		return newObj.GetComponent<UIComponent_HUD_DisposalBlockSelectWindow_BlockCheck>();
	}
}

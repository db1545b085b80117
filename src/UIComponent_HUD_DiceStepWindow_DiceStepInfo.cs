/*
 * Shows a numbered step marker over a board block. ShowStepInfo sets the number, picks a red or
 * blue background and activates the object, and HideStepInfo deactivates it. While the object is
 * active, Update keeps the marker pinned to the block's attach point, offset by
 * DICE_STEP_OFFSET_Y.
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

[AddComponentMenu("RenneRa/UIComponent/HUD_DiceStepWindow/DiceStepInfo")]
public class UIComponent_HUD_DiceStepWindow_DiceStepInfo : UILinker
{
    BlockBase AttachBlock;
    RectTransform SelfRectTr;
    RectTransform ParentRectTr;

    /// <summary>
    /// Vertical offset passed to WorldPosToLocalPointInRect as (0, value); it is public, so the
    /// Inspector can tune it.
    /// </summary>
    public float DICE_STEP_OFFSET_Y = -10.0f;

    void Awake()
    {
        SelfRectTr = GetComponent<RectTransform>();

        // Component Link
        LinkAllComponent();
    }

    void Update()
    {
        UpdatePosition();
    }

    public void ShowStepInfo( int stepNumber, long who, BlockBase block )
    {
        AttachBlock = block;

        // 남의 땅이면 레드
        bool isTargetingGround = false;
        // Red only when the block has an owner (ID above 0) other than the moving player; unowned
        // blocks and the mover's own blocks get blue.
        if( block.OwnerID > 0 && block.OwnerID != who )
        {
            isTargetingGround = true;
        }

        Helper_Linker.SetText(this, "StepNum", stepNumber.ToString() );
        ToggleLinkedObject( "StepBG", isTargetingGround == true ? "Red" : "Blue" );

        // Positioned before activation so that the first visible frame is already in place.
        UpdatePosition();

        gameObject.SetActive( true );
    }

    public void HideStepInfo()
    {
        gameObject.SetActive( false );
    }

    void UpdatePosition()
    {
        if( AttachBlock != null )
        {
            if( ParentRectTr == null )
            {
                ParentRectTr = transform.parent.GetComponent<RectTransform>();
            }

            var worldPos = AttachBlock.GetAttachPos( BlockBase.AttachPos.PLAYER ).position;
            SelfRectTr.localPosition = UIUtility.WorldPosToLocalPointInRect(worldPos, ParentRectTr, Vector2.up * DICE_STEP_OFFSET_Y);
            SelfRectTr.localScale = Vector3.one;
        }
    }
}

/*
 * Shows the current buff of one board block as a HUD marker: an icon and a remaining-turn counter
 * that follow the block's on-screen position. SetBlockOwner binds the block and refreshes at once.
 * After that, Update moves the marker each frame and re-reads the block's status, touching the
 * icon or text only when the buff ID or turn count differs from the cached Show_ values.
 * OnNotifyBuffEffect is a separate entry point that plays the activation animation.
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

[AddComponentMenu("RenneRa/UIComponent/HUD_BuffWindow/BlockBuff")]
public class UIComponent_HUD_BuffWindow_BlockBuff : UILinker
{
	BlockBase BlockOwner;
    RectTransform _RectTr;

    /// <summary>
    /// Cached values last written to the UI; both start at 0, so a buff ID of 0 never triggers an
    /// icon load and a remaining turn of 0 is not written until it changes.
    /// </summary>
    int Show_BuffID;
    int Show_RemainTurn;

    RectTransform _ParentRect;

    void Awake()
    {
        _RectTr = GetComponent<RectTransform>();

        // Component Link
        LinkAllComponent();
    }

    void Update()
    {
        UpdatePosition();
        CheckAndUpdateUIData();
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    // Method
    public void SetBlockOwner(BlockBase Owner)
    {
        BlockOwner = Owner;
        CheckAndUpdateUIData();
    }
    public void CheckAndUpdateUIData()
    {
        if( BlockOwner == null ) return;

        int new_buffID = BlockOwner.GetStatus().current_buff.buff_id;
        int new_rTurn = BlockOwner.GetStatus().current_buff.remain_turn;

        if( Show_BuffID != new_buffID )
        {
            Show_BuffID = new_buffID;

            // If the database has no row for the ID, the old icon stays while Show_BuffID already
            // holds the new ID, so later frames do not retry the load.
            GDS_ClientDefine.GDS_BlockBuff db = GameDB.instance.FindBlockBuff( Show_BuffID );
            if( db != null )
            {
                Sprite buffIcon = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, db.BuffIcon );
                Helper_Linker.SetSprite( this, "Icon", buffIcon );
            }

        }

        if( Show_RemainTurn != new_rTurn )
        {
            Show_RemainTurn = new_rTurn;
            Helper_Linker.SetText(this, "RemainTurn", Show_RemainTurn.ToString() );
        }
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    // Callback

    public void OnNotifyBuffEffect( int BuffID )
    {
        if( Show_BuffID != BuffID )
        {
            // The mismatch is only logged; the animation below plays either way.
            log.error( "Not Matched BuffID" );
        }

        GetComponent<Animation>().Play( "Buff_Activate" );
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    // UI

    void UpdatePosition()
    {
        // Placement waits until a non-zero buff ID has been shown; the parent rect is looked up
        // once and then cached.
        if( BlockOwner != null && Show_BuffID != 0 )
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
}

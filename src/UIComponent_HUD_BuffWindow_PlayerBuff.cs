/*
 * Shows the current buff of one game player above that player; MainToggle, which holds the icon
 * and turn text, is switched off while the player's buff ID is 0. SetPlayerOwner binds the player
 * and refreshes at once. Update then repositions the marker each frame and re-reads CurrentBuffID
 * and CurrentBuffRemainTurn, writing the icon or text only when a value changed.
 * OnNotifyBuffEffect plays the activation animation and logs when the ID differs from the one
 * shown.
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

[AddComponentMenu("RenneRa/UIComponent/HUD_BuffWindow/PlayerBuff")]
public class UIComponent_HUD_BuffWindow_PlayerBuff : UILinker
{
    /// <summary>
    /// Shown or hidden by CheckAndUpdateUIData depending on whether the player has a buff.
    /// </summary>
    public GameObject MainToggle;

	GamePlayer PlayerOwner;
    RectTransform _RectTr;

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
    public void SetPlayerOwner( GamePlayer Owner )
    {
        PlayerOwner = Owner;
        CheckAndUpdateUIData();
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    // Callback

    public void OnNotifyBuffEffect( int BuffID )
    {
        if( Show_BuffID != BuffID )
        {
            log.error( "Not Matched BuffID" );
        }

        GetComponent<Animation>().Play( "Buff_Activate" );
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    // UI

    public void CheckAndUpdateUIData()
    {
        if( PlayerOwner == null ) return;

        int new_buffID = PlayerOwner.CurrentBuffID;
        int new_rTurn = PlayerOwner.CurrentBuffRemainTurn;

        // This early return leaves Show_BuffID at the last buff's ID. If the same buff comes back,
        // its icon is not reloaded, and UpdatePosition keeps running while the content is hidden.
        if( new_buffID == 0 )
        {
            if( MainToggle.activeInHierarchy == true )
            {
                MainToggle.SetActive( false );
            }

            return;
        }

        // activeInHierarchy is checked first so that SetActive is called only when the state
        // differs.
        if( MainToggle.activeInHierarchy == false )
        {
            MainToggle.SetActive( true );
        }

        // Icon and turn text are only compared and written once a non-zero buff is known to be
        // present.
        if( Show_BuffID != new_buffID )
        {
            Show_BuffID = new_buffID;

            GDS_ClientDefine.GDS_PlayerBuff db = GameDB.instance.FindPlayerBuff( Show_BuffID );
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

    void UpdatePosition()
    {
        if( PlayerOwner != null && Show_BuffID != 0 )
        {
            if( _ParentRect == null )
            {
                _ParentRect = transform.parent.GetComponent<RectTransform>();
            }

            // The marker is anchored 1.2 world units above the player's position.
            Vector3 worldPos = PlayerOwner.GetPos() + Vector3.up * 1.2f;
            _RectTr.localPosition = UIUtility.WorldPosToLocalPointInRect(worldPos, _ParentRect, Vector2.zero);
            _RectTr.localScale = Vector3.one;
        }
    }
}

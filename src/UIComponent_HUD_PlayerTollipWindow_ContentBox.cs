/*
 * Shows a system-message tooltip below a player, with an arrow pointing back at that player.
 * SetTooltip picks the player and text and sizes the box once. LateUpdate then runs each frame: it
 * places the box at the player's point shifted down by 60, clamps it inside the parent with a
 * 10-unit side margin, and slides the arrow back to the player's x. The Desc child's size at Awake
 * serves as the largest text area and as the reference for placing one-line messages.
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

[AddComponentMenu("RenneRa/UIComponent/HUD_PlayerTooltipWindow/PlayerTooltipContentBox")]
public class UIComponent_HUD_PlayerTollipWindow_ContentBox : MonoBehaviour
{
	public Text TooltipMsg;

    /// <summary>
    /// Padding added around the text to get the box size.
    /// </summary>
    private const float BOX_RECT_AND_DESC_RECT_WIDTH_GAP = 20.0f;
    private const float BOX_RECT_AND_DESC_RECT_HEIGHT_GAP = 23.0f;

    RectTransform SelfRectTr;
    RectTransform ParentRectTr;
    RectTransform BoxRectTr;
    RectTransform DescRectTr;
    RectTransform ArrowRectTr;

    GamePlayer Talker;
    /// <summary>
    /// Desc rect captured in Awake before any resize. It caps the text size and is the reference
    /// height for placing one-line text.
    /// </summary>
    Rect DefaultTextDescRectSize;

	void Awake()
	{
		SelfRectTr = GetComponent<RectTransform>();

        BoxRectTr = SelfRectTr.FindChild( "Box" ).GetComponent<RectTransform>();
        DescRectTr = SelfRectTr.FindChild( "Desc" ).GetComponent<RectTransform>();
        ArrowRectTr = SelfRectTr.FindChild( "Arrow" ).GetComponent<RectTransform>();

        DefaultTextDescRectSize = DescRectTr.rect;

    }

	/// <summary>
	/// LateUpdate runs after every Update of the frame, so the player position read here already
	/// includes this frame's movement.
	/// </summary>
	void LateUpdate()
	{
        UpdatePosition();
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    // Method
    public void SetTooltip( long who, common.logic.game.SystemMessageID msgID )
    {
        Talker = GamePlayerManager.Get().GetPlayer( who );

        TooltipMsg.text = UIUtility.GetSystemMessage_Title( msgID );

        UpdateSize();
    }
    
    ////////////////////////////////////////////////////////////////////////////////////////
    // UI

    void UpdateSize()
    {
        // Text size is capped at the default Desc area. Example: a preferred width of 300 with a
        // default width of 250 gives a Desc rect 250 wide and a box 270 wide.
        float TextWidth = Mathf.Min( TooltipMsg.preferredWidth, DefaultTextDescRectSize.width );
        float TextHeight = Mathf.Min( TooltipMsg.preferredHeight, DefaultTextDescRectSize.height );

        BoxRectTr.sizeDelta = new Vector3(TextWidth + BOX_RECT_AND_DESC_RECT_WIDTH_GAP, TextHeight + BOX_RECT_AND_DESC_RECT_HEIGHT_GAP );
        DescRectTr.SetSizeWithCurrentAnchors( RectTransform.Axis.Horizontal, TextWidth);
        DescRectTr.SetSizeWithCurrentAnchors( RectTransform.Axis.Vertical, TextHeight);
        SelfRectTr.sizeDelta = BoxRectTr.sizeDelta;
    }

    void UpdatePosition()
    {
        if( Talker != null )
        {
            if( ParentRectTr == null )
            {
                ParentRectTr = transform.parent.GetComponent<RectTransform>();
            }

            SelfRectTr.localPosition = UIUtility.WorldPosToLocalPointInRect(Talker.GetPos(), ParentRectTr, Vector2.down * 60);
            SelfRectTr.localScale = Vector3.one;

            ClampPosition();
        }
    }

    void ClampPosition()
    {
        float leftRightRel = 10.0f;

        Vector3 localRectPosition = SelfRectTr.localPosition;
        Vector3 minRectPosition = ParentRectTr.rect.min - SelfRectTr.rect.min;  // minLocalPosition
        Vector3 maxRectPosition = ParentRectTr.rect.max - SelfRectTr.rect.max;  // maxLocalPosition
        // The horizontal range is narrowed by 10 on each side; the vertical range is not.
        localRectPosition.x = Mathf.Clamp(SelfRectTr.localPosition.x, minRectPosition.x + leftRightRel, maxRectPosition.x - leftRightRel );   // Clamping
        localRectPosition.y = Mathf.Clamp(SelfRectTr.localPosition.y, minRectPosition.y, maxRectPosition.y);
        SelfRectTr.localPosition = localRectPosition;	// assign to localPosition

        // The arrow's x is the player's point in the box's own space, so the arrow still points at
        // the player after the clamp has moved the box.
        ArrowRectTr.localPosition = new Vector3( UIUtility.WorldPosToLocalPointInRect( Talker.GetPos(), SelfRectTr, Vector2.zero ).x, ArrowRectTr.localPosition.y );

        // 1줄 글일때 박스 사이즈만큼 올린다.
        if( TooltipMsg.cachedTextGenerator.lineCount == 1 )
        {
            // Box y is set to half the unused height. Example: a default height of 60 and a
            // preferred height of 24 leave 36, giving a box y of 18. lineCount comes from the
            // text's most recent layout.
            float lineMarginY = DefaultTextDescRectSize.height - TooltipMsg.preferredHeight;
            BoxRectTr.localPosition = new Vector3( BoxRectTr.localPosition.x, lineMarginY * 0.5f );
        }
    }

	public static UIComponent_HUD_PlayerTollipWindow_ContentBox CreateComponent(Transform trParent)
	{
        string resName = "UIComponent_HUD_PlayerTollipWindow_ContentBox";
		GameObject newObj = GameObject.Instantiate( UIUtility.CreateComponent_Ingame( resName ) );
        newObj.transform.SetParent( trParent, false );
		return newObj.GetComponent<UIComponent_HUD_PlayerTollipWindow_ContentBox>();
	}
}

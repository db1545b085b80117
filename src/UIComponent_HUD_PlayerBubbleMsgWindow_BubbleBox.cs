/*
 * Shows a speech bubble over a player. SetBubbleMsg fills the text from either a player action ID
 * or a raw string, resets the indicator's toggle animation, and sizes and places the box at once.
 * Each Update first resizes the box to fit the text and then moves it over the talker, clamped to
 * stay inside the parent rect. Sizing runs first so that the clamp works with the current size.
 */
using UnityEngine;
using UnityEngine.UI;
using common.logic.game;
using common.util;

[AddComponentMenu("RenneRa/UIComponent/HUD_PlayerBubbleMsgWindow/PlayerMsgBubble")]
public class UIComponent_HUD_PlayerBubbleMsgWindow_BubbleBox : MonoBehaviour
{
    RectTransform _RectTr;

    public RectTransform BubbleBox;
    public RectTransform Indicator;
    public Text BubbleMsg;


    string MainMsg;
    string DoingDots;
    /// <summary>
    /// State for an animated dot suffix, advanced by UpdateDots.
    /// </summary>
    int DotCount;
    float DotUpdateTime;

    GamePlayer Talker;

    RectTransform _ParentRect;

    protected RectTransform ParentRectTr;

	private GraphicComponent_ToggleAnimator ToggleAnimator;

    void Awake()
    {
        _RectTr = GetComponent<RectTransform>();

		ToggleAnimator = Indicator.GetComponent<GraphicComponent_ToggleAnimator>();
    }

    void Update()
    {
        UpdateBoxSize();

        UpdatePos();
    }

    /// <summary>
    /// Counts down one second at a time, and DotCount cycles through 0, 1, 2, so the suffix is "",
    /// "." or "..". Example: at DotCount 2 the next tick gives (2 + 1) % 3 = 0, an empty string.
    /// Returns true only on the frames where the suffix changed.
    /// </summary>
    bool UpdateDots()
    {
        DotUpdateTime -= Time.deltaTime;
        if( DotUpdateTime <= 0.0f )
        {
            DotUpdateTime = 1.0f;
            DotCount = ( DotCount + 1 ) % 3;
            DoingDots = new string( '.', DotCount );
            return true;
        }

        return false;
    }

    public void SetBubbleMsg( long Who, common.logic.game.PlayerActionID ActID )
    {
        Talker = GamePlayerManager.Get().GetPlayer( Who );
        BubbleMsg.text = UIUtility.GetPlayerActionBubbleText( ActID );

        UpdateBoxSize();

        UpdatePos();

		ToggleAnimator.ResetAnim();
    }

    public void SetBubbleMsg( long Who, string Msg )
    {
        Talker = GamePlayerManager.Get().GetPlayer( Who );
        MainMsg = Msg;
        BubbleMsg.text = MainMsg;

		ToggleAnimator.ResetAnim();

        UpdateBoxSize();

        UpdatePos();
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    // UI

    void UpdatePos()
    {
        if( Talker != null )
        {
            if( _ParentRect == null )
            {
                _ParentRect = transform.parent.GetComponent<RectTransform>();
            }

            _RectTr.localPosition = UIUtility.WorldPosToLocalPointInRect(Talker.GetPos(), _ParentRect, Vector2.zero);
            _RectTr.localScale = Vector3.one;

            ClampPosition();
        }
    }

    void UpdateBoxSize()
    {
        // Text 크기에 따른 박스 갱신
        BubbleMsg.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, BubbleMsg.preferredWidth);

        // The box takes the larger of the indicator width plus 40 and the text width plus 50.
        // Example: a 30-wide indicator and 100-wide text give max(70, 150) = 150.
        float sizeX = Mathf.Max( Indicator.sizeDelta.x + 40.0f, BubbleMsg.preferredWidth + 50.0f );
        BubbleBox.sizeDelta = new Vector2( sizeX, BubbleBox.sizeDelta.y );
        
        // The root takes the box size so that ClampPosition works with the visible bubble's
        // extent.
        _RectTr.sizeDelta = BubbleBox.sizeDelta;
    }


    void ClampPosition()
    {
        // 부모 영역 안에서만 움직이도록 설정
        Vector3 localRectPosition = _RectTr.localPosition;
        // Subtracting the bubble rect's min and max (which include its pivot offset) from the
        // parent's gives the range of local positions that keep the whole bubble inside the
        // parent. Example: a parent spanning x -400..400 and a bubble spanning -75..75 allow x
        // from -325 to 325.
        Vector3 minRectPosition = _ParentRect.rect.min - _RectTr.rect.min;  // minLocalPosition
        Vector3 maxRectPosition = _ParentRect.rect.max - _RectTr.rect.max;  // maxLocalPosition
        localRectPosition.x = Mathf.Clamp(_RectTr.localPosition.x, minRectPosition.x, maxRectPosition.x);   // Clamping
        localRectPosition.y = Mathf.Clamp(_RectTr.localPosition.y, minRectPosition.y, maxRectPosition.y);
        _RectTr.localPosition = localRectPosition;	// assign to localPosition

    }

	public static UIComponent_HUD_PlayerBubbleMsgWindow_BubbleBox CreateComponent(Transform trParent)
	{
        string resName = "UIComponent_HUD_PlayerBubbleMsgWindow_BubbleBox";
		GameObject newObj = GameObject.Instantiate( UIUtility.CreateComponent_Ingame( resName ) );
        newObj.transform.SetParent( trParent, false );
		return newObj.GetComponent<UIComponent_HUD_PlayerBubbleMsgWindow_BubbleBox>();
	}
}

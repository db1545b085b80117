/*
 * Makes a button that shrinks while pressed and, on release, calls the method named FunctionName
 * on Target through SendMessage. A press records its screen position, and Update then polls the
 * pointer. Once the pointer has moved 5 pixels or more horizontally, the button scales back and
 * counts the gesture as a drag, which cancels the call on release. All scale changes go through
 * one LeanTween handle.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using RenneRa.Window;

public class UIComponent_CustomButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IBeginDragHandler, IDragHandler, IEndDragHandler {

  private const float NORMAL_BUTTON_SCALE = 1.0f;
  private const float PRESSED_BUTTON_SCALE = 0.95f;
  private const float SCALE_DELAY_TIME = 0.05f;

  public GameObject Target;
  public string FunctionName;

  private bool IsPressed;
  private bool IsDragging;
  private Vector3 CurrentPointDownPos = Vector3.zero;
  private UI_Window_Main_Controller Controller;
  private LTDescr Tween;

  void Update()
  {
    if ( Controller == null )
    {
      Controller = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow( WindowID.MAIN_WINDOW_CONTROLLER ) as UI_Window_Main_Controller;
    }

    if( IsPressed )
    {
      // Only the x distance counts: pressed at x=100, a pointer at x=106 (6 ≥ 5) starts a drag
      // even with no vertical movement.
      if( Mathf.Abs( (CurrentPointDownPos - GetInputPos()).x ) >= 5.0f && !IsDragging )
      {
        PlayButtonScale( NORMAL_BUTTON_SCALE, SCALE_DELAY_TIME );
        IsDragging = true;
      }
    }
  }

  #region IPointer

  #region IPointerHandler override
  public void OnPointerDown( PointerEventData eventData )
  {
    PlayButtonScale( PRESSED_BUTTON_SCALE, SCALE_DELAY_TIME );
    CurrentPointDownPos = eventData.pressPosition;
    IsPressed = true;
  }

  public void OnPointerUp( PointerEventData eventData )
  {
    if( !IsDragging )
    {
      Target.SendMessage( FunctionName );
    }
    
    PlayButtonScale( NORMAL_BUTTON_SCALE, SCALE_DELAY_TIME );
    IsDragging = false;
    IsPressed = false;
  }
  #endregion
  #endregion

  #region IDragHandler
  /// <summary>
  /// Left empty; implementing the drag interfaces still makes the EventSystem deliver drag events
  /// to this object.
  /// </summary>
  public void OnBeginDrag(PointerEventData eventData)
  {

  }

  public void OnDrag(PointerEventData eventData)
  {

  }

  public void OnEndDrag(PointerEventData eventData)
  {

  }

  #endregion

  private void PlayButtonScale( float scale, float time )
  {
    // Cancelling the running tween first stops a press tween and a release tween from both driving
    // the scale.
    if (Tween != null)
    {
      Tween.cancel();
      Tween = null;
    }
    Tween = LeanTween.scale( gameObject, Vector3.one * scale, time );
  }

  private Vector3 GetInputPos()
  {
    // Reads the first touch when one is active, otherwise the mouse position.
    if( Input.touchCount > 0 )
    {
      return Input.GetTouch(0).position;
    }
    return Input.mousePosition;
  }
}

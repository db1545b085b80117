/*
 * Reports press and release of a UI element to two callbacks set by SetHandler. IsPressed guards
 * the release, so leaving the element and then lifting the pointer fires OnBtnReleased once, not
 * twice.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using common.def;

public class UIComponent_CustomButton_CheckPressed : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
  protected CallbackEmpty OnBtnPressed;
  protected CallbackEmpty OnBtnReleased;

  /// <summary>
  /// Resets IsPressed, so a release still pending when handlers are swapped mid-press is dropped;
  /// either handler may be null.
  /// </summary>
  public void SetHandler( CallbackEmpty handler_1, CallbackEmpty handler_2 )
  {
    IsPressed = false;

    OnBtnPressed = handler_1;
    OnBtnReleased = handler_2;
  }

  public bool IsPressed { get; protected set; }


  #region pointer handler override
  public void OnPointerDown( PointerEventData eventData )
  {
    IsPressed = true;

    if( null != OnBtnPressed )
    {
      OnBtnPressed();
    }
  }
  
  public void OnPointerUp( PointerEventData eventData )
  {
    if( true == IsPressed )
    {
      IsPressed = false;
    
      if( null != OnBtnReleased )
      {
        OnBtnReleased();
      }
    }
  }

  public void OnPointerExit( PointerEventData eventData )
  {
    if( true == IsPressed )
    {
      IsPressed = false;
    
      if( null != OnBtnReleased )
      {
        OnBtnReleased();
      }
    }
  }
  #endregion
}

/*
 * Vertical scroll view that hands horizontal swipes to the lobby's paging scroll controller. The
 * axis is chosen once per drag in OnBeginDrag and kept in CurrentScrollMode for the following drag
 * and end-drag calls. On the card-deck page, ending a vertical drag or tapping without dragging
 * releases all selected decks and turns off deck changing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIComponent_CustomScrollView : UnityEngine.UI.ScrollRect, IPointerDownHandler, IPointerUpHandler
{
  private ScrollMode CurrentScrollMode;
  private bool IsDragging;

  public override void OnBeginDrag( PointerEventData eventData )
  {
    IsDragging = true;
    CurrentScrollMode = ScrollMode.NONE;

    // Compares total movement since the press: 30 px sideways and 10 px down gives 30 > 10, so
    // paging; a tie goes vertical.
    Vector3 direction = eventData.pressPosition - eventData.position;

    if( Mathf.Abs( direction.x ) > Mathf.Abs( direction.y ) )
    {
      AbstractGlobalInstance<LobbyUI>.Get()._Controller.PSVController.CachedScrollRect.OnBeginDrag( eventData );
      AbstractGlobalInstance<LobbyUI>.Get()._Controller.PSVController.OnBeginDrag( eventData );
      CurrentScrollMode = ScrollMode.HORIZONTAL_PAGING_SCROLL;
    }
    else
    {
      CurrentScrollMode = ScrollMode.VERTICAL_SCROLL;
      base.OnBeginDrag( eventData );
    }
  }

  public override void OnDrag( PointerEventData eventData )
  {
    if( CurrentScrollMode == ScrollMode.VERTICAL_SCROLL )
    {
      base.OnDrag( eventData );
    }
    else if( CurrentScrollMode == ScrollMode.HORIZONTAL_PAGING_SCROLL )
    {
       AbstractGlobalInstance<LobbyUI>.Get()._Controller.PSVController.CachedScrollRect.OnDrag( eventData );
    }
  }

  public override void OnEndDrag( PointerEventData eventData )
  {
    if( CurrentScrollMode == ScrollMode.VERTICAL_SCROLL )
    {
      base.OnEndDrag( eventData );

      if( AbstractGlobalInstance<LobbyUI>.Get()._Controller.CurrentPageWindowID == RenneRa.Window.WindowID.SWIPE_WINDOW_CARDDECK )
      {
        AbstractGlobalInstance<LobbyUI>.Get().SwipeUI_ReleaseSelectedAllCardDeck();
        AbstractGlobalInstance<LobbyUI>.Get().SwipeUI_InactiveChangeCardDeck();
      }
    }
    else if ( CurrentScrollMode == ScrollMode.HORIZONTAL_PAGING_SCROLL )
    {
      AbstractGlobalInstance<LobbyUI>.Get()._Controller.PSVController.CachedScrollRect.OnEndDrag( eventData );
      AbstractGlobalInstance<LobbyUI>.Get()._Controller.PSVController.OnEndDrag( eventData );
    }

    IsDragging = false;
  }
    #region IPointerDownHandler, IPointerUpHandler
    /// <summary>
    /// Each new press clears the mode, so drag calls that arrive without an OnBeginDrag for this
    /// press do nothing.
    /// </summary>
    public void OnPointerDown( PointerEventData eventData )
  {
    CurrentScrollMode = ScrollMode.NONE;
  }

  public void OnPointerUp( PointerEventData eventData )
  {
    // Skips releases made while a drag is still open or after a horizontal page swipe, so here
    // only a plain tap triggers the card-deck reset.
    if( CurrentScrollMode != ScrollMode.HORIZONTAL_PAGING_SCROLL && !IsDragging )
    {
      if( AbstractGlobalInstance<LobbyUI>.Get()._Controller.CurrentPageWindowID == RenneRa.Window.WindowID.SWIPE_WINDOW_CARDDECK )
      {
        AbstractGlobalInstance<LobbyUI>.Get().SwipeUI_ReleaseSelectedAllCardDeck();
        AbstractGlobalInstance<LobbyUI>.Get().SwipeUI_InactiveChangeCardDeck();
      }
    }
  }
    #endregion

  private enum ScrollMode
  {
    NONE = 0,
    VERTICAL_SCROLL,
    HORIZONTAL_PAGING_SCROLL,
  }
}

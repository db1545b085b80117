/*
 * Declares a scroll list whose items are collection category card slots; it adds no members.
 */
using UnityEngine.UI;

public class UI_ScrollContent_Collection_CategoryCardList : ScrollContent<UIComponent_RelatedWorldTour_Collection_CategoryCardSlot>
{
}

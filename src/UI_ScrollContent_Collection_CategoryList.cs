/*
 * Declares a scroll list whose items are collection category slots; it adds no members.
 */
using UnityEngine.UI;

public class UI_ScrollContent_Collection_CategoryList : ScrollContent<UIComponent_RelatedWorldTour_Collection_CategorySlot>
{
}

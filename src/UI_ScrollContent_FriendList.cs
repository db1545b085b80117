/*
 * Declares a scroll list whose items are world tour friend slots; it adds no members.
 */
using UnityEngine.UI;

public class UI_ScrollContent_FriendList : ScrollContent<UIComponent_RelatedWorldTour_FriendSlot>
{
}

/*
 * Declares a scroll list whose items are world tour mailbox slots; it adds no members.
 */
using UnityEngine.UI;

public class UI_ScrollContent_MailBoxList : ScrollContent<UIComponent_RelatedWorldTour_MailBoxSlot>
{
}

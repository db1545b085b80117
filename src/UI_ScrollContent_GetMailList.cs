/*
 * Declares a scroll list whose items are mailbox get-item popup slots; it adds no members.
 */
using UnityEngine.UI;

public class UI_ScrollContent_GetMailList : ScrollContent<UIComponent_PopUp_MailBox_GetItemSlot>
{
}

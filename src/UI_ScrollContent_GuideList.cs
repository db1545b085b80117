/*
 * Declares a scroll list whose items are guide popup slots; it adds no members.
 */
using UnityEngine.UI;

public class UI_ScrollContent_GuideList : ScrollContent<UIComponent_PopUp_GuideSlot>
{
}

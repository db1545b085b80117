using UnityEngine.UI;

/// <summary>
/// Declares a scroll list whose items are world tour mission slots; it adds no members.
/// </summary>
public class UI_ScrollContent_MissionList : ScrollContent<UIComponent_RelatedWorldTour_MissionSlot>
{
}

using UnityEngine.UI;

/// <summary>
/// Declares a scroll list whose items are world tour ranking slots; it adds no members.
/// </summary>
public class UI_ScrollContent_RankingList : ScrollContent<UIComponent_RelatedWorldTour_RankingSlot>
{
}

using UnityEngine.UI;

/// <summary>
/// Declares a scroll list whose items are ranking reward popup slots; it adds no members.
/// </summary>
public class UI_ScrollContent_Ranking_RewardList : ScrollContent<UIComponent_PopUp_Ranking_RewardSlot>
{
}

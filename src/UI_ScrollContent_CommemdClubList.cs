/*
 * Binds the generic ScrollContent to the recommend club slot component and adds no members.
 */
using Common;
using protocol;
using UnityEngine;
using UnityEngine.UI;

public class UI_ScrollContent_CommemdClubList : ScrollContent<UIComponent_RelatedClub_RecommendClubSlot_N>
{
}

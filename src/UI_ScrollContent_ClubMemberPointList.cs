/*
 * Binds the generic ScrollContent to the member point slot component and adds no members.
 */
using common.dto.web;
using UnityEngine;
using UnityEngine.UI;

public class UI_ScrollContent_ClubMemberPointList : ScrollContent<UIComponent_RelatedClub_MemberPointSlot>
{
}

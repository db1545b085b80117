/*
 * Binds the generic ScrollContent to the edit member slot component and adds no members.
 */
using common.dto.web;
using UnityEngine;
using UnityEngine.UI;

public class UI_ScrollContent_ClubEditMemberList : ScrollContent<UIComponent_RelatedClub_EditMemberSlot>
{
}

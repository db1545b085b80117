/*
 * Binds the generic ScrollContent to the attend reward slot component and adds no members.
 */
using common.dto.web;
using Singleton.Data;
using RenneRa;
using UnityEngine;
using UnityEngine.UI;

public class UI_ScrollContent_ClubAttendRewardList : ScrollContent<UIComponent_RelatedClub_AttendRewardSlot>
{
}

/*
 * Binds the generic ScrollContent to the week reward slot component and adds no members.
 */
using common.dto.web;
using Singleton.Data;
using RenneRa;
using UnityEngine;
using UnityEngine.UI;

public class UI_ScrollContent_ClubWeekRewardList : ScrollContent<UIComponent_RelatedClub_WeekRewardSlot>
{
}

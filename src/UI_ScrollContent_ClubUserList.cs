/*
 * Binds the generic ScrollContent to the club user slot component and adds no members of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol.net.web;
using Network.Web.Client;
using Singleton.Data;
using common.dto.web;
using RenneRa;

public class UI_ScrollContent_ClubUserList : ScrollContent<UIComponent_RelatedClub_UserSlot>
{
}

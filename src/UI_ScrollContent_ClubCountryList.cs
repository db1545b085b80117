/*
 * Binds the generic ScrollContent to the country slot component and adds no members of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;
using common.dto.web;
using protocol.net.web;
using Network.Web.Client;
using Singleton.Data;
using RenneRa;

public class UI_ScrollContent_ClubCountryList : ScrollContent<UIComponent_RelatedClub_CountrySlot>
{
}

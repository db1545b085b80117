/*
 * Lets the player pick a country from the game database and writes the choice into the lobby
 * status. On show, the countries are loaded and the row whose ID matches selectClubMCCID is marked
 * as selected. Tapping a row moves the selection and redraws the list. The complete button writes
 * the chosen ID back, refreshes the club UI and hides the window. Hiding resets the selection and
 * empties the list.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using common;
using common.util;
using GDE_GameDefine;
using GDS_ClientDefine;
using RenneRa.Window;

public class UI_Window_RelatedClub_CountryList : UI_Window_RelatedClub
{
	public UI_ScrollContent_ClubCountryList scrollContent;

	private List<GDS_Country> _countryList = new List<GDS_Country>();
	/// <summary>
	/// Index into _countryList of the highlighted row; -1 means no row is selected.
	/// </summary>
	private int _selectIndex = -1;

	public UI_Window_RelatedClub_CountryList() : base(WindowID.RELATED_CLUB_WINDOW_COUNTRY_LIST) { }

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		if (null != scrollContent)
		{
			scrollContent.eventUpdateItem = this.OnScrollUpdateListItem;
			scrollContent.eventClearItem = this.OnScrollClearListItem;
		}

		Init();
	}

	public override void HideWindow(bool isAnimation)
	{
		base.HideWindow(isAnimation);

		_selectIndex = -1;

		_countryList.Clear();
		if (null != scrollContent)
		{
			scrollContent.Clear();
		}
	}

	private void Init()
	{
		_countryList.Clear();
		_countryList.AddRange(singleton<GameDB>.instance.DB_Country.DataList.Values.ToList<GDS_Country>());
		// FindIndex returns -1 when no country matches the stored ID, so no row starts selected.
		_selectIndex = _countryList.FindIndex(data => data.ID == AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.selectClubMCCID);

		if (null != scrollContent)
		{
			scrollContent.TryListUpdate(_countryList.Count);
		}
	}

	private void OnScrollUpdateListItem(int _index, UIComponent_RelatedClub_CountrySlot _slot)
	{
		if (null == _slot)
		{
			return;
		}

		GDS_Country data = FindCountry(_index);
		if (null != data)
		{
			// The slot receives the current selection to compare with its own index, plus
			// OnClickSelect to report a tap.
			_slot.Init(_index, data, _selectIndex, this.OnClickSelect);
		}
	}

	private void OnScrollClearListItem(int _index, UIComponent_RelatedClub_CountrySlot _slot)
	{
		if (null != _slot)
		{
			_slot.Clear();
		}
	}

	private void OnClickSelect(int _cur_index)
	{
		_selectIndex = _cur_index;

		if (null != scrollContent)
		{
			// Every row is redrawn so that both the previously selected row and the newly selected
			// row update.
			scrollContent.TryListUpdate(_countryList.Count, true);
		}
	}

	private GDS_Country FindCountry(int _index)
	{
		if (null != _countryList && 0 <= _index && _index < _countryList.Count)
		{
			return _countryList[_index];
		}

		return null;
	}

	public void OnBtnClick_CompleteCountry()
	{
		// With -1 or an out-of-range index, the stored ID is left unchanged, but the club UI still
		// refreshes and the window still closes.
		GDS_Country data = FindCountry(_selectIndex);
		if (null != data)
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.selectClubMCCID = data.ID;
		}

		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.UpdateUI_ClubUI();

		HideWindow(true);
	}
}

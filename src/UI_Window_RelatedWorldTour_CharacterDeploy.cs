/*
 * Shows the character list for one office deploy slot and writes the chosen character back to the
 * lobby status. Each show or server refresh rebuilds CharacterDataList in the same way: owned
 * characters come first, sorted for the current OfficeID, and non-owned ones follow. The scroll
 * content draws slots from that list through the two callbacks set in ShowWindow. A slot click
 * only moves CurrentSelectIndex and redraws. Select sends the chosen CharacterID for slot Index to
 * the lobby status and tells the office edit window to refresh. Hiding clears both the scroll view
 * and all local state, including OfficeID and Index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using common.dto.web;

public class UI_Window_RelatedWorldTour_CharacterDeploy : UI_Window_RelatedWorldTour
{
	
#region - Window Parameter -

	[SerializeField]private UI_ScrollContent_CharacterDeployList ScrollContent;
	/// <summary>
	/// One row of the list. It is either an owned character, with Data and a UID, or a non-owned
	/// one known only by its ID, with null Data and a UID of 0. Because it is a struct, a copy read
	/// from a List is separate from the stored element.
	/// </summary>
	protected struct CharacterSlotData
	{
		public bool IsOwned;
		public CHARACTER Data;

		public int CharacterID;
		public long CharacterUID;

		/// <summary>
		/// At least one argument must be non-null. If data is null, script is dereferenced for the
		/// ID. For example, (null, script with ID 7) gives IsOwned false, CharacterID 7 and
		/// CharacterUID 0.
		/// </summary>
		public CharacterSlotData(CHARACTER data, GDS_ClientDefine.GDS_Character script)
		{
			Data = data;
			IsOwned = (null != data);

			CharacterID = (IsOwned) ? data.CHARACTER_ID : script.ID;
			CharacterUID = (IsOwned) ? data.CHARACTER_UID : 0L;
		}

		/// <summary>
		/// IsOwned is always recomputed, but Data and the IDs are replaced only when an owned
		/// character with a different ID is passed. A null data therefore only clears IsOwned and
		/// keeps the old Data and IDs.
		/// </summary>
		public void SetData(CHARACTER data)
		{
			IsOwned = (null != data);
			
			if (IsOwned && CharacterID != data.CHARACTER_ID)
			{
				Data = data;

				CharacterID = Data.CHARACTER_ID;
				CharacterUID = Data.CHARACTER_UID;
			}
		}
		
		/// <summary>
		/// Does nothing when the ID already matches. Otherwise it turns the slot into a non-owned
		/// entry for the new ID.
		/// </summary>
		public void SetData(GDS_ClientDefine.GDS_Character script)
		{
			if (CharacterID != script.ID)
			{
				CharacterID = script.ID;
				Data = null;

				IsOwned = false;
				CharacterUID = 0L;
			}
		}

		public void Clear()
		{
			Data = null;

			IsOwned = false;
			CharacterID = 0;
			CharacterUID = 0L;
		}
	}
	protected List<CharacterSlotData> CharacterDataList = new List<CharacterSlotData>();
	/// <summary>
	/// A value of -1 means nothing is selected. It is reset to -1 on every show, server refresh and
	/// Clear.
	/// </summary>
	protected int CurrentSelectIndex = -1;

	/// <summary>
	/// Index is the deploy slot position sent with the selection. OfficeID is used for sorting and
	/// slot display. Both come from SetWindowData and go back to 0 in Clear.
	/// </summary>
	protected int Index = 0;
	protected int OfficeID = 0;

#endregion

		
#region - Init (R : Related) -

	public UI_Window_RelatedWorldTour_CharacterDeploy() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_CHARACTER_DEPLOY)
	{
	}
		
	protected override void InitWindow()
	{
		base.InitWindow();
	}
		
#endregion
		
#region - Synchronized Callback with Unity Life Cycle -

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		// The update and clear callbacks are assigned before the list is first refreshed below.
		if (null != ScrollContent)
		{
			ScrollContent.eventUpdateItem = OnScrollUpdateListItem;
			ScrollContent.eventClearItem = OnScrollClearListItem;
		}

		CurrentSelectIndex = -1;
		InitCharacterData();
		TryListUpdate(true, true);
	}

	public override void HideWindow(bool isAnimation)
	{
		if (null != ScrollContent)
		{
			ScrollContent.Clear();
		}
		
		Clear();
		base.HideWindow(isAnimation);
	}
	
	public override void ReceiveServerData()
	{
		if (IsShown)
		{
			CurrentSelectIndex = -1;
			InitCharacterData();
			TryListUpdate(true, true);
			
			base.ReceiveServerData();
		}
	}
	
#endregion

#region - Update (R : Related) -

	private void TryListUpdate(bool isChanged, bool isSelect = false)
	{
		if (null != ScrollContent)
		{
			ScrollContent.TryListUpdate(CharacterDataList.Count, isChanged);

			if (isSelect)
			{
				ScrollContent.SelectedItem(CurrentSelectIndex);
			}
		} 
	}

	/// <summary>
	/// Only stores the values and redraws. It does not rebuild CharacterDataList, so the sort in
	/// InitCharacterData uses whatever OfficeID held when that last ran.
	/// </summary>
	public void SetWindowData(int officeID, int index)
	{
		Index = index;
		OfficeID = officeID;
		
		TryListUpdate(true, true);
	}
	
	/// <summary>
	/// Owned entries are added before non-owned ones. If the same ID appears in both lists, no
	/// second row is added, so the owned entry keeps its position.
	/// </summary>
	private void InitCharacterData()
	{
		CharacterDataList.Clear();

		List<CHARACTER> charList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedCharacterList();
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortOwnedDeployCharacterList(ref charList, OfficeID);

		for (int i = 0; i < charList.Count; ++i)
		{
			AddCharacterData(charList[i]);
		}
		
		List<GDS_ClientDefine.GDS_Character> nonCharList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetNotOwnedCharacterList();
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortNotOwnedCharacterList(ref nonCharList);
		for (int i = 0; i < nonCharList.Count; ++i)
		{
			AddCharacterData(nonCharList[i]);
		}
	}

	/// <summary>
	/// Rows are matched by CharacterID. A matching ID never adds a duplicate row, and only an
	/// unseen ID appends a new one.
	/// </summary>
	private void AddCharacterData(CHARACTER character)
	{
		if (CharacterDataList.Count > 0)
		{
			int index = CharacterDataList.FindIndex(data => (data.CharacterID == character.CHARACTER_ID));
			if (index >= 0)
			{
				CharacterDataList[index].SetData(character);
			}
			else
			{
				CharacterDataList.Add(new CharacterSlotData(character, null));
			}
		}
		else
		{
			CharacterDataList.Add(new CharacterSlotData(character, null));
		}
	}
	
	private void AddCharacterData(GDS_ClientDefine.GDS_Character character)
	{
		if (CharacterDataList.Count > 0)
		{
			int index = CharacterDataList.FindIndex(data => (data.CharacterID == character.ID));
			if (index >= 0)
			{
				CharacterDataList[index].SetData(character);
			}
			else
			{
				CharacterDataList.Add(new CharacterSlotData(null, character));
			}
		}
		else
		{
			CharacterDataList.Add(new CharacterSlotData(null, character));
		}
	}
	
	private void Clear()
	{
		for (int i = 0; i < CharacterDataList.Count; ++i)
		{
			CharacterDataList[i].Clear();
		}
		
		CharacterDataList.Clear();
		CurrentSelectIndex = -1;

		OfficeID = 0;
		Index = 0;
	}
	
	/// <summary>
	/// Returns null when nothing valid is selected or when the selected row is not owned.
	/// </summary>
	private CHARACTER GetCurSelectCharData()
	{
		if (CharacterDataList != null
			&& 0 <= CurrentSelectIndex
			&& CurrentSelectIndex < CharacterDataList.Count)
		{
			if (CharacterDataList[CurrentSelectIndex].IsOwned)
			{
				return CharacterDataList[CurrentSelectIndex].Data;	
			}
		}
		
		return null;
	}
	
	private void OnScrollUpdateListItem(int index, UIComponent_RelatedWorldTour_CharacterDeploySlot charDeploySlot)
	{
		if (0 <= index && index < CharacterDataList.Count)
		{
			CharacterSlotData data = CharacterDataList[index];

			// Highlighting comes from CurrentSelectIndex at draw time. This is why a slot click
			// only needs a redraw.
			bool isSelected = (0 <= CurrentSelectIndex && CurrentSelectIndex == index);
			// Non-owned rows pass a UID of 0 here.
			bool isSameOffice = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOfficeDeployCharID(data.CharacterUID);
			charDeploySlot.Init(index, data.CharacterUID, data.CharacterID, OfficeID, data.IsOwned, isSelected, isSameOffice, OnEventHandler_SlotClick);
		}
	}

	private void OnScrollClearListItem(int index, UIComponent_RelatedWorldTour_CharacterDeploySlot charDeploySlot)
	{
		if (null != charDeploySlot)
		{
			charDeploySlot.Clear();
		}
	}
	
	/// <summary>
	/// Clicking the slot that is already selected does nothing. The redraw passes isSelect false,
	/// so the scroll view is not asked to select an item again.
	/// </summary>
	private void OnEventHandler_SlotClick(int index)
	{
		if (CurrentSelectIndex != index)
		{
			CurrentSelectIndex = index;
			TryListUpdate(true);
		}
	}
#endregion	
	
#region - Button Event -

	public void OnBtnClick_Close()
	{
		HideWindow(true);
	}

	public void OnBtnClick_Select()
	{
		if (CurrentSelectIndex >= 0)
		{
			CharacterSlotData data = CharacterDataList[CurrentSelectIndex];
			// Sends CharacterID even for a non-owned row. The office edit window is then notified
			// so it can read the renewed deploy data.
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalOfficeDeployCharID(Index, data.CharacterID);
			AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(RenneRa.Window.WindowID.RELATED_WORLDTOUR_OFFICE_EDIT);
		}
		
		HideWindow(true);
	}
	
#endregion	
}

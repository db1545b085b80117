	/*
	 * Lets the player browse owned in-game backgrounds with Prev and Next buttons, keeping the
	 * choice in _curInGameBGID until SaveOption writes it to GameOption. SetupComponent looks up
	 * the current background, shows its localized name and sprite, reloads and sorts the owned
	 * list, and shows Prev or Next only when a neighbour exists. The button handlers move the ID
	 * one step along that sorted list and run the setup again.
	 */
	using UnityEngine;
	using UnityEngine.UI;
	using System.Collections.Generic;
	using Common;
	using Multiple;
	using GDS_ClientDefine;
	using Debug = UnityEngine.Debug;

	public class UIComponent_PopUp_Option_InGameBG : SubWindowBase
	{
		[SerializeField]
		Text			InGameBGName			= null;
		[SerializeField]
		Image			InGameIamge				= null;
		[SerializeField]
		Button			PrevButton				= null;
		[SerializeField]
		Button			NextButton				= null;
		int				_curInGameBGID			= 0;
		List<GDS_InGame_BG> _ownedInGameBGList = new List<GDS_InGame_BG>();

		public override void OpenSubWindow()
		{
			base.OpenSubWindow();

			// Starts from the saved selection, so browsing left unsaved in an earlier opening is
			// dropped.
			_curInGameBGID = GameOption.SelectedInGameBGID;
			SetupComponent();
		}

		public override void CloseSubWindow()
		{
			base.CloseSubWindow();
		}

		public void SaveOption()
		{
			if (GameOption.SelectedInGameBGID != _curInGameBGID)
			{
				GameOption.SelectedInGameBGID = _curInGameBGID;
			}
		}

		// 해당 InGameBG에 대한 컴포넌트 정보 설정
		void	SetupComponent()
		{
			GDS_InGame_BG inGameBG = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindInGameBG(_curInGameBGID);
			if (inGameBG != null)
			{
				InGameBGName.text = GetInGameBGName(inGameBG.InGame_BG_Type);
				InGameIamge.sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, GetInGameBGImage(inGameBG.InGame_BG_Type));

				_ownedInGameBGList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedInGameBGList();
				AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortInGameBGList(ref _ownedInGameBGList);

				if (_ownedInGameBGList != null)
				{
					for (int i = _ownedInGameBGList.Count, idx = 0; idx < i; ++idx)
					{
						// With three owned backgrounds and the current one at index 0, Prev is
						// hidden and Next shown; at index 2 it is the reverse.
						if (_ownedInGameBGList[idx].ID == inGameBG.ID)
						{
							// prev
							bool isActivePrev = (idx - 1) >= 0;
							// next
							bool isActiveNext = (idx + 1) < _ownedInGameBGList.Count;

							Helper_UI.SetActive(PrevButton, isActivePrev);
							Helper_UI.SetActive(NextButton, isActiveNext);
						}
					}
				}
			}
			else
			{
				// An ID the lobby cannot find falls back to the basic background, and the setup
				// runs again for it.
				_curInGameBGID = (int)GDE_InGame_BG.GDE_BG_Basic;
				SetupComponent();
			}
		}
		/// <summary>
		/// Types without a case give an empty name; GetInGameBGImage does the same for the sprite
		/// name.
		/// </summary>
		string	GetInGameBGName(GDE_InGame_BG type)
		{
			switch (type)
			{
				case GDE_InGame_BG.GDE_BG_Basic:	return Localization.Instance.GetLocalizeStr("GDE_BG_BasicOffice");
				case GDE_InGame_BG.GDE_BG_Holiday:		return Localization.Instance.GetLocalizeStr("GDE_BG_Holiday");
				case GDE_InGame_BG.GDE_BG_Holloween:     return Localization.Instance.GetLocalizeStr("GDE_BG_Holloween");
			}
			return string.Empty;
		}
		
		string	GetInGameBGImage(GDE_InGame_BG type)
		{
			switch (type)
			{
				case GDE_InGame_BG.GDE_BG_Basic:	return "Out_Common_Img_IngameBg01";
				case GDE_InGame_BG.GDE_BG_Holiday:		return "Out_Common_Img_IngameBg02";
				case GDE_InGame_BG.GDE_BG_Holloween:     return "Out_Common_Img_IngameBg03";
			}
			return string.Empty;
		}

        public void OnBtnClick_Next()
        {
			if (_ownedInGameBGList != null)
			{
				for (int i = _ownedInGameBGList.Count, idx = 0; idx < i; ++idx)
				{
					if (_ownedInGameBGList[idx].ID == _curInGameBGID)
					{
						// At the last entry nothing changes, in line with the hidden Next button.
						if (idx + 1 < _ownedInGameBGList.Count)
						{
							_curInGameBGID = _ownedInGameBGList[idx + 1].ID;
							SetupComponent();
							break;
						}
					}
				}
			}
        }

		public void OnBtnClick_Prev()
		{
			if (_ownedInGameBGList != null)
			{
				for (int i = _ownedInGameBGList.Count, idx = 0; idx < i; ++idx)
				{
					if (_ownedInGameBGList[idx].ID == _curInGameBGID)
					{
						if (idx - 1 >= 0)
						{
							_curInGameBGID = _ownedInGameBGList[idx - 1].ID;
							SetupComponent();
							break;
						}
					}
				}
			}
		}
	}

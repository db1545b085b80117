/*
 * Club page that shows one of two panels depending on whether the account belongs to a club:
 * clubAfter for members, clubBefore otherwise. Both panels are hidden first every time, so at most
 * one is visible.
 */
using UnityEngine;
using Extension;
using RenneRa.Window;

public class UI_Window_Swipe_Community : WindowOutGame
{
	public RelatedClub_Before clubBefore;

	public RelatedClub_After clubAfter;

	public GameObject windowFrame;

	public UI_Window_Swipe_Community()
		: base(WindowID.SWIPE_WINDOW_COMMUNITY, true)
	{
	}

	public override void SwipeWindowActivation(bool isActive)
	{
		// Runs only when the frame's state actually changes. Activating requests fresh club info
		// or the recommended list from the lobby status. Deactivating re-runs Init so the matching
		// panel is prepared again.
		if (null != (object)windowFrame && windowFrame.activeInHierarchy != isActive)
		{
			Helper_UI.SetActive(windowFrame, isActive);
			if (isActive)
			{
				HideClubAll();
				if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isMyClub)
				{
					AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_ClubInfo(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetClubUID());
				}
				else
				{
					AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_RecommendClubList();
				}
			}
			else
			{
				Init();
			}
		}
	}

	public void Init()
	{
		HideClubAll();
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isMyClub)
		{
			if (null != (object)clubAfter)
			{
				Helper_UI.SetActive(clubAfter, true);
				clubAfter.Init();
			}
		}
		else if (null != (object)clubBefore)
		{
			Helper_UI.SetActive(clubBefore, true);
			clubBefore.Init();
		}
	}

	/// <summary>
	/// Uses the same branch as Init, but asks the visible panel to refresh instead of
	/// reinitialising.
	/// </summary>
	public void Update_ClubUI()
	{
		HideClubAll();
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isMyClub)
		{
			if (null != (object)clubAfter)
			{
				Helper_UI.SetActive(clubAfter, true);
				clubAfter.Update_ClubUI();
			}
		}
		else if (null != (object)clubBefore)
		{
			Helper_UI.SetActive(clubBefore, true);
			clubBefore.Update_ClubUI();
		}
	}

	private void HideClubAll()
	{
		Helper_UI.SetActive(clubBefore, false);
		Helper_UI.SetActive(clubAfter, false);
	}

	public void OnBtnClick_Chatting()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowChatting();
	}
}

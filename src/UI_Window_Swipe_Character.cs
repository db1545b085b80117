/*
 * Lobby swipe page with two tabs that swap between a character-selection subwindow and a
 * dice-selection subwindow. Both subwindows are created under the linked Window_Frame object by
 * either the sync or the async initializer. They must exist before server data, refreshes or tab
 * clicks reach them. A tab click goes through OnClickToggle, which records the tab. The matching
 * OnTanBtnClick method then recolours both labels, opens one subwindow and closes the other.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Extension;
using RenneRa.Window;

public class UI_Window_Swipe_Character : WindowOutGame
{
	private enum ToggleType
	{
		Character,
		Dice
	}

	private ToggleType CurrentToggleType;

	[SerializeField]
	private UIComponent_ToggleGroup ToggleGroup;

	[SerializeField]
	private Text CharacterLabel;

	[SerializeField]
	private Text DiceLabel;

	protected UILinker Linker;

	protected UI_SubWindow_SelectCharacter_New SubWindow_SelectCharacter;

	protected UI_SubWindow_SelectDice SubWindow_SelectDice;

	public UI_Window_Swipe_Character()
		: base(WindowID.SWIPE_WINDOW_CHARACTER, true)
	{
	}

	/// <summary>
	/// Linker must be linked here because every Helper_Linker lookup in this class reads through
	/// it, including the Window_Frame holder used by AttachComponent.
	/// </summary>
	protected override void InitWindow()
	{
		if (null != (object)ToggleGroup)
		{
			ToggleGroup.eventClickToggle = OnClickToggle;
		}
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();
		base.InitWindow();
	}

	public override void Initialize_AfterAwake()
	{
		AttachComponent();
	}

	public override IEnumerator Initialize_AfterAwake_Async()
	{
		yield return AttachComponentAsync();
	}

	public override void ReceiveServerData()
	{
		// Both subwindows are dereferenced without a check, so one of the initialize paths must
		// have created them first.
		SubWindow_SelectCharacter.ReceiveServerData();
		SubWindow_SelectDice.ReceiveServerData();
	}

	public override void RefreshStatusValue()
	{
		// The page resets to the character tab only when it is the page currently shown. Toggle 0
		// is the Character entry.
		if (AbstractGlobalInstance<LobbyUI>.Get()._Controller.CurrentPageWindowID == WndID && null != (object)ToggleGroup)
		{
			SubWindow_SelectCharacter.OpenSubWindow();
			ToggleGroup.SetToggleOn(0);
		}
	}

	public override void SwipeWindowActivation(bool isActive)
	{
		if (Helper_Linker.ActiveInHierarchy(Linker, "Window_Frame") != isActive)
		{
			Helper_Linker.SetActiveLinkedGO(Linker, "Window_Frame", isActive);
		}
	}

	public void ActiveNotClickable(bool isActive)
	{
		Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable_ToggleButton", isActive);
	}

	private void OnClickToggle(int index, Toggle toggle)
	{
		// IsSameToggle filters out events that don't belong to the toggle at index. The index is
		// cast straight to ToggleType, so toggle 0 is Character and toggle 1 is Dice.
		if (ToggleGroup.IsSameToggle(index, toggle))
		{
			CurrentToggleType = (ToggleType)index;
			TryListUpdate();
		}
	}

	private void TryListUpdate(int index = -1)
	{
		switch (CurrentToggleType)
		{
		case ToggleType.Character:
			if (null != (object)SubWindow_SelectCharacter)
			{
				OnTanBtnClick_Character();
			}
			break;
		case ToggleType.Dice:
			if (null != (object)SubWindow_SelectDice)
			{
				OnTanBtnClick_Dice();
			}
			break;
		}
	}

	public void OnTanBtnClick_Character()
	{
		// The active tab's label gets FFFFFF and the inactive one gets 565353, both fully opaque.
		CharacterLabel.color = UIUtility.HexToColor("FFFFFF", 1f);
		DiceLabel.color = UIUtility.HexToColor("565353", 1f);
		SubWindow_SelectCharacter.OpenSubWindow();
		SubWindow_SelectDice.CloseSubWindow();
	}

	public void OnTanBtnClick_Dice()
	{
		CharacterLabel.color = UIUtility.HexToColor("565353", 1f);
		DiceLabel.color = UIUtility.HexToColor("FFFFFF", 1f);
		SubWindow_SelectCharacter.CloseSubWindow();
		SubWindow_SelectDice.OpenSubWindow();
	}

	public void OnBtnClick_Chatting()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowChatting();
	}

	public void OnBtnClick_Tutorial()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowTutorial(WindowID.SWIPE_WINDOW_CHARACTER, 0);
	}

	private void AttachComponent()
	{
		Transform _holder = Helper_Linker.GetComponentInSwitchObject<Transform>(Linker, "Window_Frame");
		SubWindow_SelectCharacter = UI_SubWindow_SelectCharacter_New.CreateSubWindow(_holder);
		SubWindow_SelectDice = UI_SubWindow_SelectDice.CreateSubWindow(_holder);
	}

	private IEnumerator AttachComponentAsync()
	{
		Transform _holder = Helper_Linker.GetComponentInSwitchObject<Transform>(Linker, "Window_Frame");
		// Each field is assigned only inside its callback, so it stays null until that creation
		// finishes. The dice subwindow starts only after the character one is done.
		yield return UI_SubWindow_SelectCharacter_New.CreateSubWindowAsync(_holder, delegate(UI_SubWindow_SelectCharacter_New w)
		{
			SubWindow_SelectCharacter = w;
		});
		yield return UI_SubWindow_SelectDice.CreateSubWindowAsync(_holder, delegate(UI_SubWindow_SelectDice w)
		{
			SubWindow_SelectDice = w;
		});
	}
}

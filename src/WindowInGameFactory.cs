/*
 * Builds, caches and force-hides in-game UI windows, keyed by WindowID. The constructor fills a
 * WindowRegister with each ID's prefab name, open and close sounds and open animation type, and
 * also sets up the list of IDs that ForceQuitWindows hides. GetWindow returns a cached WindowBase
 * if there is one. Otherwise CreateWindow loads the registered prefab, clones it under the cache
 * root, applies its sound and animator settings, caches it and deactivates it. SetWindowCacheRoot
 * has to run before any uncached window is requested or any object is attached, because both of
 * those paths dereference the root's transform.
 */
using RenneRa;
using RenneRa.Window;
using System.Collections.Generic;
using UnityEngine;
using WindowID = RenneRa.Window.WindowID;

public class WindowInGameFactory
{
	/// <summary>
	/// Holds windows that CreateWindow finished building. An entry is added only after the prefab
	/// loaded and carried a WindowBase, so an ID that failed is tried again on each GetWindow call.
	/// </summary>
	private Dictionary<WindowID, WindowBase> CachedWindows;

	/// <summary>
	/// Parent for every created window and for AttachToCache. It stays null until
	/// SetWindowCacheRoot is called.
	/// </summary>
	private GameObject WindowCacheRoot;

	/// <summary>
	/// Per-ID registration data (prefab name, sounds, animation type), filled once by
	/// RegistAllWindow during construction.
	/// </summary>
	private WindowRegister WndRegister;

	private List<WindowID> MaskShowBlockInfoWindows;

	/// <summary>
	/// IDs that ForceQuitWindows checks, visited in the order they were added.
	/// </summary>
	private List<WindowID> ForceQuitWindowIDs;

	/// <summary>
	/// Registration happens inside the constructor so every ID is known before GetWindow can be
	/// called; CreateWindow rejects any ID the register lacks.
	/// </summary>
	public WindowInGameFactory()
	{
		this.CachedWindows = new Dictionary<WindowID, WindowBase>();
		this.WndRegister = new WindowRegister();
		this.MaskShowBlockInfoWindows = new List<WindowID>();
		// Order here is the order ForceQuitWindows hides in. BEGIN_INGAME_INFORMATION is
		// registered below to the concert hall block info prefab, so that window is force-hidden
		// as well.
		List<WindowID> list = new List<WindowID>();
		list.Add(WindowID.INFORMATION_CHARACTER_INFORMATION);
		list.Add(WindowID.INFORMATION_HOLD_STARCARD);
		list.Add(WindowID.INFORMATION_HOLD_SMCARD);
		list.Add(WindowID.BEGIN_INGAME_INFORMATION);
		list.Add(WindowID.INFORMATION_BLOCK_INFO_VACATION_SPOT);
		list.Add(WindowID.INFORMATION_BLOCK_INFO_MISC);
		list.Add(WindowID.INFORMATION_SKILL_MESSAGE);
		list.Add(WindowID.INFORMATION_SYSTEM_MESSAGE);
		list.Add(WindowID.INFORMATION_MONEY_MESSAGE);
		this.ForceQuitWindowIDs = list;
		// Until this runs the register is empty, so GetWindow on an uncached ID would log an error
		// and return null.
		this.RegistAllWindow();
	}

	/// <summary>
	/// A cache hit returns the same instance every time. On a miss CreateWindow runs and may return
	/// null: for an unregistered ID, a prefab that fails to load, or a prefab with no WindowBase. A
	/// newly created window comes back inactive.
	/// </summary>
	public WindowBase GetWindow(WindowID WndID)
	{
		if (this.CachedWindows.ContainsKey(WndID))
		{
			return this.CachedWindows[WndID];
		}
		return this.CreateWindow(WndID);
	}

	/// <summary>
	/// Must be called before the first uncached GetWindow and before AttachToCache, since both use
	/// this root's transform.
	/// </summary>
	public void SetWindowCacheRoot(GameObject CacheRoot)
	{
		this.WindowCacheRoot = CacheRoot;
	}

	/// <summary>
	/// Uses SetParent's default of keeping world position, unlike CreateWindow, which keeps local
	/// values. The object's local position, rotation and scale are recomputed so it stays where it
	/// is on screen.
	/// </summary>
	public void AttachToCache(GameObject Window)
	{
		Window.transform.SetParent(this.WindowCacheRoot.transform);
	}

	/// <summary>
	/// Looks each listed window up through GetWindow, so a listed window that was never built is
	/// created here (inactive) just so it can be checked. Only windows whose IsShown is true get
	/// HideWindow; the others are left alone.
	/// </summary>
	public void ForceQuitWindows()
	{
		// The count is read once. The list is filled only in the constructor, so it does not
		// change during the loop.
		int count = this.ForceQuitWindowIDs.Count;
		for (int i = 0; i < count; i++)
		{
			WindowInGame windowInGame = this.GetWindow(this.ForceQuitWindowIDs[i]) as WindowInGame;
			if (windowInGame.IsShown)
			{
				windowInGame.HideWindow(false);
			}
		}
	}

	/// <summary>
	/// Linear membership test against MaskShowBlockInfoWindows.
	/// </summary>
	public bool IsBlockInfoMaskWindow(WindowID WndID)
	{
		return this.MaskShowBlockInfoWindows.Contains(WndID);
	}

	/// <summary>
	/// Protected so a subclass can call it, but a direct call for an ID that is already cached
	/// would make the Dictionary.Add below throw; GetWindow avoids this by checking the cache
	/// first.
	/// </summary>
	protected WindowBase CreateWindow(WindowID WndID)
	{
		// Unregistered ID: logs the error and returns null, and nothing is cached.
		if (!this.WndRegister.HasWindow(WndID))
		{
			common.log.error("WindowInGameFactory.CreateWindow -- Not Registed Window : " + WndID, new object[0]);
			return null;
		}
		string windowPrefab = this.WndRegister.GetWindowPrefab(WndID);
		// The object returned here is used as a template. It is cloned below, and the clone is
		// what gets parented, configured and cached.
		GameObject gameObject = UIUtility.CreateWindow_Ingame(windowPrefab);
		if (gameObject == null)
		{
			common.log.error("WindowInGameFactory.CreateWindow -- Could not load a gameobject  : " + windowPrefab, new object[0]);
			return null;
		}
		GameObject windowObject = UnityEngine.Object.Instantiate<GameObject>(gameObject);
		// Scale is reset before parenting. Because SetParent is then called with
		// worldPositionStays false, the local scale of one is kept relative to the cache root
		// rather than adjusted to preserve world scale.
		windowObject.transform.localScale = Vector3.one;
		windowObject.transform.SetParent(this.WindowCacheRoot.transform, false);
		// Sets the layer only on the clone's root object; child objects keep whatever layer the
		// prefab gave them.
		windowObject.layer = LayerMask.NameToLayer("UI");
		WindowBase component = windowObject.GetComponent<WindowBase>();
		// Without a WindowBase the method returns null and adds no cache entry, so GetWindow will
		// run this whole path again for the same ID.
		if (component == null)
		{
			common.log.error("WindowInGameFactory.CreateWindow -- Not Found WindowBase Component : " + windowPrefab, new object[0]);
			return null;
		}
		// A mismatch is only logged. The window is still configured and cached under the requested
		// WndID, not under the component's own ID.
		if (component.WndID != WndID)
		{
			common.log.error("WindowInGameFactory.CreateWindow -- Not matched WindowID " + windowPrefab, new object[0]);
		}
		// Sound and animation settings come from the register entry for the requested ID, never
		// from the component's WndID.
		component.SetWindowSoundType(this.WndRegister.GetWindowSound_Open(WndID), this.WndRegister.GetWindowSound_Close(WndID));
		component.MakeWindowAnimator(this.WndRegister.GetWindowOpenAniType(WndID));
		// Caching before deactivating means later GetWindow calls return this instance, including
		// from ForceQuitWindows.
		this.CachedWindows.Add(WndID, component);
		// Windows leave the factory inactive; showing them is up to the caller.
		component.gameObject.SetActive(false);
		return component;
	}

	/// <summary>
	/// The register collects IDs between BEGIN_INGAME_WINDOW and END_INGAME_WINDOW into the
	/// caller's list, and the result is then sorted.
	/// </summary>
	public void GetAllRegistedWindowID_Ingame(ref List<WindowID> AllIngameWindowIDs)
	{
		this.WndRegister.GetAllRegistedWindowIDs(ref AllIngameWindowIDs, WindowID.BEGIN_INGAME_WINDOW, WindowID.END_INGAME_WINDOW);
		// Sorts ascending by the enum's underlying integer, not by registration order. For
		// example, IDs whose values are 305, 120 and 210 end up as 120, 210, 305.
		AllIngameWindowIDs.Sort((WindowID id1, WindowID id2) => ((int)id1).CompareTo((int)id2));
	}

	/// <summary>
	/// Each call maps one ID to a prefab name, an open sound, a close sound and an open animation
	/// type. A window with no entry here cannot be created: CreateWindow logs an error and returns
	/// null. Several BEGIN_ IDs are registered as real windows, so they are also valid GetWindow
	/// arguments.
	/// </summary>
	private void RegistAllWindow()
	{
		// BEGIN_INGAME_MAIN_WINDOW is the top menu bar. It and the other main-window and HUD
		// entries use no sounds and no open animation.
		this.WndRegister.Add(WindowID.BEGIN_INGAME_MAIN_WINDOW, "UIWindow_MainWindow_TopMenuBar", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.MAIN_WINDOW_UNIT_FRAME, "UIWindow_MainWindow_UnitFrame", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.MAIN_WINDOW_AUTO_PLAY_BUTTON, "UIWindow_MainWindow_AutoPlayButton", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.MAIN_WINDOW_EXIT_BUTTON, "UIWindow_MainWindow_ExitButton", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.MAIN_WINDOW_BLOCK_TOOLTIP_BUTTON, "UIWindow_MainWindow_BlockToolTipButton", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.MAIN_WINDOW_EMOTICON, "UIWindow_MainWindow_EmoticonButton", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.HUD_DICE_STEP, "UIWindow_HUD_DiceStep", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.HUD_PLAYER_BUBBLE_MSG, "UIWindow_HUD_PlayerBubbleMsg", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.HUD_PLAYER_TOOLTIP, "UIWindow_HUD_PlayerTooltip", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		// BEGIN_INGAME_HUD is the block tooltip HUD window, registered in the same way as the
		// other HUD entries.
		this.WndRegister.Add(WindowID.BEGIN_INGAME_HUD, "UIWindow_HUD_BlockToolTip", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.HUD_ACTIVE_SKILL_INFO, "UIWindow_HUD_ActiveSkillInfo", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.HUD_BLOCKWARNING, "UIWindow_HUD_BlockWarnig", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.HUD_ALWAYS_ON, "UIWindow_HUD_AlwaysOn", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		// The block info windows play the default popup sounds. This one opens with no animation,
		// while the vacation spot and misc variants use ALPHA_SIZE.
		this.WndRegister.Add(WindowID.BEGIN_INGAME_INFORMATION, "UIWindow_Information_BlockInfo_ConcertHall", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.INFORMATION_BLOCK_INFO_VACATION_SPOT, "UIWindow_Information_BlockInfo_VacationSpot", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.ALPHA_SIZE);
		this.WndRegister.Add(WindowID.INFORMATION_BLOCK_INFO_MISC, "UIWindow_Information_BlockInfo_Misc", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.ALPHA_SIZE);
		// The three message windows have no sounds or animation, and all three are in the
		// force-quit list.
		this.WndRegister.Add(WindowID.INFORMATION_SYSTEM_MESSAGE, "UIWindow_Information_SystemMessage", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.INFORMATION_SKILL_MESSAGE, "UIWindow_Information_SkillMessage", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.INFORMATION_MONEY_MESSAGE, "UIWindow_Information_MoneyMessage", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		// Both held-card windows share the card open and close sounds and have no open animation.
		this.WndRegister.Add(WindowID.INFORMATION_HOLD_STARCARD, "UIWindow_Information_HoldStarCard", PlaySound_UI.UISoundType.INGAME_WINDOW_OPEN_MYCARD, PlaySound_UI.UISoundType.INGAME_WINDOW_CLOSE_MYCARD, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.INFORMATION_HOLD_SMCARD, "UIWindow_Information_HoldSMCard", PlaySound_UI.UISoundType.INGAME_WINDOW_OPEN_MYCARD, PlaySound_UI.UISoundType.INGAME_WINDOW_CLOSE_MYCARD, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.INFORMATION_CHARACTER_INFORMATION, "UIWindow_Information_CharacterInformation", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
		// Plays an open sound only; its close sound is NONE.
		this.WndRegister.Add(WindowID.INFORMATION_IMMEDIATE_END_OF_TURN, "UIWindow_Information_ImmediateEndOfTurn", PlaySound_UI.UISoundType.INGAME_WINDOW_OPEN_NOTIFY_GAMEOVER, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.DEFAULT);
		// BEGIN_INGAME_GAMEOPERATION is the my-turn window. All game-operation entries use no
		// sounds and no animation.
		this.WndRegister.Add(WindowID.BEGIN_INGAME_GAMEOPERATION, "UIWindow_GameOperation_MyTurn", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_GET_STARCARDS, "UIWindow_GameOperation_GetStarCards", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_USE_ACTIVESKILL, "UIWindow_GameOperation_UseActiveSkill", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_SHOW_DICE_NUMBER, "UIWindow_GameOperation_RollingDice", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_MOVE_MONEY, "UIWindow_GameOperation_MoveMoney_New", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_HOST_CONCERTHALL, "UIWindow_GameOperation_HostConcertHall", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_TRANSFER_CONCERTHALL_OR_RESORT, "UIWindow_GameOperation_TransferConcertHall", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_EXCHANGE_OR_MOVE_CONCERTHALL, "UIWindow_GameOperation_ExchangeConcertHall", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_GET_SMCARD, "UIWindow_GameOperation_GetSMCard", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_USE_SMCARD, "UIWindow_GameOperation_UseSMCard", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_TAX_FREE_CHANCE, "UIWindow_GameOperation_TaxFreeChance", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_MINIGAME, "UIWindow_GameOperation_MiniGame", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_MINIGAME_ROUND, "UIWindow_GameOperation_Minigame_Round", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMEOPERATION_ENDGAME_WARNING, "UIWindow_GameOperation_EndGameWarning", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		// BEGIN_INGAME_PLAYERACTION is the two-player order card selection; the three- and
		// four-player versions have their own IDs.
		this.WndRegister.Add(WindowID.BEGIN_INGAME_PLAYERACTION, "UIWindow_PlayerAction_SelectOrderCard_2P", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.PLAYERACTION_SELECT_ORDERCARD_3P, "UIWindow_PlayerAction_SelectOrderCard_3P", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.PLAYERACTION_SELECT_ORDERCARD_4P, "UIWindow_PlayerAction_SelectOrderCard_4P", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		// The dice and selection actions animate with DEFAULT but play no sounds.
		this.WndRegister.Add(WindowID.PLAYERACTION_ROLL_DICE, "UIWindow_PlayerAction_RollDice", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.DEFAULT);
		this.WndRegister.Add(WindowID.PLAYERACTION_ROLL_DICE_TAX, "UIWindow_PlayerAction_RollDice_Tax", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.DEFAULT);
		this.WndRegister.Add(WindowID.PLAYERACTION_SELECT_BLOCK, "UIWindow_PlayerAction_SelectBlock", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.DEFAULT);
		this.WndRegister.Add(WindowID.PLAYERACTION_SELECT_PLAYER, "UIWindow_PlayerAction_SelectPlayer", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.DEFAULT);
		// The five resort and concert hall actions share one open sound, have no close sound and
		// animate with ALPHA_SIZE.
		this.WndRegister.Add(WindowID.PLAYERACTION_BUILD_RESORT, "UIWindow_PlayerAction_BuildResort", PlaySound_UI.UISoundType.INGAME_WINDOW_OPEN_HOST_CONCERTHALL, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.ALPHA_SIZE);
		this.WndRegister.Add(WindowID.PLAYERACTION_HOST_CONCERTHALL, "UIWindow_PlayerAction_HostConcertHall", PlaySound_UI.UISoundType.INGAME_WINDOW_OPEN_HOST_CONCERTHALL, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.ALPHA_SIZE);
		this.WndRegister.Add(WindowID.PLAYERACTION_UPGRADE_CONCERTHALL, "UIWindow_PlayerAction_UpgradeConcertHall", PlaySound_UI.UISoundType.INGAME_WINDOW_OPEN_HOST_CONCERTHALL, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.ALPHA_SIZE);
		this.WndRegister.Add(WindowID.PLAYERACTION_TAKEOVER_CONCERTHALL, "UIWindow_PlayerAction_TakeOverConcertHall", PlaySound_UI.UISoundType.INGAME_WINDOW_OPEN_HOST_CONCERTHALL, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.ALPHA_SIZE);
		this.WndRegister.Add(WindowID.PLAYERACTION_REVIVE_CONCERTHALL, "UIWindow_PlayerAction_ReviveConcertHall", PlaySound_UI.UISoundType.INGAME_WINDOW_OPEN_HOST_CONCERTHALL, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.ALPHA_SIZE);
		this.WndRegister.Add(WindowID.PLAYERACTION_SELECT_MINIGAME, "UIWindow_PlayerAction_MiniGame", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		// These four actions use the default popup sounds and the ALPHA_SIZE animation.
		this.WndRegister.Add(WindowID.PLAYERACTION_SELECT_ESCAPE_WAY, "UIWindow_PlayerAction_SelectEscapeWay", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.ALPHA_SIZE);
		this.WndRegister.Add(WindowID.PLAYERACTION_SELECT_PAYMENT_METHOD, "UIWindow_PlayerAction_SelectPaymentMethod", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.ALPHA_SIZE);
		this.WndRegister.Add(WindowID.PLAYERACTION_DISCARD_SMCARD, "UIWindow_PlayerAction_DiscardSMCard", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.ALPHA_SIZE);
		this.WndRegister.Add(WindowID.PLAYERACTION_USE_SMCARD, "UIWindow_PlayerAction_UseSMCard", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.ALPHA_SIZE);
		// BEGIN_GAMESTEP is the pre-game window that shows all players; the end-game result window
		// follows it, both with no sound or animation.
		this.WndRegister.Add(WindowID.BEGIN_GAMESTEP, "UIWindow_GameStep_ReadyGame_ShowAllPlayer", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		this.WndRegister.Add(WindowID.GAMESTEP_ENDGAME_SHOW_RESULT, "UIWindow_GameStep_EndGame_Result", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
		// Both menus use the default popup sounds and the DEFAULT animation.
		this.WndRegister.Add(WindowID.MENU_SYSTEM, "UIWindow_Menu_System", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
		this.WndRegister.Add(WindowID.MENU_EMOTICON, "UIWindow_Menu_Emoticon", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
		// The in-game popups animate with DEFAULT but play no sounds.
		this.WndRegister.Add(WindowID.POPUP_WINDOW_INGAME_MISSION_COMPLETE, "UIWindow_PopUp_InGame_MissinComplete", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.DEFAULT);
		this.WndRegister.Add(WindowID.POPUP_WINDOW_INGAME_MISSION_REWARD, "UIWindow_PopUp_InGame_MissinReward", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.DEFAULT);
		this.WndRegister.Add(WindowID.POPUP_WINDOW_INGAME_WINRULE, "UIWindow_PopUp_VictoryTerms", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.DEFAULT);
		this.WndRegister.Add(WindowID.POPUP_WINDOW_INGAME_NOTICE, "UIWindow_PopUp_InGame_Notice", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.DEFAULT);
	}
}

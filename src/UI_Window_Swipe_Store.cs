/*
 * Store swipe page that hosts one store subwindow under the linked Window_Frame and mirrors
 * incoming mini-chat messages into its Chat_Text label. The subwindow is created and opened during
 * InitWindow, and ReceiveServerData and RefreshStatusValue forward to it afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using Extension;
using RenneRa.Window;

public class UI_Window_Swipe_Store : WindowOutGame
{
	protected UILinker Linker;

	protected UI_SubWindow_Store SubWindow_Store;

	public UI_Window_Swipe_Store()
		: base(WindowID.SWIPE_WINDOW_STORE, true)
	{
	}

	protected override void InitWindow()
	{
		// Here the base initialization runs before Linker is linked. AttachComponent and the chat
		// label setup both read through Linker, so they must stay after LinkAllComponent.
		base.InitWindow();
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();
		AttachComponent();
		Helper_Linker.SetTextColor(Linker, "Chat_Text", DefChatColor.DEF_COLOR_NORMAL);
		Helper_Linker.SetText(Linker, "Chat_Text", string.Empty);
	}

	public override void ReceiveServerData()
	{
		SubWindow_Store.SetUIData();
	}

	public override void RefreshStatusValue()
	{
		if (AbstractGlobalInstance<LobbyUI>.Get()._Controller.CurrentPageWindowID == WndID)
		{
		}
		SubWindow_Store.RefreshStatusValue();
	}

	public override void SwipeWindowActivation(bool isActive)
	{
		if (Helper_Linker.ActiveInHierarchy(Linker, "Window_Frame") != isActive)
		{
			Helper_Linker.SetActiveLinkedGO(Linker, "Window_Frame", isActive);
		}
	}

	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable means chat messages update the label only
	/// while this object is enabled.
	/// </summary>
	private void OnEnable()
	{
		ChatDataMgr.notifyMiniChatMsg += OnChatMsg;
	}

	private void OnDisable()
	{
		ChatDataMgr.notifyMiniChatMsg -= OnChatMsg;
	}

	public void OnBtnClick_Chatting()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowChatting();
	}

	public void OnBtnClick_Tutorial()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowTutorial(WindowID.SWIPE_WINDOW_STORE, 0);
	}

	public void SetUIDate()
	{
		SetUpComponent();
	}

	private void SetUpComponent()
	{
	}

	/// <summary>
	/// Does nothing if the store subwindow has not been created yet.
	/// </summary>
	public void SetSelectSubCategory(GDE_ShopSubCategoryType _sub_category_type)
	{
		if (null != (object)SubWindow_Store)
		{
			SubWindow_Store.SetSelectSubCategory(_sub_category_type);
		}
	}

	private void AttachComponent()
	{
		Transform componentInSwitchObject = Helper_Linker.GetComponentInSwitchObject<Transform>(Linker, "Window_Frame");
		SubWindow_Store = UI_SubWindow_Store.CreateSubWindow(componentInSwitchObject);
		SubWindow_Store.OpenSubWindow();
	}

	private void OnChatMsg(string _msg)
	{
		Helper_Linker.SetText(Linker, "Chat_Text", _msg);
	}
}

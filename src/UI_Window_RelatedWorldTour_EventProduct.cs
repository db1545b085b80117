/*
 * Hosts two sub-windows, event products and event missions, under one toggle group. InitWindow
 * links the UI and creates both sub-windows under the "Window_Frame" object before the base init
 * runs. Each show opens the product tab, rewires the toggle group and asks the server for mission
 * completion data, which goes into MissionMgr. Toggle clicks set CurrentToggleType, and
 * TryListUpdate then switches the label colors and which sub-window is open.
 */
using UnityEngine;
using UnityEngine.UI;
using Network.Web.Client;
using common.net.msg.web;

public class UI_Window_RelatedWorldTour_EventProduct : UI_Window_RelatedWorldTour
{
	/// <summary>
	/// The values match toggle indices, with 0 for products and 1 for missions. OnBtnClick_Toggle
	/// casts the index directly.
	/// </summary>
	enum ToggleType
	{
		EventProduct = 0,
		EventMission,
	}
	ToggleType CurrentToggleType;
	
#region -Inspector Connect Object-
	
	[SerializeField] private Text 					EventProductLabel;
	[SerializeField] private Text 					EventMissionLabel;
	[SerializeField] private UIComponent_ToggleGroup ToggleGroup;
		
	protected UILinker Linker;
	protected UI_SubWindow_EventProduct SubWindow_EventProduct;
	protected UI_SubWindow_EventMission SubWindow_EventMission;
	
#endregion
	
	public UI_Window_RelatedWorldTour_EventProduct() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_EVENT_PRODUCT) {}
		
	/// <summary>
	/// The sub-windows need the linked components, so AttachComponent must run after
	/// LinkAllComponent.
	/// </summary>
	protected override void InitWindow()
	{
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();
		
		AttachComponent();
		base.InitWindow();
	}

	public override void ShowWindow(bool isAnimation)
	{
		// The product sub-window is opened only when ToggleGroup exists. The toggle group is
		// cleared before its handler is set and toggle 0 is selected.
		if (null != ToggleGroup)
		{
			SubWindow_EventProduct.OpenSubWindow();	// 서브 윈도우 On
			ToggleGroup.Clear();
			ToggleGroup.eventClickToggle = OnBtnClick_Toggle;
			ToggleGroup.SetToggleOn(0);
		}
		
		OnRequest_MissionCompletion();

		base.ShowWindow (isAnimation);
	}
	
	public override void HideWindow(bool isAnimation)
	{
		if (null != ToggleGroup)
		{
			ToggleGroup.Clear();
		}
		
		base.HideWindow(isAnimation);
	}
	
	/// <summary>
	/// Passes the refresh to both sub-windows, even the hidden one, but only while this window is
	/// shown.
	/// </summary>
	public override void ReceiveServerData()
	{
		if (IsShown) {
			SubWindow_EventProduct.ReceiveServerData ();
			SubWindow_EventMission.ReceiveServerData ();
		}
	}
	
	private void TryListUpdate()
	{
		switch (CurrentToggleType)
		{
			case ToggleType.EventProduct:
				if (null != SubWindow_EventProduct)
				{
					OnTabBtnClick_EventProduct();
				}
				break;
			case ToggleType.EventMission:
				if (null != SubWindow_EventMission)
				{
					OnTabBtnClick_EventMission();
				}
				break;
		}
	}

	/**	
	 *	이벤트상품 임무 완료현황 서버에 리퀘스트 요청
	**/
	private void OnRequest_MissionCompletion ()
	{
		//	Request.
		common.net.msg.web.request.mission_completion request = new common.net.msg.web.request.mission_completion ();
		
		if (request != null)
		{
			// No failure callback is passed, so only a successful response is handled here.
			HttpProtocolManager.GetInstance().Request(request, OnSuccess_MissionCompletion, null);
		}
	}
	
	//	Response.
	private void OnSuccess_MissionCompletion(common.net.msg.web.response.header response)
	{
		// The response is cast to the mission_completion type, and on success its mission_datas
		// reinitialize MissionMgr.
		var res = response as common.net.msg.web.response.mission_completion;
		if (response.result_code == result.success)
		{
			//	MissionMgr 초기화 수행.
			Singleton.Data.SingletonData<MissionMgr>.Instance.Init(res.mission_datas);
		}
	}

#region - Button Event -

	private void OnBtnClick_Toggle(int index, Toggle toggle)
	{
		if (ToggleGroup.IsSameToggle (index, toggle)) {
			CurrentToggleType = (ToggleType)(index);
			TryListUpdate();
		}
	}
	
	/// <summary>
	/// The active tab label gets FFFFFF and the inactive one 565353. Exactly one sub-window stays
	/// open afterwards.
	/// </summary>
	private void OnTabBtnClick_EventProduct ()
	{
		EventProductLabel.color = UIUtility.HexToColor ("FFFFFF", 1.0f);	//	폰트 색상 변경.
		EventMissionLabel.color = UIUtility.HexToColor ("565353", 1.0f);	//	폰트 색상 변경.

		SubWindow_EventProduct.OpenSubWindow ();							//	서브 윈도우 On.
		SubWindow_EventMission.CloseSubWindow ();							//	서브 윈도우 Off.
	}

	private void OnTabBtnClick_EventMission ()
	{
		EventProductLabel.color = UIUtility.HexToColor ("565353", 1.0f);	//	폰트 색상 변경.
		EventMissionLabel.color = UIUtility.HexToColor ("FFFFFF", 1.0f);	//	폰트 색상 변경.

		SubWindow_EventMission.OpenSubWindow ();							//	서브 윈도우 On.
		SubWindow_EventProduct.CloseSubWindow ();							//	서브 윈도우 OFF.
	}
	
#endregion
	
	private void AttachComponent()
	{
		// Both sub-windows are created under the object found by the "Window_Frame" key in the
		// linker.
		Transform Focus_Frame = Helper_Linker.GetComponentInSwitchObject<Transform>(Linker, "Window_Frame");
		
		SubWindow_EventProduct 	= UI_SubWindow_EventProduct.CreateSubWindow(Focus_Frame);
		SubWindow_EventMission 	= UI_SubWindow_EventMission.CreateSubWindow(Focus_Frame);
	}
}

/*
 * Shows a single SM card in an in-game information window. InitWindow creates the card component
 * under Holder before base initialization, so SetSMCardInfo, which writes to that component, needs
 * InitWindow to have run first. Showing and hiding also toggle GameUI's top and left messages.
 */
using UnityEngine;

using RenneRa.Window;

public class UI_Window_Information_HoldSMCard : WindowInGame
{
	#region Holder
	public Transform Holder;
	#endregion

	#region Member
	protected int SMCardID;
	
	protected UIComponent_SMCard SMCard;
	#endregion

	public UI_Window_Information_HoldSMCard()
		: base(RenneRa.Window.WindowID.INFORMATION_HOLD_SMCARD, true)
	{
	}

	protected override void InitWindow()
	{
		AttachComponent();
		base.InitWindow();
	}

	public override void ShowWindow(bool isAnimation)
	{
		//상단/좌단 메세지 숨기기
		GameUI gameUI = AbstractGlobalInstance<GameUI>.Get();
		gameUI.InformationUI_ShowWindow();

		base.ShowWindow(isAnimation);
	}

	public override void HideWindow(bool isAnimation)
	{
		//상단/좌단 메세지 다시 보여주기
		GameUI gameUI = AbstractGlobalInstance<GameUI>.Get();
		gameUI.InformationUI_HideWindow();

		base.HideWindow(isAnimation);
	}

	#region Custom
	public void SetSMCardInfo(int smCardID)
	{
		SMCardID = smCardID;

		// Passes null as the second argument, then activates the card object so it becomes
		// visible.
		SMCard.SetSMCard(smCardID, null);
		SMCard.gameObject.SetActive(true);
	}

	/// <summary>
	/// 닫기 버튼 클릭 callback
	/// </summary>
	public void OnBtnClick_Close()
	{
		WindowInGameManager manager = AbstractGlobalInstance<WindowInGameManager>.Get();
		// Closing goes through WindowInGameManager with this window's WndID instead of calling
		// HideWindow directly.
		manager.HideWindowInGame(WndID, true);
	}
	#endregion

	#region Member Method
	/// <summary>
	/// 내부 컴포넌트 붙이기
	/// </summary>
	private void AttachComponent()
	{
		SMCard = UIComponent_SMCard.CreateComponenet(Holder);
	}
	#endregion
}

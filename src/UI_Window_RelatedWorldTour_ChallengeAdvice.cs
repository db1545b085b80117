/*
 * Fills the challenge-mode advice window from game DB constants and the lobby account status, and
 * lets the player start a challenge from it. SetupComponent, run by both ReceiveServerData and
 * SetWindowData, writes the total win reward text and a win-count label and gold amount for each
 * reward tier. It then shows either the daily play markers with the Start button, while a
 * challenge is running, or the diamond price with the Mode button. Starting checks the daily play
 * limit, then the poly required by game info 101. When poly is short, a recharge request is sent;
 * on success it refreshes the account and the world tour window and opens the free money charge
 * view.
 */
using WindowID = RenneRa.Window.WindowID;
using UnityEngine;
using UnityEngine.UI;

public class UI_Window_RelatedWorldTour_ChallengeAdvice : UI_Window_RelatedWorldTour
{
	/// <summary>
	/// Looks up child widgets by name; it is set in Awake, which must run before SetupComponent.
	/// </summary>
	private UILinker Linker;

	public UI_Window_RelatedWorldTour_ChallengeAdvice() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_CHALLENGE_ADVICE, true)
	{
	}

	private void Awake()
	{
		Linker = GetComponent<UILinker>();
		// Must run before any Helper_Linker call finds widgets by name.
		Linker.LinkAllComponent();
	}

	public override void ReceiveServerData()
	{
		SetupComponent();
	}

	public void SetWindowData()
	{
		SetupComponent();
	}

	private void SetupComponent()
	{
		var totalWinCount = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_Normal_MaxWinCount");
		string totalReward = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_WINREWARDCOUNT", totalWinCount.ToString());
		Helper_Linker.SetText(Linker, "TotalWinReward_Txt", totalReward);
		// Reward tiers are keyed 1 to MaxWinCount; a tier with no record leaves its widgets
		// unchanged.
		for (int i = 0; i < totalWinCount; i++)
		{
			GDS_ClientDefine.GDS_ChallengeModeReward challegeReward = common.util.singleton<common.GameDB>.instance.FindChallengeModeReward(i + 1);
			if (challegeReward != null)
			{
				// The "0" in the name is literal: i = 0 gives "WinCount01_Txt" and
				// "GoldReward01_Money", and tier 10 would give "WinCount010_Txt".
				string winCountWidget = string.Format("WinCount0{0}_Txt", i + 1);
				string goldWidget = string.Format("GoldReward0{0}_Money", i + 1);
				string songdangUnit = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_WINCOUNT", challegeReward.WinCount.ToString());
				Helper_Linker.SetText(Linker, winCountWidget, songdangUnit);
				Helper_Linker.SetMoney(Linker, goldWidget, challegeReward.RewardVal);
			}
		}

		var playAccount = AbstractGlobalInstance<LobbyManager>.Get();
		var playCount = playAccount.LobbyStatus.GetChallengePlayCount();
		var constPlayCount = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_Normal_DayLimitCount");
		var bChallenging = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsAccountChallenging();
		if (bChallenging)
		{
			Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Start");
			// Markers show plays used: with a limit of 3 and 2 plays, CountAlram_01 and _02 are on
			// and _03 is off. If plays exceed the limit, the markers are not touched.
			for (int i = 0; i < constPlayCount; i++)
			{
				if (constPlayCount >= playCount)
				{
					bool on = playCount > i ? true : false;
					var subName = string.Format("CountAlram_0{0}", (i + 1).ToString());
					Helper_Linker.SetActiveLinkedGO(Linker, subName, on);
				}
			}
		}
		else
		{
			// With no challenge running, the price and the Mode button are shown in place of the
			// markers and Start.
			var price = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_CostDia_NormalMode");
			Helper_Linker.SetMoney(Linker, "Price_Money", price);
			Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Mode");
		}
	}

	private void OnRequest_ReChargePoly()
	{
		// While another HTTP request is pending, repeated taps send nothing.
		if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
		{
			return;
		}

		var sendSpecial = new common.net.msg.web.request.recharge_poly();
		if (null != sendSpecial)
		{
			Network.Web.Client.HttpProtocolManager.GetInstance().Request(sendSpecial, OnSuccess_ReChargePoly, null, true);
		}
	}

	private void OnSuccess_ReChargePoly(common.net.msg.web.response.header response)
	{
		// Results other than success are ignored and no message is shown.
		if (response.result_code == common.net.msg.web.result.success)
		{
			var resultMail = response as common.net.msg.web.response.recharge_poly;
			// The account info in the response replaces the lobby's account state before the world
			// tour window is asked to refresh.
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(resultMail.account_info);
			AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_WORLDTOUR);
			AbstractGlobalInstance<LobbyUI>.Get().ShowRelatedWorldTour_FreeMoneyCharge();
		}
	}

	public void OnBtnClick_Challenge()
	{ 
		var price = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_CostDia_NormalMode");
		// Having exactly the price is enough; otherwise the not-enough-diamond flow takes over.
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountCashSum() >= price)
		{
			var startTitle = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_NORMALMODE");
			var startMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_NORMALMODE_CONFIRM");
			AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(OnMsgEvent_Challenge, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, startTitle, startMsg);
		}
		else
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchDia(RenneRa.Window.PopUpID.NOT_ENOUCH_DIA_START_NORMAL_CHALLENGE);
		}
	}

	public void OnBtnClick_Start()
	{

		var playAccount = AbstractGlobalInstance<LobbyManager>.Get();
		var playCount = playAccount.LobbyStatus.GetChallengePlayCount();
		var constPlayCount = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_Normal_DayLimitCount");
		// Once the daily limit is reached, only an information box with no callback is shown.
		if (playCount >= constPlayCount)
		{
			var startTitle = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_NORMALMODE");
			var startMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_BUTTON_START_FAILTOCOUNT");
			AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, startTitle, startMsg);
		}
		else
		{
			// Game info 101 is the record used for the match; if it is missing, nothing happens.
			GDS_ClientDefine.GDS_GameInfo gameInfo = common.util.singleton<common.GameDB>.instance.FindGameInfo(101);
			if (gameInfo != null)
			{
				long poly = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountPoly();
				// Having exactly ReqPoly is enough; otherwise a poly recharge is requested in
				// place of entering the game.
				if (poly >= gameInfo.ReqPoly)
				{
					AbstractGlobalInstance<LobbyManager>.Get().GoToInGame(gameInfo.ID, NetProcessorManager.NetProcessorType.Match);
				}
				else
				{
					OnRequest_ReChargePoly();
				}
			}
		}
	}

	/// <summary>
	/// Only BUTTON_CONFIRM goes on to the match; cancel just closes the box.
	/// </summary>
	private void OnMsgEvent_Challenge(RenneRa.Window.ButtonID btnID)
	{
		if (btnID == RenneRa.Window.ButtonID.BUTTON_CONFIRM)
		{
			GDS_ClientDefine.GDS_GameInfo gameInfo = common.util.singleton<common.GameDB>.instance.FindGameInfo(101);
			if (gameInfo != null)
			{
				long poly = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountPoly();
				if (poly >= gameInfo.ReqPoly)
				{
					AbstractGlobalInstance<LobbyManager>.Get().GoToInGame(gameInfo.ID, NetProcessorManager.NetProcessorType.Match);
				}
				else
				{
					OnRequest_ReChargePoly();
				}
			}
		}

	}
}

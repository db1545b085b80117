/*
 * Shows the challenge mode panel in one of two states, chosen by IsAccountChallenging. While a
 * challenge is running, it shows win and lose gauges against their DB maxima, the daily play
 * markers and the "After" layout. Otherwise it shows the "Before" layout with the diamond price
 * and the total win reward text. ReceiveServerData and SetWindowData both rerun this setup. The
 * Challenge button checks cash against the price and the daily play limit before asking for
 * confirmation. Confirming, like Start, loads game info 101, requires challenge mode, then enters
 * matchmaking or, when poly is short, requests a recharge whose success refreshes account data and
 * opens the free money charge view.
 */
using common;
using WindowID = RenneRa.Window.WindowID;
using UnityEngine;
using UnityEngine.UI;

public class UI_Window_RelatedWorldTour_ChallengeMode : UI_Window_RelatedWorldTour
{
	/// <summary>
	/// Optional gauge for current wins against Challenge_Normal_MaxWinCount; null skips it.
	/// </summary>
	[SerializeField]
	private UIComponent_ProgressBar Challenge_WinGage;

	/// <summary>
	/// Optional gauge for current losses against Challenge_Normal_MaxLosingStreak; null skips it.
	/// </summary>
	[SerializeField]
	private UIComponent_ProgressBar Challenge_LoseGage;

	/// <summary>
	/// Widget lookup by name; set in Awake, so SetupComponent must not run earlier.
	/// </summary>
	private UILinker Linker;

	public UI_Window_RelatedWorldTour_ChallengeMode() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_CHALLENGE_MODE, true)
	{
	}

	private void Awake()
	{
		Linker = GetComponent<UILinker>();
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
		var bChallenging = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsAccountChallenging();
		if (bChallenging)
		{

			var playAccount = AbstractGlobalInstance<LobbyManager>.Get();
			var challengeWin = playAccount.LobbyStatus.GetChallengeWinCount();
			var winMaxCount = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_Normal_MaxWinCount");
			var challegeLose = playAccount.LobbyStatus.GetChallengeLoseCount();
			var loseMaxCount = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_Normal_MaxLosingStreak");

			if (null != Challenge_WinGage)
			{
				// Gets the current count first and the maximum second, for example 3 wins out of a
				// maximum of 7.
				Challenge_WinGage.Init(challengeWin, winMaxCount);
			}

			if (null != Challenge_LoseGage)
			{
				Challenge_LoseGage.Init(challegeLose, loseMaxCount);
			}

			var playCount = playAccount.LobbyStatus.GetChallengePlayCount();
			var constPlayCount = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_Normal_DayLimitCount");
			// With a limit of 3 and 2 plays, CountAlram_01 and _02 are on and _03 is off; above
			// the limit, the markers are left as they are.
			for (int i = 0; i < constPlayCount; i++)
			{
				if (constPlayCount >= playCount)
				{
					bool on = playCount > i ? true : false;
					var subName = string.Format("CountAlram_0{0}", (i + 1).ToString());
					Helper_Linker.SetActiveLinkedGO(Linker, subName, on);
				}
			}

			// Selects the "After" variant of the linked "Challenge" object; the other branch
			// selects "Before".
			Helper_Linker.ToggleLinkedObject(Linker, "Challenge", "After");
		}
		else
		{
			var totalWinCount = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_Normal_MaxWinCount");
			var price = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_CostDia_NormalMode");
			// The maximum win count is passed as the argument of the localized reward text.
			string txt = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_WINREWARDCOUNT", totalWinCount.ToString());
			Helper_Linker.ToggleLinkedObject(Linker, "Challenge", "Before");
			Helper_Linker.SetMoney(Linker, "ChallengePrice_Money", price);
			Helper_Linker.SetText(Linker, "ChallenTotalWinReward_Txt", txt);
		}


	}

	private void OnRequest_ReChargePoly()
	{
		// A pending HTTP request blocks a second recharge request.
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
		// Failed results are ignored silently; on success the account is replaced and the world
		// tour window refreshed before the charge view opens.
		if (response.result_code == common.net.msg.web.result.success)
		{
			var resultMail = response as common.net.msg.web.response.recharge_poly;
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(resultMail.account_info);
			AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_WORLDTOUR);
			AbstractGlobalInstance<LobbyUI>.Get().ShowRelatedWorldTour_FreeMoneyCharge();
		}
	}

	public void OnBtnClick_Advice()
	{
		// LobbyUI opens the advice window; this panel does not change.
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowChallengeAdvice();
	}

	public void OnBtnClick_Challenge()
	{
		var price = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_CostDia_NormalMode");
		// Having exactly the price is enough; otherwise the not-enough-diamond popup flow takes
		// over.
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountCashSum() >= price)
		{

			var playAccount = AbstractGlobalInstance<LobbyManager>.Get();
			var playCount = playAccount.LobbyStatus.GetChallengePlayCount();
			var constPlayCount = common.util.singleton<common.GameDB>.instance.FindConstance("Challenge_Normal_DayLimitCount");
			// The daily limit is checked before confirming, so the confirmation box appears only
			// while plays remain.
			if (playCount >= constPlayCount)
			{
				var startTitle = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_NORMALMODE");
				var startMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_BUTTON_START_FAILTOCOUNT");
				AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, startTitle, startMsg);
			}
			else
			{
				var startTitle = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_NORMALMODE");
				var startMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_NORMALMODE_CONFIRM");
				// OnMsgEvent_Challenge receives the button the player pressed.
				AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(OnMsgEvent_Challenge,LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, startTitle, startMsg);
			}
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
		if (playCount >= constPlayCount)
		{
			var startTitle = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_NORMALMODE");
			var startMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHALLENGE_BUTTON_START_FAILTOCOUNT");
			AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, startTitle, startMsg);
		}
		else
		{
			// If record 101 is missing or is not in challenge mode, the tap does nothing.
			GDS_ClientDefine.GDS_GameInfo gameInfo = common.util.singleton<common.GameDB>.instance.FindGameInfo(101);
			if (gameInfo != null)
			{
				if(gameInfo.Mode == GDE_GameMode.GDE_GM_Challenge)
				{
					long poly = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountPoly();
					// Having exactly ReqPoly is enough to enter matchmaking; otherwise a recharge
					// is requested.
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

	private void OnMsgEvent_Challenge(RenneRa.Window.ButtonID btnID)
	{
		// Cancel does nothing; confirm repeats the game-info, mode and poly checks used by Start.
		if (btnID == RenneRa.Window.ButtonID.BUTTON_CONFIRM)
		{
			GDS_ClientDefine.GDS_GameInfo gameInfo = common.util.singleton<common.GameDB>.instance.FindGameInfo(101);
			if (gameInfo != null)
			{
				if (gameInfo.Mode == GDE_GameMode.GDE_GM_Challenge)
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
}

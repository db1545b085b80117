using System;
using System.Collections.Generic;
using common.dto.web;
using common.net.msg.web;
using Network.Web;
using Network.Web.Client;
using Newtonsoft.Json;
using RenneRa.Window;
using Singleton.Component;
using UnityEngine;
using Xunit;
using request = common.net.msg.web.request;
using response = common.net.msg.web.response;

// Lobby jobs run from the program's start, through the client's own classes, against the stand-in web server,
// which answers each uri with the data the test writes for it.
[Collection("Engine")]
public class LobbyTests : WebServerTests
{
	// The platform login (account_login) and the dev login (account_login_dev)
	// fill the lobby from the server's account data, keep the session cookie and enter the lobby.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void LogIn_FillsTheLobby_AndKeepsTheSession(bool _platform_login)
	{
		ClientLobbyStatus status = LogIn(Account(), _platform_login);

		Assert.Equal("Tester", status.GetAccountNickName());
		Assert.Equal(1234, status.GetAccountGold());
		Assert.Equal(1, status.GetMailCount());
		Assert.True(status.IsTutorialComplete());
		Assert.Equal(77, Singleton.Data.SingletonData<SceneSharedData>.Instance.MyID);
		WebHandler web = SingletonComponent<WebHandler>.Instance;
		Assert.True(web.IsAliveSession());
		Assert.Matches("^[0-9a-f]{32}$", web.session_id());
	}

	// Messenger's login, sent through WebHandler's queue, carries the account id and password it is given.
	[Fact]
	public void MessengerLogin_SendsTheGivenAccount()
	{
		LogIn(Account());
		result got = result.none;

		Messenger.Login("tester", "secret", (_code, _) => got = _code);
		Assert.True(Idle(() => result.none != got));

		Assert.Equal(result.success, got);
		var sent = JsonConvert.DeserializeObject<request.account_login>(Sent<request.account_login>());
		Assert.Equal("tester", sent.account_id);
		Assert.Equal("secret", sent.password);
	}

	// A result other than success goes to the caller's error callback, not to its success callback,
	// and the next request is sent.
	[Fact]
	public void ErrorResult_ReachesTheCallersErrorPath()
	{
		LogIn(Account());
		Answer<response.account_nickname_update>(new response.account_nickname_update { result_code = result.failed_to_update_duplicate_nickname });

		result got = result.none;
		bool succeeded = false;
		HttpProtocolManager.GetInstance().Request(new request.account_nickname_update("Tester"), _ => succeeded = true, (_code, _) => got = _code);
		HttpProtocolManager.GetInstance().Request(new request.mission_completion(), _ => succeeded = true);
		Assert.True(Idle(() => succeeded));

		Assert.Equal(result.failed_to_update_duplicate_nickname, got);
	}

	// The ranking lists come from the server and are kept for an hour of server time.
	[Fact]
	public void Ranking_IsKeptForItsHour()
	{
		ClientLobbyStatus status = LogIn(Account());
		Func<int, response.get_ranking_list> ranking = _count =>
		{
			var answer = new response.get_ranking_list { curr_rank = _count };
			answer.snapshot = new common.dto.ranking_snapshot();
			answer.prev_snapshot = answer.club_snapshot = answer.club_prev_snapshot = answer.friend_snapshot = new common.dto.ranking_snapshot();
			for (int i = 1; i <= _count; ++i)
				answer.snapshot.ranking.Add(new common.dto.ranking_user { account_uid = i, rank = i, nickname = "p" + i });
			return answer;
		};

		Answer<response.get_ranking_list>(ranking(2));
		status.TryRanking_AllList();
		Assert.True(Idle(() => null != status.GetRanking_AllList(true)));
		Answer<response.get_ranking_list>(ranking(3));
		status.TryRanking_AllList();
		Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion();
		Assert.True(Idle(() => true));

		Assert.Equal(2, status.GetRanking_AllList(true).Count);
	}

	// The mission completion request refreshes the missions; entries the server reports as not
	// completed are dropped.
	[Fact]
	public void MissionCompletion_UpdatesTheMissions()
	{
		LogIn(Account());
		var answer = new response.mission_completion { mission_datas = new common.dto.mission.data() };
		answer.mission_datas.items.Add(new common.dto.mission.item { mission_id = 101, completed = true });
		answer.mission_datas.items.Add(new common.dto.mission.item { mission_id = 102, completed = false });
		Answer<response.mission_completion>(answer);

		MissionMgr missions = Singleton.Data.SingletonData<MissionMgr>.Instance;
		missions.TryMission_Completeion();
		Assert.True(Idle(() => missions.IsMissionComplete(101)));

		Assert.False(missions.IsMissionReward(101));
		Assert.False(missions.IsMissionComplete(102));
	}

	// The info of the player's own club is kept with its members.
	[Fact]
	public void ClubInfo_OfMyClub_IsKept()
	{
		var account = Account();
		account.account_info.CLUB_UID = 9;
		ClientLobbyStatus status = LogIn(account);
		var answer = new response.club_get_info();
		answer.account_info = account.account_info;
		answer.club_info = new CLUB { CLUB_UID = 9, CLUB_NAME = "Club" };
		answer.club_member_list.Add(new CLUB_MEMBER { CLUB_UID = 9, ACCOUNT_UID = 77 });
		Answer<response.club_get_info>(answer);

		status.TryClub_ClubInfo(9);
		Assert.True(Idle(() => null != status.myClubInfo));

		Assert.Equal("Club", status.myClubInfo.CLUB_NAME);
	}

	// Once the session cookie is gone, WebHandler logs out and the program restarts to the
	// login window, with no exception logged.
	[Fact]
	public void SessionLoss_RestartsTheProgram()
	{
		LogIn(Account());

		RestartsToLogin(BestHTTP.Cookies.CookieJar.Clear);
	}

	// The options window's logout sends the client's own logout (account_logout) and restarts the program
	// to the login window.
	[Fact]
	public void Logout_SendsAccountLogout_AndShowsTheLoginWindow()
	{
		LogIn(Account());
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowOption();

		RestartsToLogin(Window<UI_PopupWindow_Option>(WindowID.POPUP_WINDOW_OPTION).accountPage.OnBtnClicked_Logout);
		Assert.NotNull(Sent<request.account_logout>());
	}

	// The nickname window sends the name; the server's answer sets it and enters the lobby, or its
	// fault is shown; a name the inspector refuses, or an empty one, is not sent.
	[Theory]
	[InlineData("NewName", result.success, null)]
	[InlineData("Tester", result.failed_to_update_duplicate_nickname, "SERVER_ERROR_FAILED_DUPLICATE_NICNAME")]
	[InlineData("Ab", result.nick_is_too_short, "LOBBY_LOGIN_NICKNAME_CREATE_FAIL_LEN")]
	[InlineData("Bad Name", result.success, "LOBBY_LOGIN_NICKNAME_CREATE_FAIL_BANNED")]
	[InlineData("", result.success, null)]
	public void Nickname_IsSet_OrItsFaultShown(string _name, result _answer, string _alert)
	{
		var account = Account();
		account.account_info.NICKNAME = string.Empty;
		UI_Window_Main_CreateNickName window = null;
		ClientLobbyStatus status = LogIn(account, false, () => null != (window = Window<UI_Window_Main_CreateNickName>(WindowID.MAIN_WINDOW_CREATE_NICKNAME)) && window.IsShown);
		Answer<response.account_nickname_update>(new response.account_nickname_update { result_code = _answer, nickname = _name });
		var input = new GameObject("Input").AddComponent<UnityEngine.UI.Text>();
		input.text = _name;

		window.OnInput_NickName(input);
		window.OnBtnClick_Create();
		Assert.True(Idle(() => true));
		EngineLoop.RunFrames(3);

		bool set = "NewName" == _name;
		Assert.Equal(set ? _name : string.Empty, status.GetAccountNickName());
		Assert.Equal(set, Lobby.IsEntryLobby);
		Assert.Equal(!set, window.IsShown);
		Assert.Equal(_name.Length > 0 && !_name.Contains(" "), null != Sent<request.account_nickname_update>());
		var alert = (UnityEngine.UI.Text)typeof(UI_Window_Main_CreateNickName).GetField("AlramText", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(window);
		Assert.Equal(null != _alert, alert.gameObject.activeSelf);
		if (null != _alert)
			Assert.Equal(Localization.Instance.GetLocalizeStr(_alert), alert.text);
	}

	// An error result for a caller that gave no error callback shows the restart box, whose button
	// restarts the program.
	[Fact]
	public void ErrorResult_WithoutErrorCallback_ShowsTheRestartBox()
	{
		LogIn(Account());
		Answer<response.account_nickname_update>(new response.account_nickname_update { result_code = result.database_error });

		HttpProtocolManager.GetInstance().Request(new request.account_nickname_update("Tester"), _ => { });
		UICommon_Popup box = null;
		Assert.True(Idle(() => null != (box = UnityEngine.Object.FindObjectOfType<UICommon_Popup>())));
		Assert.Contains("WP(Network.Web.Client.HttpProtocolNicknameUpdate) - " + (int)result.database_error, box.txtDesc.text);

		RestartsToLogin(box.OnClick_Ok);
	}

	// The fields the lobby's answers share, each answer reading those it holds: the account after the job (gold 5000),
	// star card uid 901 of _card, product 9001 bought once.
	static Dictionary<string, object> Reward(response.account_login_dev _account, int _card)
	{
		var account = JsonConvert.DeserializeObject<ACCOUNT>(JsonConvert.SerializeObject(_account.account_info));
		account.GOLD = 5000;
		var card = new STARCARD { STARCARD_UID = 901, STARCARD_ID = _card, GRADE = 1 };
		return new Dictionary<string, object>
		{
			{ "account_info", account }, { "account_buy_product_info", new ACCOUNT_BUY_PRODUCT { PRODUCT_ID = 9001, BUY_COUNT = 1 } },
			{ "product_id", 9001 }, { "buy_product_id", 9001 }, { "open_product_id", 9001 }, { "starcard_info", card },
			{ "starcard_list", new[] { card } }, { "delta_starcard_list", new[] { new KeyValuePair<int, int>(_card, 1) } },
			{ "character_info", new CHARACTER { CHARACTER_UID = 12, CHARACTER_ID = 1, BUYING_VOICE = 1 } }, { "dice_info", new DICE { DICE_UID = 22, DICE_ID = 1 } },
			{ "item_info", new CHARACTER_ITEM { ITEM_UID = 31, ITEM_ID = 1, GRADE = 1, EQUIP_CHARACTER_UID = 11, EQUIP_SLOT_ID = 1 } }, { "upgrade_item_info", new CHARACTER_ITEM { ITEM_UID = 31, ITEM_ID = 1, GRADE = 2 } },
			{ "remove_item_uid", 31 }, { "remove_item_uid_list", new[] { 33L } }, { "starcard_back_info", new STARCARD_BACK { STARCARD_BACK_UID = 42, STARCARD_BACK_ID = 2 } },
			{ "remove_mail_info", _account.mail_list[0] }, { "collection_reward_info", new COLLECTION_REWARD { COLLECTION_ID = 7 } },
			{ "starcard_back_list", new[] { new STARCARD_BACK { STARCARD_BACK_UID = 41, STARCARD_BACK_ID = 1 }, new STARCARD_BACK { STARCARD_BACK_UID = 42, STARCARD_BACK_ID = 2, ISUSE_STARCARD_BACK = 1 } } },
			{ "office_info", new OFFICE { OFFICE_ID = 2 } }, { "office_list", new[] { new OFFICE { OFFICE_ID = 1, ISUSE_OFFICE = 1, OFFICE_SLOT_1 = 1 } } },
			{ "character_list", new[] { new CHARACTER { CHARACTER_UID = 11, CHARACTER_ID = 1 }, new CHARACTER { CHARACTER_UID = 12, CHARACTER_ID = 2, ISUSE_CHARACTER = 1 } } },
			{ "dice_list", new[] { new DICE { DICE_UID = 21, DICE_ID = 1 }, new DICE { DICE_UID = 22, DICE_ID = 2, ISUSE_DICE = 1 } } },
			{ "renew_slot", new Dictionary<int, bool>() }, { "delta_star_dust", 3 }, { "delta_stack_count", 1 },
		};
	}

	// The money the lobby frame shows, through the child its prefab links as "$GoldAmount_Money".
	static UIComponent_MoneyText GoldShown()
	{
		var linker = Window<UI_Window_Main_Controller>(WindowID.MAIN_WINDOW_CONTROLLER).GetComponent<UILinker>();
		return Helper_Linker.GetMoneyText(linker, "GoldAmount_Money");
	}

	static UI_PopUpWindow_Gacha Gacha()
	{
		return Window<UI_PopUpWindow_Gacha>(WindowID.POPUP_WINDOW_GACHA);
	}

	// Each purchase of the shop sends its product, takes the account and goods the server answers,
	// and refreshes the money shown (card pack and rotation pack through the gacha popup). The server lists the
	// shipped store products and a random star card product 9001 of its own; the dia purchase is real cash, which
	// the server grants only as the tester's check_buy and buy_dia replies say.
	[Theory]
	[InlineData("StarCard", 9001)]
	[InlineData("CardPack", 30001)]
	[InlineData("RotationPack", 9001)]
	[InlineData("Package", 40001)]
	[InlineData("Gold", 60001)]
	[InlineData("Dia", 50001)]
	[InlineData("Exchange", 9001)]
	public void Shop_Buy_UpdatesTheAccountAndTheMoneyShown(string _kind, int _product)
	{
		const int card = 1;
		var list = new response.shop_get_list();
		list.shop_list.AddRange(ShippedGameData.Load().FindAllShop());
		list.shop_list.Add(new GDS_ClientDefine.GDS_Shop { ID = 9001, PriceType = GDE_PriceType.GDE_PT_Gold, Price = 100, GoodsType = GDE_GoodsType.GDE_GT_StarCard, GoodsValue = card });
		Answer<response.shop_get_list>(list);
		var account = Account();
		account.account_info.FREE_DIA = 10;
		ClientLobbyStatus status = LogIn(account);
		UI_PopUpWindow_Gacha gacha = Gacha();
		UIComponent_MoneyText gold = GoldShown();
		var buy = new Dictionary<string, Tuple<Type, Action>>
		{
			{ "StarCard", Tuple.Create(typeof(response.buy_random_starcard), (Action)(() => status.TryBuy_StarCard(card, 1))) },
			{ "CardPack", Tuple.Create(typeof(response.buy_gacha), (Action)(() => status.TryBuy_CardPack(_product))) },
			{ "RotationPack", Tuple.Create(typeof(response.buy_rotation_pack), (Action)(() => status.TryBuy_RotationPack(_product))) },
			{ "Package", Tuple.Create(typeof(response.buy_package), (Action)(() => status.TryBuy_Package(_product))) },
			{ "Gold", Tuple.Create(typeof(response.buy_gold), (Action)(() => status.TryBuy_Currency(_product))) },
			{ "Dia", Tuple.Create(typeof(response.buy_dia), (Action)(() => status.TryBuy_Currency(_product))) },
			{ "Exchange", Tuple.Create(typeof(response.exchange_wallet), (Action)(() => status.TryBuy_ExchangeGold(100))) },
		}[_kind];
		Dictionary<string, object> reward = Reward(account, card);
		reward["account_buy_product_info"] = new ACCOUNT_BUY_PRODUCT { PRODUCT_ID = _product, BUY_COUNT = 1 };
		reward["product_id"] = reward["buy_product_id"] = _product;
		Answer(buy.Item1, reward);
		Answer<response.check_buy>(reward);

		buy.Item2();
		Assert.True(Idle(() => 5000 == status.GetAccountGold()));
		if ("CardPack" != _kind && "Package" != _kind)
			Assert.True(EngineLoop.RunUntil(() => 5000 == gold.Money, 10f));

		bool revealed = "CardPack" == _kind || "RotationPack" == _kind;
		Assert.Equal(revealed, gacha.IsShown);
		Assert.Equal(revealed || "StarCard" == _kind || "Package" == _kind, null != status.FindStarCardFromStarCardUID(901));
		Assert.Contains("Exchange" == _kind ? "\"delta_gold\":100" : "\"product_id\":" + _product, Sent(buy.Item1));
	}

	// A dia (real-cash) product bought from the store, with no tester's reply for its purchase, is refused as
	// unpaid: the refusal is shown, buy_dia is not sent and the account stays as it was.
	[Fact]
	public void Shop_BuyDia_Unpaid_IsRefused()
	{
		var list = new response.shop_get_list();
		list.shop_list.Add(ShippedGameData.Load().FindShop(50001));
		Answer<response.shop_get_list>(list);
		var account = Account();
		account.account_info.FREE_DIA = 5;
		ClientLobbyStatus status = LogIn(account);
		Window<UI_Window_Main_Controller>(WindowID.MAIN_WINDOW_CONTROLLER).OnBtnClick_CashBuy();
		Assert.True(Idle());
		Window<UI_Window_Swipe_Store>(WindowID.SWIPE_WINDOW_STORE).GetComponentInChildren<UIComponent_Product_Currency>().OnBtnClick_Purchase();

		Window<UI_PopUpWindow_Store_BuyNormal>(WindowID.POPUP_WINDOW_STORE_BUY_NORMAL).OnBtnClick_Buy();
		UICommon_Popup box = null;
		Assert.True(Idle(() => null != (box = UnityEngine.Object.FindObjectOfType<UICommon_Popup>())));

		Assert.Contains(result.failed_to_buy_product_receipt_validation_failure.ToString(), box.txtDesc.text);
		Assert.Contains("\"product_id\":50001", Sent<request.check_buy>());
		Assert.Null(Sent<request.buy_dia>());
		Assert.Equal(5, status.GetAccountCashSum());
		Assert.Equal(1234, status.GetAccountGold());
	}

	// Each screen's request for a star card, character, dice, voice or item goes out from the
	// screen (the item's unequip, sale and upgrade with three picked materials, the office purchase and the dice upgrade
	// from their buttons, at the shipped price), and the server's answer updates the lobby's state.
	[Theory]
	[InlineData("StarCardUpgrade")]
	[InlineData("StarCardEvolve")]
	[InlineData("CharacterBuy")]
	[InlineData("DiceBuy")]
	[InlineData("VoiceBuy")]
	[InlineData("ItemEquip")]
	[InlineData("ItemUnequip")]
	[InlineData("ItemSell")]
	[InlineData("ItemUpgrade")]
	[InlineData("OfficeSlot")]
	[InlineData("OfficeBuy")]
	[InlineData("DiceUpgrade")]
	public void Screen_Job_UpdatesTheLobby(string _job)
	{
		response.account_login_dev account = Account();
		for (long material = 32; material <= 34; ++material)
			account.item_list.Add(new CHARACTER_ITEM { ITEM_UID = material, ITEM_ID = 1, GRADE = 1 });
		ClientLobbyStatus status = LogIn(account);
		LobbyUI ui = AbstractGlobalInstance<LobbyUI>.Get();
		Func<bool> rich = () => 5000 == status.GetAccountGold();
		var jobs = new Dictionary<string, Tuple<Action, WindowID, string, Type, Func<bool>>>
		{
			{ "StarCardUpgrade", Tuple.Create((Action)(() => ui.RelatedCardDeckUI_ShowStarCardInformation_OwnedStarCard(900)), WindowID.RELATED_CARDDECK_WINDOW_STARCARD_INFORMATION, "OnRequest_StarCardUpgrade", typeof(response.starcard_upgrade), rich) },
			{ "StarCardEvolve", Tuple.Create((Action)(() => ui.RelatedCardDeckUI_ShowStarCardPromotionReconfirm(900, 1)), WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_RECONFIRM, "OnRequest_StarCardPromotion", typeof(response.starcard_evolve), (Func<bool>)(() => rich() && Window<WindowBase>(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_COMPLETION).IsShown)) },
			{ "CharacterBuy", Tuple.Create((Action)(() => ui.RelatedCharacterUI_ShowCharacterPurchase(1)), WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_PURCHASE, "OnRequest_CharPurchase", typeof(response.buy_character), (Func<bool>)(() => rich() && null != status.FindCharacterFromCharacterUID(12))) },
			{ "DiceBuy", Tuple.Create((Action)(() => ui.RelatedCharacterUI_ShowDicePurchase(1)), WindowID.RELATED_CHARACTER_WINDOW_DICE_PURCHASE, "OnRequest_DicePurchase", typeof(response.dice_buy), (Func<bool>)(() => rich() && status.GetOwnedDiceList().Exists(d => 22 == d.DICE_UID))) },
			{ "VoiceBuy", Tuple.Create((Action)(() => ui.RelatedCharacterUI_ShowVoicePurchase(1)), WindowID.RELATED_CHARACTER_WINDOW_VOICE_PURCHASE, "OnRequest_VoicePurchase", typeof(response.buy_voice), (Func<bool>)(() => rich() && status.IsPurchaseVoiceFromCharID(1))) },
			{ "ItemEquip", Tuple.Create((Action)(() => ui.RelatedCharacterUI_ShowItemDetailInfo(11, 31, 1)), WindowID.RELATED_CHARACTER_WINDOW_ITEM_DETAIL_INFO, "OnRequest_Equip", typeof(response.item_equip), (Func<bool>)(() => 11 == status.FindItemByItemUID(31).EQUIP_CHARACTER_UID)) },
			{ "ItemUnequip", Tuple.Create((Action)(() => ui.RelatedCharacterUI_ShowItemDetailInfo(11, 31, 1)), WindowID.RELATED_CHARACTER_WINDOW_ITEM_DETAIL_INFO, "OnBtnClick_UnEquip", typeof(response.item_unequip), rich) },
			{ "ItemSell", Tuple.Create((Action)(() => ui.RelatedCharacterUI_ShowItemDetailInfo(11, 31, 1)), WindowID.RELATED_CHARACTER_WINDOW_ITEM_DETAIL_INFO, "OnBtnClick_Sell", typeof(response.item_sell), (Func<bool>)(() => rich() && null == status.FindItemByItemUID(31))) },
			{ "ItemUpgrade", Tuple.Create((Action)(() => ui.RelatedCharacterUI_ShowItemUpgrade(31)), WindowID.RELATED_CHARACTER_WINDOW_ITEM_UPGRADE, "OnBtnClick_Upgrade", typeof(response.item_upgrade), (Func<bool>)(() => rich() && 2 == status.FindItemByItemUID(31).GRADE)) },
			{ "OfficeSlot", Tuple.Create((Action)(() => ui.RelatedWorldTour_ShowOfficeEdit(1)), WindowID.RELATED_WORLDTOUR_OFFICE_EDIT, "OnRequest_SelectOffice", typeof(response.office_slot_update), (Func<bool>)(() => 1 == status.GetOwnedOfficeList()[0].OFFICE_SLOT_1)) },
			{ "OfficeBuy", Tuple.Create((Action)(() => ui.RelatedWorldTour_ShowOfficeEdit(2)), WindowID.RELATED_WORLDTOUR_OFFICE_EDIT, "OnBtnClikc_Purchase", typeof(response.buy_office), (Func<bool>)(() => rich() && status.IsOwnedOffice(2))) },
			{ "DiceUpgrade", Tuple.Create((Action)(() => Window<UI_Window_Swipe_Character>(WindowID.SWIPE_WINDOW_CHARACTER).OnTanBtnClick_Dice()), WindowID.SWIPE_WINDOW_CHARACTER, "OnBtnClick_Upgrade", typeof(response.dice_upgrade), rich) },
		};
		var job = jobs[_job];
		Answer(job.Item4, Reward(account, 1));

		job.Item1();
		const System.Reflection.BindingFlags all = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
		object window = Window<WindowBase>(job.Item2);
		if ("DiceUpgrade" == _job)
			window = typeof(UI_Window_Swipe_Character).GetField("SubWindow_SelectDice", all).GetValue(window);
		Assert.True(window is SubWindowBase ? ((SubWindowBase)window).IsOpen : ((WindowBase)window).IsShown);
		if ("ItemUpgrade" == _job)
		{
			// The three materials, picked from the window's list of same-grade items.
			var list = (Component)window.GetType().GetField("ScrollContent", all).GetValue(window);
			foreach (UIComponent_ItemSlot row in list.GetComponentsInChildren<UIComponent_ItemSlot>())
				row.OnBtnClick_Slot();
		}
		window.GetType().GetMethod(job.Item3, all).Invoke(window, null);
		if ("ItemSell" == _job)
		{
			Assert.True(EngineLoop.RunUntil(() => Window<WindowBase>(WindowID.POPUP_WINDOW_MESSAGEBOX).IsShown, 10f));
			Window<UI_Window_PopUp_MessageBox>(WindowID.POPUP_WINDOW_MESSAGEBOX).OnBtnClick_Confirm();
		}
		Assert.True(Idle(job.Item5));
		if ("ItemUpgrade" == _job)
			Assert.Contains("[32,33,34]", Sent<request.item_upgrade>());
	}

	// The office edit window, closed and opened again, draws its placed character anew: the spot's earlier model goes
	// with its render target, so the lobby holds no more models than at the first opening.
	[Fact]
	public void OfficeEdit_Reopened_KeepsOneModelPerPlacedCharacter()
	{
		response.account_login_dev account = Account();
		account.office_list[0].OFFICE_SLOT_1 = 1;
		LogIn(account);
		LobbyUI ui = AbstractGlobalInstance<LobbyUI>.Get();
		Func<int> models = () => AbstractGlobalInstance<LobbyRTMgr>.Get().GetComponentsInChildren<GamePlayerModel>(true).Length;
		ui.RelatedWorldTour_ShowOfficeEdit(1);
		Assert.True(Idle());
		int first = models();
		Window<UI_Window_RelatedWorldTour_OfficeEdit>(WindowID.RELATED_WORLDTOUR_OFFICE_EDIT).OnBtnClick_Close();
		Assert.True(Idle());
		ui.RelatedWorldTour_ShowOfficeEdit(1);

		Assert.True(Idle(() => first == models()));
	}

	// The gift box (the world tour page's free box, grade 1's), the card backs, the collection reward (from the collection window's button on the group it opens on) and
	// the crafts (the item craft from the craft window's item tab, at the shipped recipe's dust and price), sent by the lobby's state, update it from the
	// server's answer and show their result (gacha popup or message box).
	[Theory]
	[InlineData("GiftBox")]
	[InlineData("CardBackUse")]
	[InlineData("CardBackBuy")]
	[InlineData("CollectionReward")]
	[InlineData("CraftStarDust")]
	[InlineData("CraftStarCard")]
	[InlineData("CraftItem")]
	public void Status_Job_UpdatesTheLobby(string _job)
	{
		response.account_login_dev account = Account();
		account.starcard_back_list.Add(new STARCARD_BACK { STARCARD_BACK_UID = 42, STARCARD_BACK_ID = 2 });
		account.account_info.BEST_USER_GRADE_ID = account.account_info.USER_GRADE_ID = (GDE_UserGrade)1;
		account.account_info.STAR_DUST = 10;
		// With card 1, all of the shipped collection group 7.
		account.starcard_list.Add(new STARCARD { STARCARD_UID = 906, STARCARD_ID = 206, GRADE = 1 });
		ClientLobbyStatus status = LogIn(account);
		UI_PopUpWindow_Gacha gacha = Gacha();
		Func<bool> rich = () => 5000 == status.GetAccountGold();
		Func<bool> box = () => rich() && Window<WindowBase>(WindowID.POPUP_WINDOW_MESSAGEBOX).IsShown;
		var jobs = new Dictionary<string, Tuple<Action, Type, Func<bool>>>
		{
			{ "GiftBox", Tuple.Create((Action)(() => Window<UI_Window_Swipe_WorldTour>(WindowID.SWIPE_WINDOW_WORLDTOUR).giftBoxFree.OnBtnClick_Box()), typeof(response.gift_box_open), (Func<bool>)(() => rich() && Sent<request.gift_box_open>().Contains("\"product_id\":1") && gacha.IsShown && null != status.FindStarCardFromStarCardUID(901))) },
			{ "CardBackUse", Tuple.Create((Action)(() => status.TryCardBack_UseCardBack(2)), typeof(response.use_starcard_back), (Func<bool>)(() => 42 == status.GetUseStarCardBackUID())) },
			{ "CardBackBuy", Tuple.Create((Action)(() => status.TryCardBack_Buy(GDE_PriceType.GDE_PT_Gold, 2)), typeof(response.buy_starcard_back), rich) },
			{ "CollectionReward", Tuple.Create((Action)(() =>
			{
				Window<UI_Window_Swipe_WorldTour>(WindowID.SWIPE_WINDOW_WORLDTOUR).OnBtnClick_Collection();
				RelatedWorldTour_Collection_BlackCard_List cards = Window<UI_Window_RelatedWorldTour_Collection>(WindowID.RELATED_WORLDTOUR_COLLECTION).blackCardList;
				Assert.True(cards.rewardBtnObj.activeSelf);
				cards.OnBtnClick_Reward();
			}), typeof(response.collection_reward), (Func<bool>)(() => box() && Sent<request.collection_reward>().Contains("\"m_collection_id\":7"))) },
			{ "CraftStarDust", Tuple.Create((Action)(() => status.TryCraft_MakeStarDust(900, 1)), typeof(response.star_dust_craft), box) },
			{ "CraftStarCard", Tuple.Create((Action)(() => status.TryCraft_MakeStarCard(1, 1, 100, 0)), typeof(response.starcard_craft), box) },
			{ "CraftItem", Tuple.Create((Action)(() =>
			{
				RelatedWorldTour_Craft_Item craft = Window<UI_Window_RelatedWorldTour_Craft>(WindowID.RELATED_WORLDTOUR_CRAFT).craftItem;
				craft.OpenSubWindow();
				craft.OnBtnClick_Make();
			}), typeof(response.item_craft), box) },
		};
		var job = jobs[_job];
		Answer(job.Item2, Reward(account, 1));

		job.Item1();
		Assert.True(Idle(job.Item3));
	}

	// The mailbox asks for the mails; a mail's slot receives it (a gacha mail through the gacha
	// popup) and the mailbox receives them all; each removes the mail received and shows what it gave.
	[Theory]
	[InlineData("One")]
	[InlineData("Gacha")]
	[InlineData("All")]
	public void Mail_IsListedAndReceived(string _how)
	{
		response.account_login_dev account = Account();
		ClientLobbyStatus status = LogIn(account);
		UI_PopUpWindow_Gacha gacha = Gacha();
		var list = new response.mail_get_list();
		list.mail_list.Add(account.mail_list[0]);
		list.mail_list.Add(new MAIL { MAIL_UID = 6, CREATE_DATE = DateTime.Now, EXPIRE_TIME = 3600, ATTACH_TYPE = (int)GDE_RewardType.GDE_RT_Gacha });
		Answer<response.mail_get_list>(list);
		Dictionary<string, object> reward = Reward(account, 1);
		reward["remove_mail_info"] = list.mail_list["Gacha" == _how ? 1 : 0];
		foreach (Type type in new[] { typeof(response.mail_receive), typeof(response.mail_gacha_receive), typeof(response.mail_all_receive) })
			Answer(type, reward);

		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowMailBox();
		Assert.True(Idle(() => 2 == status.GetMailCount()));
		if ("All" == _how)
			Window<UI_Window_RelatedWorldTour_MailBox>(WindowID.RELATED_WORLDTOUR_MAIL_BOX).OnBtnClick_AllReceive();
		else
		{
			var slot = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UIComponent_RelatedWorldTour_MailBoxSlot")).GetComponent<UIComponent_RelatedWorldTour_MailBoxSlot>();
			slot.Init((MAIL)reward["remove_mail_info"]);
			slot.OnBtnClick_Receive();
		}
		Assert.True(Idle(() => 5000 == status.GetAccountGold()));

		Assert.Equal(1, status.GetMailCount());
		Assert.Equal("Gacha" == _how, gacha.IsShown);
		Assert.Equal("Gacha" != _how, Window<WindowBase>(WindowID.POPUP_WINDOW_GET_MAIL_LIST).IsShown);
	}

	// The character page's character and dice lists, opened from the page's tabs, switch the one in use
	// to the one picked, as the server answers.
	[Theory]
	[InlineData("SubWindow_SelectCharacter", 0, "CharacterDataList", "CharacterUID", "OnRequest_UseCharacter", typeof(response.use_character))]
	[InlineData("SubWindow_SelectDice", 1, "DiceDataList", "DiceUID", "OnRequest_UseDice", typeof(response.use_dice))]
	public void CharacterOrDice_InUse_IsSwitched(string _sub, int _tab, string _list, string _uid, string _send, Type _answer)
	{
		response.account_login_dev account = Account();
		account.character_list.Add(new CHARACTER { CHARACTER_UID = 12, CHARACTER_ID = 2 });
		account.dice_list.Add(new DICE { DICE_UID = 22, DICE_ID = 2 });
		ClientLobbyStatus status = LogIn(account);
		Answer(_answer, Reward(account, 1));
		const System.Reflection.BindingFlags all = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
		var page = Window<UI_Window_Swipe_Character>(WindowID.SWIPE_WINDOW_CHARACTER);
		// The page's tab (0 characters, 1 dice), pressed as the prefab's toggle calls its group.
		var tabs = (UIComponent_ToggleGroup)typeof(UI_Window_Swipe_Character).GetField("ToggleGroup", all).GetValue(page);
		tabs.toggleArray[_tab].SetToggleOn(true);
		tabs.OnClickToggle(_tab);
		var sub = (Component)typeof(UI_Window_Swipe_Character).GetField(_sub, all).GetValue(page);
		Assert.True(sub.gameObject.activeSelf);
		var list = (System.Collections.IList)sub.GetType().GetField(_list, all).GetValue(sub);
		int picked = 0;
		while (2 != Convert.ToInt64(list[picked].GetType().GetField(_uid).GetValue(list[picked])) % 10)
			++picked;

		sub.GetType().GetMethod("OnEventHandler_SlotClick", all).Invoke(sub, new object[] { picked });
		sub.GetType().GetMethod(_send, all).Invoke(sub, null);
		Assert.True(Idle(() => 12 == status.GetInUseCharacter().CHARACTER_UID || 22 == status.GetInUseDice().DICE_UID));
	}

	// The card deck places an owned card in a deck slot, one holding a card or one of an empty deck (and, its set buff no longer met,
	// sends the deck's buffs again), the set buff window takes a buff off (its slots as the prefab links them), the tutorial window takes a chapter's reward, the lobby's
	// second entry asks for the review (and clears the stored wish for one), the options window redeems a coupon (also one first tried while
	// another answer was awaited) and resets the account; each from the
	// screen's own button, answered by the server, updating the lobby (a reset restarts the program to the login
	// window, with no exception logged).
	[Theory]
	[InlineData("DeckSlot")]
	[InlineData("DeckSlotEmpty")]
	[InlineData("DeckBuff")]
	[InlineData("TutorialReward")]
	[InlineData("Review")]
	[InlineData("Coupon")]
	[InlineData("CouponWhileBusy")]
	[InlineData("Withdrawal")]
	public void Lobby_Job_UpdatesTheLobby(string _job)
	{
		const System.Reflection.BindingFlags all = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
		response.account_login_dev account = Account();
		account.starcard_list.Add(new STARCARD { STARCARD_UID = 901, STARCARD_ID = 206, GRADE = 1 });
		if ("DeckSlotEmpty" != _job)
			account.deck_list[0] = new DECK { DECK_NUM = 1, ISUSE_DECK = 1, DECK_SLOT_1 = 901, BUFF_ID_1 = 1 };
		account.account_info.ACCUM_WIN_COUNT = 3;
		if ("TutorialReward" == _job)
			account.tutorial_chapter_rewarded_list[0] = new KeyValuePair<int, bool>(1, false);
		ClientLobbyStatus status = LogIn(account, false, "TutorialReward" == _job ? (Func<bool>)(() => Window<WindowBase>(WindowID.RELATED_WORLDTOUR_TUTORIAL_CHAPTER).IsShown) : null);
		LobbyUI ui = AbstractGlobalInstance<LobbyUI>.Get();
		Dictionary<string, object> reward = Reward(account, 1);
		reward["deck_list"] = new[] { new DECK { DECK_NUM = 1, ISUSE_DECK = 1, DECK_SLOT_1 = 900, BUFF_ID_1 = 1 } };
		reward["deck_info"] = new DECK { DECK_NUM = 1, ISUSE_DECK = 1, DECK_SLOT_1 = 900, BUFF_ID_1 = -1, BUFF_ID_2 = 78 };
		reward["tutorial_chapter_rewarded_list"] = account.tutorial_chapter_list;
		((ACCOUNT)reward["account_info"]).WRITE_REVIEW = 1;
		reward["mail_list"] = new[] { new MAIL { MAIL_UID = 6, CREATE_DATE = DateTime.Now, EXPIRE_TIME = 3600 } };
		Func<bool> box = () => Window<WindowBase>(WindowID.POPUP_WINDOW_MESSAGEBOX).IsShown;
		Action confirm = () => { Assert.True(EngineLoop.RunUntil(box, 10f)); Window<UI_Window_PopUp_MessageBox>(WindowID.POPUP_WINDOW_MESSAGEBOX).OnBtnClick_Confirm(); };
		Action redeem = () =>
		{
			ui.RelatedWorldTour_ShowOption();
			UIComponent_PopUp_Option_Coupon coupon = Window<UI_PopupWindow_Option>(WindowID.POPUP_WINDOW_OPTION).optionPage.coupon;
			Window<UI_PopupWindow_Option>(WindowID.POPUP_WINDOW_OPTION).optionPage.OnClick_Coupon();
			// The typed code, in the text the prefab links.
			coupon.txtCoupon.text = "GIFT";
			coupon.OnClick_UseCoupon();
		};
		Action place = () =>
		{
			var deck = Window<UI_Window_Swipe_CardDeck>(WindowID.SWIPE_WINDOW_CARDDECK);
			Lobby.ReceiveUIServerData(WindowID.SWIPE_WINDOW_CARDDECK);
			((List<UIComponent_OwnedDeck>)typeof(UI_Window_Swipe_CardDeck).GetField("OwnedCardDeckList", all).GetValue(deck)).Find(c => 900 == c.StarCardUID).OnBtnClick_Allocate();
			((UIComponent_UseDeck[])typeof(UI_Window_Swipe_CardDeck).GetField("UseCardDeckList", all).GetValue(deck))[0].OnBtnClick_CardDeck();
		};
		var jobs = new Dictionary<string, Tuple<Type, Action, Func<bool>>>
		{
			{ "DeckSlot", Tuple.Create(typeof(response.starcard_deck_slot_update), place, (Func<bool>)(() => 900 == status.GetUseCardDeckList()[0] && 78 == status.GetUseCardDeck().BUFF_ID_2)) },
			// Into the empty deck: no card flies back to the owned list, and the change mode still closes.
			{ "DeckSlotEmpty", Tuple.Create(typeof(response.starcard_deck_slot_update), place, (Func<bool>)(() => 900 == status.GetUseCardDeckList()[0]
				&& !((RectTransform)typeof(UI_Window_Swipe_CardDeck).GetField("TrickPanel", all).GetValue(Window<UI_Window_Swipe_CardDeck>(WindowID.SWIPE_WINDOW_CARDDECK))).gameObject.activeSelf)) },
			{ "DeckBuff", Tuple.Create(typeof(response.deck_buff_update), (Action)(() =>
			{
				var window = Window<UI_Window_RelatedCardDeck_StarCardSetEffect>(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_SETEFFECT);
				ui.RelatedCardDeckUI_ShowStarCardSetEffect();
				window.OnBtnClick_EquipSetEffectSlot(0);
			}), (Func<bool>)(() => 78 == status.GetUseCardDeck().BUFF_ID_2 && Helper_Linker.ActiveInHierarchy(Window<UI_Window_RelatedCardDeck_StarCardSetEffect>(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_SETEFFECT).GetComponent<UILinker>(), "Slot01", "Empty"))) },
			{ "TutorialReward", Tuple.Create(typeof(response.tutorial_reward), (Action)(() =>
			{
				Window<UI_Window_RelatedWorldTour_TutorialChapter>(WindowID.RELATED_WORLDTOUR_TUTORIAL_CHAPTER).OnBtnClick_CH1_Reward();
				confirm();
			}), (Func<bool>)(() => 5000 == status.GetAccountGold() && status.IsTutorialChapterGetReward(1))) },
			{ "Review", Tuple.Create(typeof(response.write_review), (Action)(() => Lobby.EntryToTheLobby()), (Func<bool>)(() => 1 == status.GetNeedReview() && Window<WindowBase>(WindowID.POPUP_WINDOW_INDUCE_GAME_REVIEW).IsShown
				&& !GameOption.NeedReviwe)) },
			{ "Coupon", Tuple.Create(typeof(response.coupon_reward), redeem, (Func<bool>)(() => 2 == status.GetMailCount())) },
			// Used while another answer is awaited the code is not sent, and the next try is.
			{ "CouponWhileBusy", Tuple.Create(typeof(response.coupon_reward), (Action)(() =>
			{
				HttpProtocolManager.GetInstance().Request(new request.mission_completion(), _ => { });
				redeem();
				Assert.True(Idle());
				redeem();
			}), (Func<bool>)(() => 2 == status.GetMailCount())) },
			{ "Withdrawal", Tuple.Create(typeof(response.withdrawal), (Action)(() => RestartsToLogin(() =>
			{
				ui.RelatedWorldTour_ShowOption();
				Window<UI_PopupWindow_Option>(WindowID.POPUP_WINDOW_OPTION).OnBtnClicked_ResetAccount();
				var reset = Window<UI_PopupWindow_Option_ResetAccount>(WindowID.POPUP_WINDOW_OPTION_RESET_ACCOUNT);
				reset.inputText.text = reset.resetCode.text.Replace(" ", "");
				reset.OnBtnClicked_Reset();
				confirm();
			})), (Func<bool>)(() => true)) },
		};
		var job = jobs[_job];
		Answer(job.Item1, reward);
		Answer<response.deck_buff_update>(reward);

		job.Item2();
		Assert.True(Idle(job.Item3));
	}
}

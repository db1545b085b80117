using System;
using System.Collections.Generic;
using System.IO;
using common.dto.web;
using RenneRa.Window;
using UnityEngine;
using Xunit;
using request = common.net.msg.web.request;
using response = common.net.msg.web.response;

// Each out-game screen group from the program's start: the window the factory made from its placeholder prefab,
// opened by the program's own call, fed by the lobby's data, its button reaching the stand-in web server.
[Collection("Engine")]
public class ScreenGroupTests : WebServerTests
{
	static LobbyUI UI { get { return AbstractGlobalInstance<LobbyUI>.Get(); } }

	/// <summary>
	/// ItemCount must stay a non-public instance property. If it were public, GetProperty would
	/// return null with these flags and the call would throw.
	/// </summary>
	static int Rows<T>(ScrollContent<T> _list) where T : Component
	{
		return (int)typeof(ScrollContent<T>).GetProperty("ItemCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(_list);
	}

	static UI_Window_Swipe_WorldTour WorldTour { get { return Window<UI_Window_Swipe_WorldTour>(WindowID.SWIPE_WINDOW_WORLDTOUR); } }

	// Each screen group opened as the program opens it (mostly from the world-tour page's buttons),
	// showing the lobby's data and the shipped game data, and its button sending the screen's request to the web server
	// (the attendance window only shows the days).
	[Theory]
	[InlineData("Ranking")]
	[InlineData("Mail")]
	[InlineData("Club")]
	[InlineData("Craft")]
	[InlineData("Friends")]
	[InlineData("Character")]
	[InlineData("Dice")]
	[InlineData("CardDeck")]
	[InlineData("Mission")]
	[InlineData("Attendance")]
	[InlineData("WorldTour")]
	[InlineData("Store")]
	[InlineData("Gacha")]
	public void Screen_ShowsItsData_AndItsButtonSends(string _group)
	{
		// The Gacha case adds 500 to this gold and expects 100500, so 100000 is the balance it
		// builds on.
		var account = Account(100000, false);
		account.ranking_reward = true;
		// The Craft case expects exactly one card slot, and the CardDeck case opens card UID 900,
		// so this must stay the account's only star card.
		account.starcard_list.Add(new STARCARD { STARCARD_UID = 900, STARCARD_ID = 1, GRADE = 1, STACK_COUNT = 3 });
		// Ten free dia match the 10-dia price of gold product 60001 bought in the Store case.
		account.account_info.FREE_DIA = 10;
		// The server lists the shipped store products: gold 60001 (10 dia) and card pack 30001 among them.
		var shop = new response.shop_get_list();
		// The shop answer is queued before LogIn, unlike the answers below, which only need to be
		// in place before a screen opens.
		shop.shop_list.AddRange(ShippedGameData.Load().FindAllShop());
		Answer<response.shop_get_list>(shop);
		LogIn(account);
		var ranking = new response.get_ranking_list { snapshot = new common.dto.ranking_snapshot() };
		// The chained assignment makes the four other snapshots share one empty instance. Only
		// snapshot carries the two rows the Ranking case counts.
		ranking.prev_snapshot = ranking.club_snapshot = ranking.club_prev_snapshot = ranking.friend_snapshot = new common.dto.ranking_snapshot();
		ranking.snapshot.ranking.Add(new common.dto.ranking_user { account_uid = 1, rank = 1, nickname = "p1" });
		ranking.snapshot.ranking.Add(new common.dto.ranking_user { account_uid = 2, rank = 2, nickname = "p2" });
		Answer<response.get_ranking_list>(ranking);
		var mails = new response.mail_get_list();
		// Two mails give the two rows the Mail case expects.
		mails.mail_list.Add(new MAIL { MAIL_UID = 5, CREATE_DATE = DateTime.Now, EXPIRE_TIME = 3600 });
		mails.mail_list.Add(new MAIL { MAIL_UID = 6, CREATE_DATE = DateTime.Now, EXPIRE_TIME = 3600 });
		Answer<response.mail_get_list>(mails);
		var clubs = new response.club_recommend_list { account_info = account.account_info };
		// One recommended club gives the single row the Club case waits for.
		clubs.club_list.Add(new CLUB_RECOMMEND { CLUB_UID = 3, CLUB_NAME = "Near" });
		Answer<response.club_recommend_list>(clubs);
		var friends = new response.friend_get_list { account_info = account.account_info };
		friends.friend_list.Add(new FRIEND { FRIEND_ACCOUNT_UID = 8, NICKNAME = "Ann" });
		Answer<response.friend_get_list>(friends);

		// Each case returns the request type its button must send, or null when none is expected.
		var groups = new Dictionary<string, Func<Type>>
		{
			{ "Ranking", () =>
			{
				WorldTour.OnBtnClick_Ranking();
				var window = Window<UI_Window_RelatedWorldTour_Ranking>(WindowID.RELATED_WORLDTOUR_RANKING);
				Assert.True(Idle(() => window.IsShown));
				Assert.True(window.weekGroup.gameObject.activeSelf);
				Assert.Equal(2, Rows(window.weekGroup.scrollContent));
				window.weekGroup.OnBtnClick_Reward();
				return typeof(request.get_ranking_reward);
			} },
			{ "Mail", () =>
			{
				WorldTour.OnBtnClick_MailBox();
				var window = Window<UI_Window_RelatedWorldTour_MailBox>(WindowID.RELATED_WORLDTOUR_MAIL_BOX);
				Assert.True(Idle(() => window.IsShown));
				Assert.Equal(2, Rows(window.scrollContent));
				window.OnBtnClick_AllReceive();
				return typeof(request.mail_all_receive);
			} },
			{ "Club", () =>
			{
				Window<UI_Window_Main_Controller>(WindowID.MAIN_WINDOW_CONTROLLER).SetDirectPagingScrollView(WindowID.SWIPE_WINDOW_COMMUNITY);
				RelatedClub_Before club = Window<UI_Window_Swipe_Community>(WindowID.SWIPE_WINDOW_COMMUNITY).clubBefore;
				Assert.True(Idle(() => club.gameObject.activeInHierarchy && 1 == Rows(club.scrollContent)));
				club.searchInput.text = "Near";
				club.OnBtnClick_Search();
				// The search request is only checked here; the final assertion checks create_club.
				Assert.True(Idle(() => null != Sent<request.search_club>()));
				club.nameInput.text = "Mine";
				club.introInput.text = "Hello";
				club.OnBtnClick_Create();
				return typeof(request.create_club);
			} },
			{ "Craft", () =>
			{
				WorldTour.OnBtnClick_Craft();
				var window = Window<UI_Window_RelatedWorldTour_Craft>(WindowID.RELATED_WORLDTOUR_CRAFT);
				Assert.True(window.IsShown);
				var slot = Assert.Single(window.craftBreak.cardListRoot.GetComponentsInChildren<UIComponent_RelatedWorldTour_CraftCardSlot>());
				slot.OnBtnClick_Select();
				Assert.Equal("1", window.craftBreak.countText.text);
				window.craftBreak.OnBtnClick_Make();
				return typeof(request.star_dust_craft);
			} },
			{ "Friends", () =>
			{
				WorldTour.OnBtnClick_Friend();
				var window = Window<UI_Window_RelatedWorldTour_Friend>(WindowID.RELATED_WORLDTOUR_FRIEND);
				Assert.True(Idle(() => window.IsShown));
				Assert.True(window.friendList.gameObject.activeSelf);
				Assert.Equal(1, Rows(window.friendList.scrollContent));
				return typeof(request.friend_get_list);
			} },
			{ "Character", () =>
			{
				UI.RelatedCharacterUI_ShowCharacterPurchase(1);
				var window = Window<UI_Window_RelatedCharacter_CharacterPurchase>(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_PURCHASE);
				Assert.True(window.IsShown);
				window.OnBtnClick_Purchase_Single();
				return typeof(request.buy_character);
			} },
			{ "Dice", () =>
			{
				UI.RelatedCharacterUI_ShowDicePurchase(1);
				var window = Window<UI_Window_RelatedCharacter_DicePurchase>(WindowID.RELATED_CHARACTER_WINDOW_DICE_PURCHASE);
				Assert.True(window.IsShown);
				window.OnBtnClick_Purchase_Single();
				return typeof(request.dice_buy);
			} },
			{ "CardDeck", () =>
			{
				UI.RelatedCardDeckUI_ShowStarCardInformation_OwnedStarCard(900);
				var window = Window<UI_Window_RelatedCardDeck_StarCardInformation>(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_INFORMATION);
				Assert.True(window.IsShown);
				window.OnBtnClick_Upgrade();
				return typeof(request.starcard_upgrade);
			} },
			{ "Mission", () =>
			{
				// The completion answer is queued before the mission button so the window is
				// filled from it.
				var completion = new response.mission_completion { mission_datas = new common.dto.mission.data() };
				completion.mission_datas.items.Add(new common.dto.mission.item { mission_id = 1, completed = true });
				Answer<response.mission_completion>(completion);
				WorldTour.OnBtnClick_Mission();
				var window = Window<UI_Window_RelatedWorldTour_Mission>(WindowID.RELATED_WORLDTOUR_MISSION);
				Assert.True(Idle(() => window.IsShown));
				Assert.Equal(1, Rows(window.scrollContent));
				window.GetComponentInChildren<UIComponent_RelatedWorldTour_MissionSlot>().OnClickReward();
				return typeof(request.mission_reveive_reward);
			} },
			{ "Attendance", () =>
			{
				WorldTour.OnBtnClick_Attendance();
				Assert.True(Window<UI_Window_RelatedWorldTour_Attendance>(WindowID.RELATED_WORLDTOUR_ATTENDANCE).IsShown);
				return null;
			} },
			{ "WorldTour", () =>
			{
				// The recharge answer is queued before Start. Start then opens the free-money
				// window and sends recharge_poly.
				var charged = new response.recharge_poly { account_info = account.account_info };
				Answer<response.recharge_poly>(charged);
				WorldTour.OnBtnClick_ChallengeMode();
				var window = Window<UI_Window_RelatedWorldTour_ChallengeMode>(WindowID.RELATED_WORLDTOUR_CHALLENGE_MODE);
				Assert.True(window.IsShown);
				window.OnBtnClick_Start();
				Assert.True(Idle(() => Window<UI_Window_RelatedWorldTour_FreeMoneyCharge>(WindowID.RELATED_WORLDTOUR_FREE_MONEY_CHARGE).IsShown));
				return typeof(request.recharge_poly);
			} },
			{ "Store", () =>
			{
				Window<UI_Window_Main_Controller>(WindowID.MAIN_WINDOW_CONTROLLER).OnBtnClick_GoldBuy();
				Assert.True(Idle());
				var product = Window<UI_Window_Swipe_Store>(WindowID.SWIPE_WINDOW_STORE).GetComponentInChildren<UIComponent_Product_Currency>();
				Assert.Equal(60001, product.ProductID);
				product.OnBtnClick_Purchase();
				var window = Window<UI_PopUpWindow_Store_BuyNormal>(WindowID.POPUP_WINDOW_STORE_BUY_NORMAL);
				Assert.True(window.IsShown);
				// The buy_gold answer is queued after the popup opens but before Buy sends the
				// request.
				Answer<response.buy_gold>(new response.buy_gold { account_info = account.account_info, account_buy_product_info = new ACCOUNT_BUY_PRODUCT { PRODUCT_ID = 60001 } });
				window.OnBtnClick_Buy();
				Assert.True(Idle());
				return typeof(request.buy_gold);
			} },
			{ "Gacha", () =>
			{
				var bought = new response.buy_gacha { account_info = account.account_info, delta_gold = 500, account_buy_product_info = new ACCOUNT_BUY_PRODUCT { PRODUCT_ID = 30001 } };
				// bought.account_info is the same object as the account's, so this +500 shows in
				// the response too: 100000 + 500 = 100500, asserted below.
				account.account_info.GOLD += 500;
				Answer<response.buy_gacha>(bought);
				Window<UI_Window_Main_Controller>(WindowID.MAIN_WINDOW_CONTROLLER).OnBtnClick_GoldBuy();
				Assert.True(Idle());
				Window<UI_Window_Swipe_Store>(WindowID.SWIPE_WINDOW_STORE).GetComponentInChildren<UIComponent_Product_CardPack>().OnBtnClick_GachaPurchase();
				Window<UI_PopUpWindow_Store_BuyCardPack>(WindowID.POPUP_WINDOW_STORE_BUY_CARD_PACK).OnBtnClick_Buy();
				var window = Window<UI_PopUpWindow_Gacha>(WindowID.POPUP_WINDOW_GACHA);
				Assert.True(Idle(() => window.IsShown));
				var gold = (UIComponent_PopUp_Gacha_Gold)window.gachaUIList[(int)Client_GachaData.GachaType.Gold];
				Assert.True(gold.gameObject.activeSelf);
				Assert.Equal(100500, gold.gachaData.curGold);
				return typeof(request.buy_gacha);
			} },
		};
		// Standard error is redirected only while the case runs, and it is restored in finally so
		// a failing case cannot leave it redirected for later tests.
		var err = Console.Error;
		var log = new StringWriter();
		Console.SetError(log);
		Type sent;
		try { sent = groups[_group](); }
		finally { Console.SetError(err); }
		Assert.True(Idle());

		// Exceptions logged to standard error instead of thrown still fail the test.
		Assert.False(log.ToString().Contains("Exception:"), log.ToString());
		// A null expected type passes without any send.
		Assert.True(null == sent || null != Sent(sent), _group);
	}
}

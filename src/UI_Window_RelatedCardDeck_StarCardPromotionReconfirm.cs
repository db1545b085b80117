/*
 * Asks the player to confirm promoting an owned star card, identified by UID, into the card given
 * by BlackCardID. SetWindowData stores both values and shows the two cards with a localized
 * question built from the target's title and name. Confirm sends a starcard_evolve request. On
 * success the window opens the completion window, hides the ask and information windows, stores
 * the returned account and star card list, refreshes the card deck swipe window and hides itself.
 * Cancel hides the window through WindowOutGameManager. InitWindow creates both card components,
 * which SetupComponent uses without null checks.
 */
using Data;
using common.net.msg.web.request;
using Network.Web.Client;
using RenneRa;
using RenneRa.Window;
using UnityEngine;

public class UI_Window_RelatedCardDeck_StarCardPromotionReconfirm : UI_Window_RelatedCardDeck
{
    [SerializeField]
    private Transform                                       StarCardHolder;

    [SerializeField]
    private Transform                                       BlackCardHolder;

    protected UILinker                                      Linker;

    protected UIComponent_StarCard_L                        StarCard;

    protected UIComponent_StarCard_L                        BlackCard;

    protected long                                          StarCardUID;

    protected int                                           BlackCardID;

    public UI_Window_RelatedCardDeck_StarCardPromotionReconfirm()
        : base(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_RECONFIRM, true)
    {
    }

    protected override void InitWindow()
    {
        // Both card components are created here; SetupComponent calls them directly, so InitWindow
        // must run before SetWindowData.
        Linker = GetComponent<UILinker>();

        Linker.LinkAllComponent();

        AttachComponent();

        base.InitWindow();
    }

    public void SetWindowData( long starCardUID, int blackCardID )
    {
        StarCardUID = starCardUID;
        BlackCardID = blackCardID;

        SetupComponent();
    }

    private void SetupComponent()
    {
        ClientLobbyStatus          lobbyStatus = LobbyManager.Get().LobbyStatus;

        if ( null != lobbyStatus )
        {
            // If lobby status or the target card data is missing, neither card nor the text is
            // updated.
            GDS_ClientDefine.GDS_StarCard      cardScript = lobbyStatus.GetDBStarCard(0L, BlackCardID);   // BlackCard = 본체 지단

            if ( null != cardScript )
            {
                StarCard.SetOwnedStarCard(StarCardUID, GDE_StarCardGrade.GDE_SCG_C);
                // Both components are the same type, and the setter called decides whether each
                // shows the owned card or the target card.
                BlackCard.SetNotOwnedStarCard(BlackCardID, GDE_StarCardGrade.GDE_SCG_C);
                Helper_UI.SetActive(StarCard, true);
                Helper_UI.SetActive(BlackCard, true);

                string       reconfirmStr = "LOBBY_STARCARD_SELECTBLACKCARDTOUPGRADE_RECONFIRM";
                string              title = UIUtility.GetStarCard_Title_LK(cardScript.Title);
                string               name = UIUtility.GetStarCard_Name_LK(cardScript.Name);
                // The key is formatted with the title as the first argument and the name as the
                // second.
                string      localizedString = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(reconfirmStr, title, name);

                // Set Contents;
                Helper_Linker.SetText(Linker, "Reconfirm_Text", localizedString); 
            }
        }
    }

    // Yes Button;
    private void OnRequest_StarCardPromotion()
    {
        starcard_evolve request_header = new starcard_evolve(StarCardUID, BlackCardID);

        if(null != request_header)
        {
            // Only a success handler is passed.
            HttpProtocolManager.GetInstance().Request(request_header, OnSuccess_StarCardPromotion, null, true);
        }
    }

    // 요청 성공 시;
    private void OnSuccess_StarCardPromotion(common.net.msg.web.response.header response)
    {
        // Any result other than success leaves everything unchanged and keeps the window open.
        if (response.result_code == common.net.msg.web.result.success)
        {
            common.net.msg.web.response.starcard_evolve recv_response = response as common.net.msg.web.response.starcard_evolve;

            // 승격 완료 → 기초 카드 공개 → 승격 완료 클릭 → UI Swipe, DeckReset;
            LobbyUI.Get().RelatedCardDeckUI_ShowStarCardPromotionCompletion(StarCardUID, BlackCardID);

            // 승격 여부 확인, 정보 창 닫기, ;
            LobbyUI.Get().RelatedCardDeckUI_HideStarCardPromotionAsk();
            LobbyUI.Get().RelatedCardDeckUI_HideStarCardInformation();

            // 결과 반영;
            LobbyManager.Get().LobbyStatus.SetAccount(recv_response.account_info);
            // The new account and card list are stored before the swipe window refresh that
            // follows.
            LobbyManager.Get().LobbyStatus.RenewalStarCardList(recv_response.starcard_list);

            // UI Reset ==> UI WindowSwipe;
            LobbyManager.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CARDDECK);

            // The window hides itself last, with animation.
            HideWindow(true);
        }
    }

    public void OnBtnClicked_Confirm()
    {
        OnRequest_StarCardPromotion();
    }

    public void OnBtnClicked_Cancel()
    {
        // Cancel hides through the window manager by this window's ID, without sending any
        // request.
        WindowOutGameManager.Get().HideWindowLobby(WndID, true);
    }

    private void AttachComponent()
    {
        StarCard = UIComponent_StarCard_L.CreateComponent(StarCardHolder);
        BlackCard = UIComponent_StarCard_L.CreateComponent(BlackCardHolder);
    }
}

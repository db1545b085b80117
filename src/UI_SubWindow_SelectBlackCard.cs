/*
 * Lets the player confirm a star card, shown as not owned at grade C, and claims it either as a
 * tutorial reward or as the chosen option of a mail reward. Awake must create the card component
 * before SetBlackCard runs, and SetBlackCard stores the mail UID and reward kind that the confirm
 * button reads. Each success reply updates lobby state, refreshes the card deck window and hides
 * the option window through LobbyUI.
 */
using UnityEngine;

public class UI_SubWindow_SelectBlackCard : SubWindowBase
{
    [SerializeField]
    private Transform CardHolder = null;

    [SerializeField]
    private UnityEngine.UI.Button ConfirmButton = null;

    protected long MailUID;
    protected bool IsTutorialReward;

    protected UIComponent_StarCard_L StarCard;

    public void Awake()
    {
        AttachComponent();
    }

    public void SetBlackCard(int starcardID, bool isTutorialReward, long mailUID)
    {
        MailUID = mailUID;
        IsTutorialReward = isTutorialReward;

        // The card is shown as not owned at grade C whatever the player holds, and its ID is later
        // read back from StarCard for the request.
        StarCard.SetNotOwnedStarCard(starcardID, GDE_StarCardGrade.GDE_SCG_C);
        Helper_UI.SetActive(StarCard, true);
    }

    public void OnBtnClick_Cancel()
    {
        CloseSubWindow();
    }

    public void OnBtnClick_Confirm()
    {
        if (IsTutorialReward == true)
        {
            OnRequest_TutorialReward();
        }
        else
        {
            OnRequest_RCardOption();
        }
    }

    private void OnRequest_TutorialReward()
    {
        var send_packet = new global::common.net.msg.web.request.tutorial_reward();

        if (null != send_packet)
        {
            // The confirm button stays disabled while the tutorial request is pending and is
            // re-enabled in the success callback, so it cannot send the request twice.
            ConfirmButton.enabled = false;

            send_packet.chapter_id = 3;
            send_packet.starcard_id = StarCard.GetStarCardID();

            global::Network.Web.Client.HttpProtocolManager.GetInstance().Request(send_packet, OnSuccess_TutorialReward);
        }
    }

    void OnSuccess_TutorialReward(global::common.net.msg.web.response.header response)
    {
        var receive = response as common.net.msg.web.response.tutorial_reward;

        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.AddStarCard(receive.starcard_info);
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetData_TutorialComplete(receive.tutorial_chapter_list);
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetData_TutorialReward(receive.tutorial_chapter_rewarded_list);

        ConfirmButton.enabled = true;

        AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(global::RenneRa.Window.WindowID.SWIPE_WINDOW_CARDDECK);
        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_HideRCardOption();
    }

    private void OnRequest_RCardOption()
    {
        //여러번 보내지 못하게 처리
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
            return;

        var send_packet = new global::common.net.msg.web.request.mail_receive();

        if (null != send_packet)
        {
            send_packet.mail_uid = MailUID;
            // The displayed star card ID is sent as the mail request's optional value, together
            // with the mail UID given to SetBlackCard.
            send_packet.optional = StarCard.GetStarCardID();

            global::Network.Web.Client.HttpProtocolManager.GetInstance().Request(send_packet, OnSuccess_RCardOption);
        }
    }

    private void OnSuccess_RCardOption(global::common.net.msg.web.response.header response)
    {
        // The lobby data and windows change only on a success result code.
        if (response.result_code == global::common.net.msg.web.result.success)
        {
            global::common.net.msg.web.response.mail_receive receive = response as global::common.net.msg.web.response.mail_receive;
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.DoMail_ReceiveReward(receive);

            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(global::RenneRa.Window.WindowID.SWIPE_WINDOW_CARDDECK);
            AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_HideRCardOption();
        }
    }

    private void AttachComponent()
    {
        StarCard = UIComponent_StarCard_L.CreateComponent(CardHolder);
        // The card is created inside CardHolder and enlarged to 1.3 times its scale.
        StarCard.transform.localScale = Vector3.one * 1.3f;
    }
}

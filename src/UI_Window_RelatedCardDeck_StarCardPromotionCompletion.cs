/*
 * Shows the result screen after a star card promotion succeeds. SetWindowData stores the owned
 * card's UID and the target card ID, then switches the flow controller to PROMOTION, which plays a
 * one-shot promotion clip and a sound. It then sends a chat notice about the new card and fills in
 * the card view, name, grade and five option slots. Update ticks the flow controller every frame.
 * When the one-shot clip ends, PROMOTION starts a looping clip, shows the close panel and moves to
 * LOOP. The card and option components are created by Initialize_AfterAwake or its async form, and
 * setup skips any that are still null.
 */
using Data;
using common.net.msg.web.request;
using Network.Web.Client;
using RenneRa;
using RenneRa.Window;
using System.Collections;
using UnityEngine;

public class UI_Window_RelatedCardDeck_StarCardPromotionCompletion : UI_Window_RelatedCardDeck
{
    /// <summary>
    /// Only PROMOTION has callbacks; NONE and LOOP are registered with none, so they are idle
    /// states.
    /// </summary>
    private enum StateID
    {
        NONE,
        LOOP,
        PROMOTION,
    }

    [SerializeField]
    private Transform                                                                           StarCardHolder;

    [SerializeField]
    private Transform                                                                           OptionContainer;

    protected UILinker                                                                          Linker;

    protected Animation                                                                         PromotionAnim;

    protected UIComponent_StarCard_L                                                            StarCard;

    /// <summary>
    /// Five fixed slots; the slot at index i shows option i+1, for example index 0 shows option 1
    /// and index 4 shows option 5.
    /// </summary>
    protected UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot[]        StarCardOptionList = new UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot[5];

    protected long                                                                              StarCardUID;

    protected int                                                                               BlackCardID;

    /// <summary>
    /// States are registered in InitWindow through MakeFlowControl and ticked from Update.
    /// </summary>
    private FlowController_State< StateID>                                                      FlowControl = new FlowController_State< StateID>();

    public UI_Window_RelatedCardDeck_StarCardPromotionCompletion()
        : base(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_COMPLETION, true)
    {
    }

    /// <summary>
    /// Runs the current state's update; only PROMOTION has one, so frames in NONE or LOOP do
    /// nothing.
    /// </summary>
    void Update()
    {
        FlowControl.UpdateState();
    }

    protected override void InitWindow()
    {
        // The states are registered here, before any SetWindowData call asks the controller to
        // change to PROMOTION.
        MakeFlowControl();
        base.InitWindow();
    }

    public override void Initialize_AfterAwake()
    {
        // The Animation may be absent; StatePromotion_OnEnter checks for null before playing.
        PromotionAnim = transform.GetComponent<Animation>();

        Linker = GetComponent<UILinker>();

        // Named lookups such as "Name_Text" and "CloseTouchPanel" go through the Linker, so it is
        // linked before any of them run.
        Linker.LinkAllComponent();

        AttachComponent();          // UIComponents;
    }

    public override IEnumerator Initialize_AfterAwake_Async()
    {
        PromotionAnim = transform.GetComponent<Animation>();
        // Each step yields one frame so the setup work is spread over several frames.
        yield return null;

        Linker = GetComponent<UILinker>();
        yield return null;

        Linker.LinkAllComponent();
        yield return null;

        yield return AttachComponentAsync();          // UIComponents
    }

    public void SetWindowData(long starCardUID, int blackCardID)
    {
        StarCardUID = starCardUID;
        BlackCardID = blackCardID;
        // Entering PROMOTION starts the clip at once; the texts below are filled in during the
        // same call.
        FlowControl.ChangeState(StateID.PROMOTION);

        ChatSendMessage();

        SetupComponent();
    }

    private void SetupComponent()
    {
        // Setting the star card;
        if ( null != StarCard )
        {
            // The owned card is shown first; OnAnimEvent_ChangeStarCard later replaces it with the
            // target card.
            StarCard.SetOwnedStarCard(StarCardUID, GDE_StarCardGrade.GDE_SCG_C);
            Helper_UI.SetActive(StarCard, true);
        }

        ClientLobbyStatus              lobbyStatus = LobbyManager.Get().LobbyStatus;

        if ( null != lobbyStatus )
        {
            // The lookup passes a zero UID together with BlackCardID.
            GDS_ClientDefine.GDS_StarCard      cardScript = lobbyStatus.GetDBStarCard(0L, BlackCardID);

            if ( null != cardScript )
            {
                string               name = UIUtility.GetStarCard_Name_LK(cardScript.Name);
                string              title = UIUtility.GetStarCard_Title_LK(cardScript.Title);
                // The grade text comes from a fixed key and does not depend on the card data.
                string            gradeStr = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("GDE_SCG_R");      // General card;

                // The close panel stays hidden until StatePromotion_OnUpdate sees the one-shot
                // clip finish and shows it.
                Helper_Linker.SetActiveLinkedGO(Linker, "CloseTouchPanel", false);
                Helper_Linker.SetText(Linker, "Name_Text", title + " " + name);
                Helper_Linker.SetText(Linker, "Grade_Text", gradeStr);
            }

            // Runs whenever lobby status exists, even if no card data was found.
            SetOptionList();
        }
    }

    private void SetOptionList()
    {
        int             length = StarCardOptionList.Length;

        for ( int i = 0; i < length; ++i )
        {
            if ( null != StarCardOptionList[i] )
            {
                StarCardOptionList[i].SetOptionData((GDE_StarCardOption)(i+1), BlackCardID);
            }
        }
    }

    private void ChatSendMessage()
    {
        // The chat notice is sent only when GameDB has the card, and it uses that card's ID.
        GDS_ClientDefine.GDS_StarCard      w_card = common.util.singleton<common.GameDB>.instance.FindStarCard(BlackCardID);

        if ( null != w_card )
        {
            Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.Send_MakeBlackCard(w_card.ID);
        }
    }

    private void OnAnimEvent_ChangeStarCard()
    {
        if ( null != StarCard )
        {
            // Replaces the owned card view with the not-owned view of BlackCardID at the same
            // grade.
            StarCard.SetNotOwnedStarCard(BlackCardID, GDE_StarCardGrade.GDE_SCG_C);
            Helper_UI.SetActive(StarCard, true);
        }
    }

    private void AttachComponent()
    {
        StarCard = UIComponent_StarCard_L.CreateComponent(StarCardHolder);

        int         length = StarCardOptionList.Length;

        for ( int i = 0; i < length; ++i )
        {
            // All five slots go into OptionContainer in index order, so their order matches the
            // option numbering used by SetOptionList.
            StarCardOptionList[i] = UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot.CreateComponent(OptionContainer);
        }
    }

    private IEnumerator AttachComponentAsync()
    {
        yield return UIComponent_StarCard_L.CreateComponent_Async(StarCardHolder, (UIComponent_StarCard_L c) => { StarCard = c; });

        int         length = StarCardOptionList.Length;

        for ( int i = 0; i < length; ++i )
        {
            // Each slot is created in turn, and the next one waits for the previous creation to
            // finish.
            yield return UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot.CreateComponent_Aysnc(OptionContainer, (UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot c) => { StarCardOptionList[i] = c; });
        }
    }

    private void MakeFlowControl()
    {
        FlowControl.AddState(StateID.NONE, null, null, null);
        FlowControl.AddState(StateID.LOOP, null, null, null);

        // No state has an exit callback.
        FlowControl.AddState(StateID.PROMOTION, StatePromotion_OnEnter, StatePromotion_OnUpdate, null);
    }

    private void StateClosed_OnEnter()
    {

    }

    private void StatePromotion_OnEnter()
    {
        if ( null != PromotionAnim )
        {
            // The sound plays only when the Animation exists, together with the clip.
            AnimationUtil.PlayAnimation(PromotionAnim, "StarCard_Promotion", WrapMode.Once, 1.0f);
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_CARD_PROMOTION, false);
        }
    }

    private void StatePromotion_OnUpdate()
    {
        // Polled every frame; once the one-shot clip is no longer playing, the window switches to
        // the looping clip.
        if ( false == AnimationUtil.IsPlayingAnimation(PromotionAnim, "StarCard_Promotion") )
        {
            AnimationUtil.PlayAnimation(PromotionAnim, "StarCard_Promotion_Loop", WrapMode.Loop, 1.0f);
            Helper_Linker.SetActiveLinkedGO(Linker, "CloseTouchPanel", true);
            // Leaving PROMOTION stops this polling, so the loop clip and the panel are set only
            // once.
            FlowControl.ChangeState(StateID.LOOP);
        }
    }
}

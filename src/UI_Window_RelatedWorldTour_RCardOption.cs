/*
 * Lets the player choose one black card as a reward, either as a tutorial reward or from a mail
 * item. InitWindow groups every black card id from GameDB by star group and makes one toggle
 * button for each group that has cards. SetWindowData sets the title and close button for the
 * source and selects GDE_SG_TVXQ. Choosing a group rebuilds the cards in CardContainer from that
 * group's ids that pass the source's filter. The paging scroll view's current page indexes that
 * list, so Select opens the confirm subwindow with the visible card.
 */
using System.Collections.Generic;
using UnityEngine;
using common;
using common.util;
using common.net.msg.web.request;
using common.net.msg.web.response;
using GDS_ClientDefine;
using Network.Web;
using Singleton.Data;
using Singleton.Component;

/// <summary>
/// 랜덤카드 선택 창
/// </summary>
public class UI_Window_RelatedWorldTour_RCardOption : UI_AutoPopupWindow_Base
{
    /// <summary>
    /// Shown or hidden every frame by UpdatePageButtonState.
    /// </summary>
    [SerializeField]
    private UIButton NextButton;
    [SerializeField]
    private UIButton PreButton;
    [SerializeField]
    protected Transform CardContainer;

    protected UILinker Linker;
    protected UIPagingScrollView ScrollView;
    protected UIComponent_StarGroupButton_Group GroupToggle;
    protected UI_SubWindow_SelectBlackCard SubWindow_SelectBlackCard;
    /// <summary>
    /// Passed unchanged to the confirm subwindow along with the chosen card.
    /// </summary>
    protected long MailUID;

    /// <summary>
    /// Built once in InitWindow from all black card ids, before the tutorial filter is applied.
    /// </summary>
    protected Dictionary<GDE_StarGroup ,List<int>> AllRewardCardsByGroup = new Dictionary<GDE_StarGroup ,List<int>>();
    protected bool IsTutorialReward = false;

    /// <summary>
    /// Ids are kept in the same order as the card components were created, so page n maps to entry
    /// n.
    /// </summary>
    private List<int> SelectedGroupStarcardIDs = new List<int> ();
    private GDE_StarGroup CurrentGroup;

    public UI_Window_RelatedWorldTour_RCardOption() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_R_CARD_OPTION){}
    
    #region Update Info
    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        SubWindow_SelectBlackCard = transform.FindChild("SubWindow_SelectBlackCard").GetComponent<UI_SubWindow_SelectBlackCard>();
        SubWindow_SelectBlackCard.CloseSubWindow();

        GroupToggle = transform.FindChild("GroupButtons").GetComponent<UIComponent_StarGroupButton_Group>();
        // OnEventSelectGroup runs whenever a group is picked in GroupToggle.
        GroupToggle.AddListener(OnEventSelectGroup);

        ScrollView = transform.FindChild("StarCardSelector").GetComponent<UIPagingScrollView>();
        MakeAllRewardCardByGroup();

        base.InitWindow();
    }
    #endregion

    #region Window
    public override void HideWindow(bool isAnimation)
    {
        if(IsTutorialReward)
        {
            // For a tutorial reward, closing goes on to nickname creation when none exists;
            // otherwise it runs a session check and requests the shop product list.
            // base.HideWindow runs in both cases.
            var nickname = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountNickName();

            if (nickname == null)
            {
                AbstractGlobalInstance<LobbyUI>.Get().MainUI_ShowCreateNickName();
            }
            else
            {
                // 세션이 끊어졌는지 확인
                SingletonComponent<WebHandler>.Instance.IsAliveSession();

                // 캐쉬 구매 상품 , 월정액 상품
                AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnRequest_ShopProductList(true);
            }
        }

        base.HideWindow(isAnimation);
    }
    #endregion

    #region SetData
    // isTutorialReward = true  튜토리얼보상(캐릭터 함께보기), false 우편함(선물하기 - 보상)
    public void SetWindowData(bool isTutorialReward, long mailUID)
    {
        SubWindow_SelectBlackCard.CloseSubWindow();

        if (isTutorialReward)
        {
            var title = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_TUTORIAL_REWARD_BLACKCARDCHOICE_TEMP");

            Helper_Linker.SetActiveLinkedGO(Linker, "Btn_Close", false);
            Helper_Linker.SetText(Linker, "Title_Text", title);
        }
        else
        {
            string title = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_RCARDPACK_SELECTCARD");
            
            Helper_Linker.SetActiveLinkedGO(Linker, "Btn_Close", true);
            Helper_Linker.SetText(Linker, "Title_Text", title);
        }

        MailUID = mailUID;
        // IsValidCardReward reads IsTutorialReward while the card list is built, so it is stored
        // before the group is selected.
        IsTutorialReward = isTutorialReward;

        GroupToggle.SelectGroup(GDE_StarGroup.GDE_SG_TVXQ);
    }

    public void Update()
    {
        UpdatePageButtonState();
    }

    private void OnEventSelectGroup(GDE_StarGroup g)
    {
        SelectedGroupStarcardIDs.Clear();

        // Children are destroyed back to front and immediately, so only the new cards are under
        // the container when the scroll view resets.
        for (int i = CardContainer.childCount - 1 ; i >= 0 ; i --)
        {
            GameObject.DestroyImmediate(CardContainer.GetChild(i).gameObject);
        }

        // Only groups with an entry received a button in MakeAllRewardCardByGroup; a group without
        // an entry would throw KeyNotFoundException here.
        List<int> starIDs = AllRewardCardsByGroup[g];
        for (int i = 0 ; i < starIDs.Count ; i ++)
        {
            if (IsValidCardReward(starIDs[i]) == true)
            {
				UIComponent_StarCard_L s = UIComponent_StarCard_L.CreateComponent(CardContainer);
				s.SetNotOwnedStarCard(starIDs[i], GDE_StarCardGrade.GDE_SCG_C);
                s.gameObject.SetActive(true);
                // Cards are enlarged to 1.3 times their size in this window.
                s.gameObject.transform.localScale = Vector3.one * 1.3f;
                SelectedGroupStarcardIDs.Add(starIDs[i]);
            }
        }
        // Reset after the rebuild so the page count reflects the new cards.
        ScrollView.ResetContents();

        CurrentGroup = g;
    }

    private bool IsValidCardReward(int starcardID)
    {
        // The list is fetched again on every call: the tutorial black card ids for a tutorial
        // reward, all black card ids otherwise.
        List<int> blackcardIDs = new List<int>();

        if (IsTutorialReward)
        {
            singleton<GameDB>.instance.GetAllTutorialBlackCardIDs(ref blackcardIDs);
        }
        else
        {
            singleton<GameDB>.instance.GetAllBlackCardIDs(ref blackcardIDs);
        }

        int count = blackcardIDs.Count;
        for (int i = 0 ; i < count ; i ++)
        {
            if (blackcardIDs[i] == starcardID)
            {
                return true;
            }
        }

        return false;
    }
    
    private void MakeAllRewardCardByGroup()
    {
        List<int> reward_star = new List<int>();
        singleton<GameDB>.instance.GetAllBlackCardIDs(ref reward_star);
        for (int i = 0 ; i < reward_star.Count ; i ++)
        {
			GDS_StarCard starCard = singleton<GameDB>.instance.FindStarCard(reward_star[i]);
			if (starCard != null)
			{
	            if (AllRewardCardsByGroup.ContainsKey(starCard.Group) == false)
	            {
	                AllRewardCardsByGroup.Add(starCard.Group, new List<int>());
	            }
	            AllRewardCardsByGroup[starCard.Group].Add(starCard.ID);
			}
        }

        // Buttons are created in enum order, and only for groups that have at least one card.
        for (GDE_StarGroup index = GDE_StarGroup.GDE_SG_TVXQ ; index < GDE_StarGroup.GDE_SG_END ; index ++)
        {
            if (AllRewardCardsByGroup.ContainsKey(index) == true)
            {
                GroupToggle.MakeAllStarGroupButton(index);
            }
        }

    }
    #endregion

    /// <summary>
    /// 페이지 버튼 처리
    /// </summary>
    private void UpdatePageButtonState()
    {
        // With a single page, CurrentPage 0 equals PageCount - 1, so Next and Pre are both hidden.
        if ((ScrollView.CurrentPage == ScrollView.PageCount - 1))
        {
            if (NextButton.gameObject.activeInHierarchy == true)
            {
                NextButton.gameObject.SetActive(false);
            }
        }
        else
        {
            if (NextButton.gameObject.activeInHierarchy == false)
            {
                NextButton.gameObject.SetActive(true);
            }
        }

        if (ScrollView.CurrentPage == 0)
        {
            if (PreButton.gameObject.activeInHierarchy == true)
            {
                PreButton.gameObject.SetActive(false);
            }
        }
        else
        {
            if (PreButton.gameObject.activeInHierarchy == false)
            {
                PreButton.gameObject.SetActive(true);
            }
        }
    }

    #region ButtonCallback
    public void OnBtnClick_Select()
    {
        SubWindow_SelectBlackCard.OpenSubWindow();
        SubWindow_SelectBlackCard.SetBlackCard(GetCurrentSelectedBlackCardCardID(), IsTutorialReward, MailUID);
    }
    #endregion

    private int GetCurrentSelectedBlackCardCardID()
    {
        // For example, page 2 returns the third card that passed IsValidCardReward for the current
        // group.
        return SelectedGroupStarcardIDs[ScrollView.CurrentPage];
    }
}

using UnityEngine;
using UnityEngine.UI;

using System;

using Singleton.Data;
using RenneRa.Window;

using common.dto.game;
using common.logic.game;
using common.GameDBExt;

/// <summary>
/// Windows CharacterInformation window class
/// [ InGame에서 CharacterInformation window용 스크립트 ]
/// </summary>
public class UI_Window_Information_CharacterInformation : WindowInGame
{
    #region Custom || Editor
    [SerializeField] private RawImage CharacterImage = null;
    [SerializeField] private RectTransform WindowFrame = null;
    [SerializeField] private RectTransform ItemContainer = null;
    [SerializeField] private RectTransform OptionContainer = null;
    #endregion

    #region Member
    /// <summary>
    /// 표시할 유저 ID
    /// </summary>
    protected Int64 UserID;

    /// <summary>
    /// Linker
    /// </summary>
    protected UILinker Linker;

    private Single WindowFrameHeight;
    private Single ItemSlotHeight;
    #endregion

    #region Members
    /// <summary>
    /// 아이템 슬롯 목록
    /// </summary>
    protected UIComponent_Information_CharacterInformationWindow_ItemSlot[] EquipItemSlotList = new UIComponent_Information_CharacterInformationWindow_ItemSlot[4];

    /// <summary>
    /// 옵션 보너스 목록
    /// </summary>
    protected UIComponent_Information_CharacterInformationWindow_OptionSlot[] CharacterOptionList = new UIComponent_Information_CharacterInformationWindow_OptionSlot[8];
    #endregion

    /// <summary>
    /// Constructor
    /// </summary>
    public UI_Window_Information_CharacterInformation()
        : base(RenneRa.Window.WindowID.INFORMATION_CHARACTER_INFORMATION, true)
    {
    }

    /// <summary>
    /// Initialize this window
    /// </summary>
    protected override void InitWindow()
    {
        //UI Linker component 얻기
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        AttachComponent();
        // This must run after AttachComponent, since it reads the height from the first item slot
        // created there.
        SetDefualtSize();

        // Linking and slot creation come first, so the base initialisation can rely on them.
        base.InitWindow();
    }

    /// <summary>
    /// ShowWindow callback
    /// </summary>
    /// <param name="isAnimation">animation flag</param>
    public override void ShowWindow(bool isAnimation)
    {
        //상단/좌단 메세지 숨기기
        GameUI gameUI = AbstractGlobalInstance<GameUI>.Get();
        gameUI.InformationUI_ShowWindow();

        base.ShowWindow(isAnimation);
    }

    /// <summary>
    /// HideWindow callback
    /// </summary>
    /// <param name="isAnimation">animation flag</param>
    public override void HideWindow(bool isAnimation)
    {
        GameRTMgr gameRTMgr = AbstractGlobalInstance<GameRTMgr>.Get();
        // The character render opened in SetCharacter is released on every hide, not only through
        // the close button.
        gameRTMgr.CloseCharacterInformationWindow();

        //상단/좌단 메세지 다시 보여주기
        GameUI gameUI = AbstractGlobalInstance<GameUI>.Get();
        gameUI.InformationUI_HideWindow();

        base.HideWindow(isAnimation);
    }

    #region Custom
    /// <summary>
    /// 창의 기본 size 조정
    /// </summary>
    private void SetDefualtSize()
    {
        // The frame height as laid out in the editor is stored once as the base, so repeated
        // SetSize calls grow from it and do not add up.
        WindowFrameHeight = WindowFrame.rect.height;
        ItemSlotHeight = EquipItemSlotList[0].SlotHeight;
    }

    /// <summary>
    /// 창의 size 조정
    /// </summary>
    private void SetSize()
    {
        user_info userInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID);

        if (userInfo != null)
        {
            GDS_ClientDefine.GDS_Character gdsCharacter = common.util.singleton<common.GameDB>.instance.FindCharacter(userInfo.character_id);

            if (gdsCharacter != null)
            {
                // The frame grows by one slot height per item slot of the character, e.g. 2 slots
                // of 50 add 100.
                float width = ItemSlotHeight * gdsCharacter.ItemSlot;

                WindowFrame.sizeDelta = new Vector2(WindowFrame.sizeDelta.x, WindowFrameHeight + width);
            }
        }
    }

    /// <summary>
    /// UI 세팅
    /// </summary>
    /// <param name="UserID">정보 보여줄 유저 ID</param>
    public void SetWindowData(Int64 UserID)
    {
        this.UserID = UserID;

        // Texts are filled before the frame is resized; both read the same user info again.
        SetupComponent();
        SetSize();
    }

    /// <summary>
    /// 정보 세팅
    /// </summary>
    private void SetupComponent()
    {
        user_info userInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID);
        if (null == userInfo)
        {
            // An unknown user or character leaves the window showing the previous user's data.
            return;
        }

        GDS_ClientDefine.GDS_Character gdsCharacter = common.util.singleton<common.GameDB>.instance.FindCharacter(userInfo.character_id);
        if (null == gdsCharacter)
        {
            return;
        }

        //랭킹
        int ranking = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID).curr_rank;
        string strRanking = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_RANKING_NORECORD");

        // A rank of 0 or less is shown as no record.
        if (ranking > 0)
        {
            strRanking = SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_CHARINFO_WORLDRANKING_RANK", ranking.ToString());
        }

        //캐릭터 이름
        string strCharName = UIUtility.GetCharacter_Name_LK(gdsCharacter.Name);

        //캐릭터 레벨
        string strCharLevel = UIUtility.GetCharacter_Level_LK((byte)common.util.singleton<common.GameDB>.instance.CalculateAccountLv(userInfo.account_exp));

        //캐릭터 일러스트 이미지
        string strFullBodyImage = gdsCharacter.FullbodyImgName + GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex(
            (Int32)userInfo.team_color - 1);

        //타이틀 유저 이름
        Helper_Linker.SetText(Linker, "TitleNickName_Text", userInfo.name);

        //유저 닉네임
        Helper_Linker.SetText(Linker, "NickName_Text", userInfo.name);

        //유저 랭킹
        Helper_Linker.SetText(Linker, "Ranking_Text", strRanking);

        //캐릭터 이름
        Helper_Linker.SetText(Linker, "CharName_Text", strCharName);

        //캐릭터 레벨
        Helper_Linker.SetText(Linker, "CharLevel_Text", strCharLevel);

        //캐릭터 일러스트 이미지
        SetCharacter();

        //캐릭터, 주사위 보너스 능력치
        SetBonusAbility();

        //장착 아이템 목록
        SetEquipItemList();

        //캐릭터 스탯 정보 목록
        SetStatusOptionList();
    }

    /// <summary>
    /// 캐릭터 세팅
    /// </summary>
    private void SetCharacter()
    {
        if (null != CharacterImage)
        {
            user_info userInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID);
            if (null != userInfo)
            {
                GameRTMgr gameRTMgr = AbstractGlobalInstance<GameRTMgr>.Get();
                gameRTMgr.OpenCharacterInformationWindow(CharacterImage, userInfo.character_id);
            }
        }
    }

    /// <summary>
    /// 캐릭터, 주사위 보너스 능력치 정보 세팅
    /// </summary>
    private void SetBonusAbility()
    {
        user_info userInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID);
        if (null != userInfo)
        {
            GDS_ClientDefine.GDS_Character gdsCharacter = common.util.singleton<common.GameDB>.instance.FindCharacter(userInfo.character_id);
            if (null == gdsCharacter)
            {
                return;
            }

            GDS_ClientDefine.GDS_Dice gdsDice = common.util.singleton<common.GameDB>.instance.FindDice(userInfo.dice_id);
            if (null == gdsDice)
            {
                return;
            }

            bool haveBonus = (gdsCharacter.BonusAbility != GDE_AbilityType.GDE_ABT_None || gdsDice.BonusAbility != GDE_AbilityType.GDE_ABT_None);
            // The whole bonus section switches between "All" and "None"; inside "All", each of the
            // two rows is shown only if that source has a bonus.
            if (haveBonus)
            {
                Helper_Linker.ToggleLinkedObject(Linker, "BonusAbility", "All");

                //캐릭터 보너스 능력치 정보
                if (gdsCharacter.BonusAbility != GDE_AbilityType.GDE_ABT_None)
                {
                    //캐릭터 보너스 능력치 종류
                    string strCharBonusName = UIUtility.GetCharacter_BonusAbilityName(gdsCharacter.BonusAbility);

                    //캐릭터 보너스 능력치 수치
                    string strCharBonusValue = SingletonData<Localization>.Instance.GetLocalizeStr
                        ("LOBBY_COMMON_BONUSABILITY_ADD", gdsCharacter.BonusAbilityVal.ToString());

                    //캐릭터 보너스 능력치 타입 표시
                    Helper_Linker.SetText(Linker, "CharBonusName_Txt", strCharBonusName);

                    //캐릭터 보너스 능력치 수치 표시
                    Helper_Linker.SetText(Linker, "CharBonusValue_Txt", strCharBonusValue);

                    //캐릭터 보너스 능력치
                    Helper_Linker.SetActiveLinkedGO(Linker, "CharBonusAbility", true);
                }
                else
                {
                    //캐릭터 보너스 능력치
                    Helper_Linker.SetActiveLinkedGO(Linker, "CharBonusAbility", false);
                }

                //주사위 보너스 능력치 정보
                if (gdsDice.BonusAbility != GDE_AbilityType.GDE_ABT_None)
                {
                    //주사위 보너스 능력치 종류
                    string strCharBonusName = UIUtility.GetDice_BonusAbilityName(gdsDice.BonusAbility);

                    //주사위 보너스 능력치 수치
                    string strCharBonusValue = SingletonData<Localization>.Instance.GetLocalizeStr
                        ("LOBBY_COMMON_BONUSABILITY_ADD", gdsDice.BonusAbilityVal.ToString());

                    //주사위 보너스 능력치 타입 표시
                    Helper_Linker.SetText(Linker, "DiceBonusName_Txt", strCharBonusName);

                    //주사위 보너스 능력치 수치 표시
                    Helper_Linker.SetText(Linker, "DiceBonusValue_Txt", strCharBonusValue);

                    //주사위 보너스 능력치
                    Helper_Linker.SetActiveLinkedGO(Linker, "DiceBonusAbility", true);
                }
                else
                {
                    //주사위 보너스 능력치
                    Helper_Linker.SetActiveLinkedGO(Linker, "DiceBonusAbility", false);
                }
            }
            else //보너스 능력치가 존재하지 않을 때 표시
            {
                Helper_Linker.ToggleLinkedObject(Linker, "BonusAbility", "None");
            }
        }
    }

    /// <summary>
    /// 착용한 아이템 정보 표시
    /// </summary>
    private void SetEquipItemList()
    {
        user_info userInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID);
        if (null == userInfo)
        {
            return;
        }

        GDS_ClientDefine.GDS_Character gdsCharacter = common.util.singleton<common.GameDB>.instance.FindCharacter(userInfo.character_id);
        if (null == gdsCharacter)
        {
            return;
        }

        Int32 count = EquipItemSlotList.Length;
        for (Int32 i = 0; i < count; ++i)
        {
            //아이템 슬롯 UI 표시
            if (gdsCharacter.ItemSlot > i)
            {
                EquipItemSlotList[i].gameObject.SetActive(true);
                // Equipped items are matched to slots by their order in the list; any item past
                // the slot count is not shown.
                if (userInfo.character_item.Count > i)
                {
                    //장착한 아이템 표시
                    EquipItemSlotList[i].SetOwnedItemSlot(userInfo.character_item[i]);
                }
                else //장착 아이템 없음
                {
                    //슬롯 오픈 레벨
                    int openLv = common.util.singleton<common.GameDB>.instance.FindConstance(
                        string.Format("ItemSlot_Open_Level_{0}", (i + 1)));

                    //현재 계정 레벨
                    Int32 curLv = common.util.singleton<common.GameDB>.instance.CalculateAccountLv(userInfo.account_exp);

                    //현재 레벨이 오픈 레벨보다 높을 때
                    if (curLv >= openLv)
                    {
                        EquipItemSlotList[i].SetEmptyItemSlot();
                    }
                    else
                    {
                        EquipItemSlotList[i].SetLockItemSlot(openLv);
                    }
                }
            }
            else //잠금 슬롯
            {
                EquipItemSlotList[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 캐릭터 스탯 정보 세팅
    /// </summary>
    private void SetStatusOptionList()
    {
        int count = CharacterOptionList.Length;
        for (int i = 0; i < count; ++i)
        {
            // The options are numbered from 1, so the 8 slots show option values 1 to 8 in order.
            CharacterOptionList[i].SetOptionData(UserID, (GDE_Option)(i + 1));
            CharacterOptionList[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 닫기 버튼 클릭 callback
    /// </summary>
    public void OnBtnClick_Close()
    {
        GameRTMgr gameRTMgr = AbstractGlobalInstance<GameRTMgr>.Get();
        // Closed here too, so a close that goes through HideWindow releases it a second time.
        gameRTMgr.CloseCharacterInformationWindow();

        HideWindow(true);
    }
    #endregion

    #region Member Method
    /// <summary>
    /// 내부 컴포넌트 붙이기
    /// </summary>
    private void AttachComponent()
    {
        //아이템 정보 슬롯 생성
        for (int i = 0; i < EquipItemSlotList.Length; ++i)
        {
            EquipItemSlotList[i] = UIComponent_Information_CharacterInformationWindow_ItemSlot.CreateComponent(ItemContainer);
        }

        //캐릭터 방문정보 슬롯 생성
        int count = CharacterOptionList.Length;
        for (int i = 0; i < count; ++i)
        {
            CharacterOptionList[i] = UIComponent_Information_CharacterInformationWindow_OptionSlot.CreateComponent(OptionContainer);
        }
    }
    #endregion
}

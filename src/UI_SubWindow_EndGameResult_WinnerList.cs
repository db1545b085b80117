/*
 * Shows the end-of-game ranking in up to four player slots. SetWindowData looks up each id in
 * winner_list through the GameManager status and fills a slot with that player's team color,
 * character, level, name, country flag, money and concert count; unused slots are hidden. A
 * separate setter then marks the leading slots as winners and the rest as losers, following team
 * or solo rules. Awake links and hides all slots up front, and OpenSubWindow plays the entry
 * animation and sound on the first open and registers Confirm for Escape.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using common.dto.game;
using Singleton.Data;
using common.def;

public class UI_SubWindow_EndGameResult_WinnerList : SubWindowBase
{
    protected class UIDataSetter_PlayerInfo : UIDataSetter
    {
        /// <summary>
        /// Sprites are loaded from ResourceMgr atlases by name, with the names taken from GameDB
        /// entries for the user's team_color, character_id and mcc_code.
        /// </summary>
        public void SetData(user_info userinfo, long TotalMoney, int ConcertCount)
        {
            // 팀 색상으로 만든 타원
            {
                Sprite _spr = SingletonData<ResourceMgr>.Instance.Load<Sprite>(
                            ResourceMgr.ResType.UI_ATLAS_INGAME
                            , GetTeamColorSpriteName(userinfo.team_color));
                Helper_Linker.SetSprite(CompLinker, "BG", _spr);
            }
            // 전신 캐릭터 토큰
            {
                GDS_ClientDefine.GDS_Character chr = common.util.singleton<common.GameDB>.instance.FindCharacter(
                    userinfo.character_id);
                Sprite _spr = SingletonData<ResourceMgr>.Instance.Load<Sprite>(
                    ResourceMgr.ResType.UI_ATLAS_CHARACTER
                    , chr.FullbodyImgName);
                Helper_Linker.SetSprite(CompLinker, "Token_Chr", _spr);
            }
            
            // Lv. 00
            {
                // GameDB derives the level from account_exp, and it is shown as, for example,
                // Lv.12; OnLevelChanged writes the same format.
                int Lv = common.util.singleton<common.GameDB>.instance.CalculateAccountLv(userinfo.account_exp);
                string strLv = string.Format("Lv.{0}", Lv);
                Helper_Linker.SetText(CompLinker, "Lv_Text", strLv);
            }

            // Name
            Helper_Linker.SetText(CompLinker, "Name_Text", userinfo.name);

            // Flag
            {
                GDS_ClientDefine.GDS_Country country = common.util.singleton<common.GameDB>.instance.FindCountry(
                    userinfo.mcc_code);
                Sprite _spr = SingletonData<ResourceMgr>.Instance.Load<Sprite>(
                    ResourceMgr.ResType.UI_ATLAS_FLAGS
                    , country.FlagImage);
                Helper_Linker.SetSprite(CompLinker, "Flag", _spr);
            }

            // Money
            Helper_Linker.SetMoney(CompLinker, "Money", TotalMoney);

            // Concert
            Helper_Linker.SetText(CompLinker, "ConcertCount", string.Format("{0}",ConcertCount));
        }

        /// <summary>
        /// The team color enum is cast to int and shifted down by one to index
        /// SPRITE_NAMES_TAG_TEAMCOLOR, so a value of 1 selects the first suffix appended to
        /// Ingame_Bg_PlayerList02.
        /// </summary>
        private string GetTeamColorSpriteName( GDE_TeamColor TC )
        {
            string postfix = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TC - 1);

            return "Ingame_Bg_PlayerList02" + postfix;
        }

        public void OnLevelChanged(int Lv)
        {
            Helper_Linker.SetText(CompLinker, "Lv_Text", string.Format("Lv.{0}", Lv));
        }
    }

    /// <summary>
    /// Holds four win and four lose icons. LinkToGameObject is overridden to find Win_Icon_Slot01
    /// to 04 and Lose_Icon_Slot01 to 04 by name and hide them all, setting goTarget itself rather
    /// than calling the base.
    /// </summary>
    protected class UIDataSetter_WinLoseMark : UIDataSetter
    {
        GameObject[] WinMarks = new GameObject[4];
        GameObject[] LoseMarks = new GameObject[4];
        public override void LinkToGameObject( GameObject goTarget )
        {
            this.goTarget = goTarget;
            for (int i = 0; i < 4; ++i)
            {
                GameObject goItem = goTarget.transform.Find(string.Format("Win_Icon_Slot0{0}", i + 1)).gameObject;
                WinMarks[i] = goItem;
                goItem.SetActive(false);
                GameObject loseItem = goTarget.transform.Find(string.Format("Lose_Icon_Slot0{0}", i + 1)).gameObject;
                LoseMarks[i] = loseItem;
                loseItem.SetActive(false);
            }
        }

        /// <summary>
        /// Slots are ranked by position: in a team game the first two win, otherwise only the first
        /// does. For example, 4 users in a team game gives win, win, lose, lose, while 3 users solo
        /// gives win, lose, lose and a blank fourth slot.
        /// </summary>
        public void SetData( int UserCount, bool IsTeamGame)
        {
            for (int i = 0; i < 4; ++i)
            {
                if (i < UserCount)
                {
                    bool _isWin = IsTeamGame ? i < 2 : i == 0;
                    WinMarks[i].SetActive(_isWin);
                    LoseMarks[i].SetActive(!_isWin);
                    
                }
                else
                {
                    WinMarks[i].SetActive(false);
                    LoseMarks[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Four slots, fixed by the prefab; winner_list entries past the fourth get no slot.
    /// </summary>
    private UIDataSetter_PlayerInfo[] setter_playerinfos = new UIDataSetter_PlayerInfo[4];
    private UIDataSetter_WinLoseMark setter_winlosemark = new UIDataSetter_WinLoseMark();

    protected CallbackEmpty OnClickHandler_Confirm;
    
    // 등장 애니메이션
    private Animation _Anim;
    private bool IsFirstOpen = true;

    void Awake()
    {
        for (int i = 0; i < 4; ++i)
        {
            // Each slot is linked by its PlayerList_Slot0N name and stays hidden until
            // SetWindowData fills it.
            setter_playerinfos[i] = new UIDataSetter_PlayerInfo();
            // Awake 타임에 처리해주는 것이 애니메이션과 동기화하는데 가장 용이.
            Transform _ui_trans = transform.FindChild(string.Format("PlayerList_Slot0{0}", i + 1));
            setter_playerinfos[i].LinkToGameObject(_ui_trans.gameObject);
            setter_playerinfos[i].goTarget.SetActive(false);
        }
        setter_winlosemark.LinkToGameObject(transform.FindChild("Result_Icon").gameObject);
        _Anim = GetComponent<Animation>();
    }

    /**
     * UI데이터 설정 메소드: SetWindowData
     * UI링커에 은닉되어 있는 오브젝트의 데이터는 변경하지 않도록 합니다.
     */
    public void SetWindowData(List<System.Int64> winner_list, common.protocol.g2c.ntf_game_reward reward)
    {
        for (int i = 0; i < 4; ++i)
        {
            // winner_list order is the ranking. MoneyList and ConcertList are read at the same
            // index, so they must line up with winner_list and hold at least as many entries as
            // are shown.
            if (i < winner_list.Count)
            {
                user_info user = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(winner_list[i]);
                long gold = reward.MoneyList[i];
                int concert = reward.ConcertList[i];
                setter_playerinfos[i].SetData(user, gold, concert);
                setter_playerinfos[i].goTarget.SetActive(true);
            }
            else
            {
                setter_playerinfos[i].goTarget.SetActive(false);
            }
        }
        // The full winner count is passed, and the mark setter's loop ignores anything beyond
        // four.
        setter_winlosemark.SetData(winner_list.Count, AbstractGlobalInstance<GameManager>.Get().GameStatus.IsTeamGame);
    }

    /**
     *  처음 Open될때 애니메이션 재생
     */
    public override void OpenSubWindow()
    {
        base.OpenSubWindow();
        // The animation and sound play only the first time, while the Escape registration below
        // runs on every open.
        if (IsFirstOpen == true)
        {
            AnimationUtil.PlayAnimation(_Anim, "Result_ListInfo_", WrapMode.Once, 1f );
            PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_GAME_RESULT_WINLIST);
            IsFirstOpen = false;
        }

        // Escape calls OnClick_Confirm, so it shares the button's one-shot rule.
        AddEscapeWindow(OnClick_Confirm);
    }

    /**
     * UI 버튼 이벤트 핸들러를 설정하는 메소드: SetWindowButtonHandler
     */
    public void SetWindowButtonHandler(CallbackEmpty OnClick_Confirm_Handler )
    {
        OnClickHandler_Confirm = OnClick_Confirm_Handler;
    }
    
    /**
     * 실제 UI Window상에 코딩 된 버튼이 이벤트를 받아 처리하는 메소드
     */
    public void OnClick_Confirm()
    {
        // The handler is cleared after it runs, so Confirm by button or Escape fires it once per
        // SetWindowButtonHandler call.
        if ( OnClickHandler_Confirm != null )
        {
            OnClickHandler_Confirm();
            OnClickHandler_Confirm = null;
        }
    }
    
    /**
     * 초기 서브윈도우 생성을 위한 SubWindow 생성 메소드
     * UI_Window단에서는 시스템에 의해 해당 메소드가 호출 되는 일은 없습니다. 자동으로 Destroy됩니다.
     */
    public static UI_SubWindow_EndGameResult_WinnerList CreateSubWindow(Transform parent)
    {
        GameObject source = UIUtility.CreateWindow_Ingame("UISubWindow_EndGameResult_WinnerList");
        GameObject instance = Instantiate(source);
        
        // 프리팹으로 생성된 서브윈도우를 얻어옵니다.
        UI_SubWindow_EndGameResult_WinnerList subWindow = instance.GetComponent<UI_SubWindow_EndGameResult_WinnerList>();
        
        // 인스턴스의 스케일, POSITION설정, 부모윈도우에 링크를 시킨다.
        instance.transform.localScale = source.transform.localScale;
        instance.transform.localPosition = Vector3.zero;
        instance.transform.SetParent(parent, false);
        instance.SetActive(true);
        
        return subWindow;
    }

}

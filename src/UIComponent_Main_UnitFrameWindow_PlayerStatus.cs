/*
 * Drives one player's unit frame during a match: name, face, flag, current and total money, rank,
 * buffs, turn alarm, bankruptcy, emoticons, item skill activation and action timer. Awake links
 * the children, finds the holder transforms, creates a sub-component in each holder and works out
 * two positions for the buff holder. Initalize binds the frame to a user, fills the starting
 * values, and registers the money callback, coin and picture positions and a turn listener with
 * the game objects. Every frame, Update compares the game status with the cached _Show values so
 * the UI is only touched on change, and it checks for bankruptcy.
 */
using UnityEngine;
using common.dto.game;
using Singleton.Data;
using GDS_ClientDefine;
using common.logic.game;
using common;
using common.util;

public class UIComponent_Main_UnitFrameWindow_PlayerStatus : UILinker
{
    // Initalized Value
    protected long UserID;
    /// <summary>
    /// Passed to every created sub-component, and it decides which way the buff holder shifts;
    /// Awake reads it, so it must be set on the object beforehand.
    /// </summary>
    public GameDefine.BoardPosition BoardPos;

    // Reference Component
    protected Transform Holder_Bankruptcy;
    protected Transform Holder_ChangeMoney;
    protected Transform Holder_TurnAlram;
    protected Transform Holder_PlayerBuff;
    protected Transform Holder_Emoticon;
    public Animation Anim_MoneyCoin;
    public Animation Anim_TotalMoneyVault;

    protected RectTransform RT_Holder_PlayerBuff = null;
    public GameObject[] CoinArrows;
    public GameObject[] VaultArrows;

    public Transform CoinIcon;
    public Transform PictureIcon;

    // Palyer Buff
    private const float CountingDuration = 0.75f;
    protected UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerBuff PlayerBuffArea;
    /// <summary>
    /// Starts at -1 so the first real buff id always counts as a change.
    /// </summary>
    protected int StatusBuffID = -1;

    // Caching
    protected long _ShowMoney = 0;
    protected long _ShowTotalMoney = 0;
    /// <summary>
    /// Starts at -1 so the first rank check always updates the ranking display.
    /// </summary>
    protected int _ShowRank = -1;
    protected bool _ShowBankuptcy = false;

    // Component
    protected UIComponent_Main_UnitFrameWindow_PlayerStatus_Bankruptcy Comp_Bankrupty;
    protected UIComponent_Main_UnitFrameWindow_PlayerStatus_TurnAlram Comp_TurnAlram;
    protected UIComponent_Main_UnitFrameWindow_PlayerStatus_ChangeMoney Comp_ChangeMoney;
    protected UIComponent_Main_UnitFrameWindow_PlayerStatus_Emoticon Comp_Emoticon;
    protected UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerPassiveBuff_Manager PlayerPassiveBuffMgr;
    protected UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerActionTimer ActionTimer;

    /// <summary>
    /// Two precomputed buff holder positions; each frame one of them is chosen by whether any
    /// passive buff is shown.
    /// </summary>
    protected Vector3 PlayerBuffHolderPos_IfPassiveBuffExist;
    protected Vector3 PlayerBuffHolderPos_OrginPos;
    protected UIComponent_Main_UnitFrameWindow_PlayerStatus_ItemSkillActivation ItemSkillActivation;

    public Color IncNumColor = Color.yellow;
    public Color DecNumColor = Color.blue;

    protected Vector3 InitPosition = Vector3.zero;

    void Awake()
    {
        LinkAllComponent();

        ToggleLinkedObject("Button","ON");
        
        Holder_TurnAlram = this.transform.FindChild("Holder_TurnAlram");
        Holder_ChangeMoney = transform.FindChild("HolderList/Holder_ChangeMoney");
        Holder_Bankruptcy = transform.FindChild("HolderList/Holder_Bankruptcy");
        Holder_PlayerBuff = transform.FindChild("HolderList/Holder_PlayerBuff");
        Holder_Emoticon = transform.FindChild("HolderList/Holder_Emoticon");
        PlayerPassiveBuffMgr = transform.FindChild("HolderList/Holder_PlayerBuff_Passive").GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerPassiveBuff_Manager>();

        AttachCompo_TurnAlram();
        AttachComponent_ChangeMoney();
        AttachComponent_Bankruptcy();
        AttachComponent_PlayreBuff();
        AttachComponent_ItemSkillActivation();
        AttachComponent_Emoticon();

        // The action timer lives on the image linked as "Guage".
        ActionTimer = Helper_Linker.GetComponentInImage<UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerActionTimer>(this, "Guage");

        // Holder_PlayerBuff의 y위치가 조절될 때 플레이어 패시브 버프의 높이만큼 올라가도록 한다.
        RT_Holder_PlayerBuff = Holder_PlayerBuff.GetComponent<RectTransform>();

        float HolderBuffPosY = RT_Holder_PlayerBuff.localPosition.y;

        RectTransform rt = PlayerPassiveBuffMgr.transform.GetComponent<RectTransform>();
        float PassiveBuffSizeY = rt.sizeDelta.y;

        PlayerBuffHolderPos_OrginPos = new Vector3(RT_Holder_PlayerBuff.localPosition.x, RT_Holder_PlayerBuff.localPosition.y, RT_Holder_PlayerBuff.localPosition.z);

        // Bottom-side positions (LB, RB) move the buff holder up by the passive buff height, and
        // the others move it down: with y = 100 and a height of 40, LB gives 140 and any other
        // position gives 60.
        if (BoardPos == GameDefine.BoardPosition.LB || BoardPos == GameDefine.BoardPosition.RB)
        {
            PlayerBuffHolderPos_IfPassiveBuffExist = new Vector3(RT_Holder_PlayerBuff.localPosition.x, RT_Holder_PlayerBuff.localPosition.y + PassiveBuffSizeY, RT_Holder_PlayerBuff.localPosition.z);
        }
        else
        {
            PlayerBuffHolderPos_IfPassiveBuffExist = new Vector3(RT_Holder_PlayerBuff.localPosition.x, RT_Holder_PlayerBuff.localPosition.y - PassiveBuffSizeY, RT_Holder_PlayerBuff.localPosition.z);
        }
    }

    void Update()
    {
        CheckUpdateValueChanged();
        CheckBankruptcy();
    }

    public void Initalize(long UserID)
    {
        this.UserID = UserID;
        common.dto.game.user_info pInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID);
        common.dto.game.game_status_player pStatus = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetPlayerStatus(UserID);

        SetUpFromGameStatus();

        // Later money changes of this player go through OnChangeMoney, and turn changes reach
        // OnTurnChange through the GameUI listener.
        AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(UserID).SetChangeMoneyCallback(OnChangeMoney);
        AbstractGlobalInstance<GameUI>.Get().AddPlayerStatusCoinMarkPos(UserID, CoinIcon);
        AbstractGlobalInstance<GameUI>.Get().AddPlayerStatusPicturePos(UserID, PictureIcon);
        AbstractGlobalInstance<GameUI>.Get().TurnPlayerChangedListner += OnTurnChange;

        // This shows the starting money as a change from 0, so 1000 money plays an increase
        // animation of 1000.
        OnChangeMoney(0, pStatus.money);
    }

    public void SetInitPostion(Vector3 vPos)
    {
        bPositionInit = true;
        InitPosition = vPos;
    }

    protected bool bPositionInit = false;

    /// <summary>
    /// 값이 변한 것이 있는지 확인한다.
    /// 변한 것이 있을 경우에 UI를 갱신한다.
    /// </summary>
    private void CheckUpdateValueChanged()
    {
        // Without a status row the whole frame update is skipped, including passive buff and
        // status buff checks.
        common.dto.game.game_status_player player = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetPlayerStatus(UserID);

        if (null == player)
        {
            return;
        }

        // money (실시간으로 움직이지 않음)
        if (_ShowMoney != player.money)
        {
            Helper_Linker.SetMoney(this, "Money", player.money);
            _ShowMoney = player.money;
        }

        // money_total (실시간으로 움직임)
        if (_ShowTotalMoney != player.money_total)
        {
            Helper_Linker.SetMoneyWithAni(this, "Money_Total", player.money_total);
            _ShowTotalMoney = player.money_total;
        }

        // ranking
        int rank = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserRanking(UserID);
        if (_ShowRank != rank)
        {
            // The rank is zero-based, so rank 0 switches on the child named "1".
            Helper_Linker.ToggleLinkedObject(this,"Ranking", (rank + 1).ToString());
            _ShowRank = rank;
        }

        // PlayerPassiveBuff
        this.PlayerPassiveBuffMgr.CheckAndUpdatePlayerPassiveBuff(player.user_id);

        // 패시브 버프 취득을 체크하고 있으면, 캐릭터 유닛 버프를 띄어준다.
        if (PlayerPassiveBuffMgr.GetCurrentShowPassiveBuffCount() > 0)
        {
            // Reapplied every frame, so the holder follows the passive buff count as it changes.
            this.RT_Holder_PlayerBuff.localPosition = PlayerBuffHolderPos_IfPassiveBuffExist;
        }
        else
        {
            this.RT_Holder_PlayerBuff.localPosition = PlayerBuffHolderPos_OrginPos;
        }

        // StatusBuff
        CheckStatus_Buff();
    }

    /// <summary>
    /// 상태창에 버프 아이콘 추가 혹은 변경 확인하여 처리
    /// </summary>
    private void CheckStatus_Buff()
    {
        common.dto.game.game_status_player PlayerStatus = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetPlayerStatus(UserID);

        // The buff icon is refreshed only when the buff id changes; a null current_buff leaves the
        // last icon in place, and the same id with a new grade causes no refresh.
        if (null != PlayerStatus && null != PlayerStatus.current_buff && StatusBuffID != PlayerStatus.current_buff.buff_id)
        {
            StatusBuffID = PlayerStatus.current_buff.buff_id;
            GDE_StarCardGrade buffGrade = (GDE_StarCardGrade)PlayerStatus.current_buff.buff_grade;
            PlayerBuffArea.CheckAndUpdatePlayerBuff(StatusBuffID, buffGrade);
        }
    }

    private void CheckBankruptcy()
    {
        common.dto.game.user_info User = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID);

        // 파산 검사
        if (User.bankruptcy == true && _ShowBankuptcy != User.bankruptcy)
        {
            _ShowBankuptcy = true;
            DoAni_Bankruptcy();
        }
    }

    // 게임 초기 값을 설정해 준다.
    private void SetUpFromGameStatus()
    {
        common.dto.game.user_info pInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID);
        common.dto.game.game_status_player pStatus = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetPlayerStatus(UserID);
        Comp_TurnAlram.SetTeamColor(pStatus.team_color);
        
        Color TeamColorBG = GetTeamColorBG(pStatus.team_color);

        Helper_Linker.SetText(this, "Name", pInfo.name);
        Helper_Linker.SetMoneyWithAni(this, "Money", pStatus.money);
        Helper_Linker.SetMoneyWithAni(this, "Money_Total", pStatus.money_total);

        // 계좌 정보 컬러
        Helper_Linker.SetMoneyColor(this, "Money_Total", TeamColorBG);

        // Face
        GDS_Character charInfo = GameDB.instance.FindCharacter(pInfo.character_id);
        // The team color value minus one indexes the tag list, so the first team color maps to
        // index 0; the same tag builds the face icon and rank background names.
        string postfix = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)pStatus.team_color - 1);
        
        string IconName = charInfo.IconName + postfix;
        Sprite userFace = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.CHARACTER_ICON, IconName);

        Helper_Linker.SetSprite(this, "Face", userFace);
        Helper_Linker.SetImageColor(this, "BG", TeamColorBG);
        
        string spritNameDank = GetSpritNameRankBG(pStatus.team_color);
        Sprite bgRank = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_INGAME, spritNameDank);
        
        Helper_Linker.SetSprite(this, "RankBG", bgRank);
        Helper_Linker.SetImageColor(this, "Guage", TeamColorBG);
        Helper_Linker.SetImageColor(this, "FaceGuid", TeamColorBG);
        
        GDS_Country countryInfo = GameDB.instance.FindCountry(pInfo.mcc_code);
        Sprite flagSprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_FLAGS, countryInfo.FlagImage);
        Helper_Linker.SetSprite(this, "Falg", flagSprite);
        
        var rank = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserRanking(UserID);

        ToggleLinkedObject("Ranking", (rank + 1).ToString());

        // Read only during setup; this frame does not poll the SM card flag afterward.
        _HaveSMCard = (0 != pStatus.hold_sm_card);
        SwitchGameObject("SMCard", _HaveSMCard);
    }

    private Color GetTeamColorBG(GDE_TeamColor TC, float alpha = 1.0f)
    {
        return UIUtility.GetTeamColor(TC, alpha);
    }

    private string GetSpritNameRankBG(GDE_TeamColor TC)
    {
        string postfix = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TC - 1);
        return "UI_PlayerInfo_Position" + postfix;
    }

    public void OnTurnChange(long TurnPlayerID)
    {
        common.dto.game.user_info User = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID);
        // Compares against account_uid: the alarm turns on for this frame's player and off for
        // every other frame.
        SwitchTurnAlram(TurnPlayerID == User.account_uid);
    }

    #region Component - UIComponent_Main_UnitFrameWindow_PlayerStatus_TurnAlram
    protected void AttachCompo_TurnAlram()
    {
        Comp_TurnAlram = UIComponent_Main_UnitFrameWindow_PlayerStatus_TurnAlram.CreateComponent(
            this.Holder_TurnAlram,
            BoardPos);
    }

    protected bool _HaveSMCard = false;

    private void SwitchTurnAlram(bool bOn)
    {
        if (bOn)
        {
            Comp_TurnAlram.TurnOn();
        }
        else
        {
            Comp_TurnAlram.TurnOff();
        }
    }
    #endregion


    #region Component - UIComponent_Main_UnitFrameWindow_PlayerStatus_ChangeMoney
    private void AttachComponent_ChangeMoney()
    {
        Comp_ChangeMoney = UIComponent_Main_UnitFrameWindow_PlayerStatus_ChangeMoney.CreateComponent(
            Holder_ChangeMoney,
            BoardPos);

        // Hidden until a money change turns it on; OnComplete_ChangeMoney hides it again when the
        // animation ends.
        Comp_ChangeMoney.gameObject.SetActive(false);
    }

    private void OnChangeMoney(long StartMoney, long AfterMoney)
    {
        Helper_Linker.SetMoney(this, "Money", AfterMoney);

        Helper_UI.SetActive(Comp_ChangeMoney, true);

        // The direction and the absolute difference go to the animation: 500 to 800 plays an
        // increase of 300, 800 to 500 a decrease of 300, and equal amounts take the decrease
        // branch with 0.
        if (AfterMoney > StartMoney)
        {
            Comp_ChangeMoney.PlayAnimation(true, StartMoney, AfterMoney - StartMoney, OnComplete_ChangeMoney);
        }
        else
        {
            Comp_ChangeMoney.PlayAnimation(false, StartMoney, StartMoney - AfterMoney, OnComplete_ChangeMoney);
        }
    }

    private void OnComplete_ChangeMoney()
    {
        Comp_ChangeMoney.gameObject.SetActive(false);
    }

    #endregion


    #region Component - CompPlayerStatus_Bankruptcy
    void AttachComponent_Bankruptcy()
    {
        Comp_Bankrupty = UIComponent_Main_UnitFrameWindow_PlayerStatus_Bankruptcy.CreateComponent(Holder_Bankruptcy, BoardPos);
    }

    void DoAni_Bankruptcy()
    {
        Comp_Bankrupty.PlayBankruptcyAni();
    }
    #endregion

    #region Component - CompPlayerStatus_PlayerBuff
    void AttachComponent_PlayreBuff()
    {
        PlayerBuffArea = UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerBuff.CreateComponent(Holder_PlayerBuff, BoardPos);
    }
    #endregion
    #region Component - CompPlayerStatus_Emoticon
    void AttachComponent_Emoticon()
    {
        Comp_Emoticon = UIComponent_Main_UnitFrameWindow_PlayerStatus_Emoticon.CreateComponent(Holder_Emoticon, BoardPos);
    }

    public void ShowEmoticon(int emoticon_id)
    {
        Comp_Emoticon.SetEmoticonData(emoticon_id);
    }
    #endregion

    #region Component - PlayerActionTimer
    public void StartActionTimer(PlayerActionID ActID, System.DateTime EndTime)
    {
        ActionTimer.StartTimer(ActID, EndTime);
    }

    public void EndActionTimer()
    {
        ActionTimer.EndTimer();
    }
    #endregion

    #region AutoPlayer IconSet
    public void ShowAutoPlayIcon()
    {
        SwitchGameObject("AutoPlay", true);
    }

    public void HideAutoPlayIcon()
    {
        SwitchGameObject("AutoPlay", false);
    }
    #endregion

    #region UIComponent_ItemSkillActivation
    public void ShowItemSkillActivation(int groupID, GDE_ItemGrade itemGrade)
    {
        // The component is activated before SetData so the data is applied to an active object.
        Helper_UI.SetActive(ItemSkillActivation, true);
        ItemSkillActivation.SetData(groupID, itemGrade);
    }

    public void ShowSetEffectSkillActivation(int setEffectID)
    {
        Helper_UI.SetActive(ItemSkillActivation, true);
        // Same path as the item version, but SetData is called with only a set effect id.
        ItemSkillActivation.SetData(setEffectID);
    }

    void AttachComponent_ItemSkillActivation()
    {
        Transform holder = this.transform.FindChild("HolderList/Holder_ItemSkillActivation");
        ItemSkillActivation = UIComponent_Main_UnitFrameWindow_PlayerStatus_ItemSkillActivation.CreateComponent(holder);
    }
    #endregion


    #region ButtonClick
    public void OnBtnClick_ShowCharInfo()
    {
        AbstractGlobalInstance<GameUI>.Get().InformationUI_ShowCharacterInformation(UserID);
        // The button switches to its hide variant, and OnBtnClick_HideCharInfo switches it back to
        // show.
        Helper_Linker.ToggleLinkedObject(this, "Btn", "HideCharInfo");
    }

    public void OnBtnClick_HideCharInfo()
    {
        AbstractGlobalInstance<GameUI>.Get().InformationUI_HideCharacterInformation();
        Helper_Linker.ToggleLinkedObject(this, "Btn", "ShowCharInfo");
    }
    #endregion
}

/*
 * Fills an in-game information window for a clicked board block of the start, card, studio, award,
 * airplane, tax, minigame or global TV type. SetBlockInfo is the entry point: it calls
 * SetupComponent to fill the linked UI elements, then calls SetStepOpen. SetupComponent reads the
 * block's DB record and gets a localized title, a description and an image name from three switch
 * helpers keyed on the block type. Only the start block also gets the round-reward section. Awake
 * has to run first, because every setter reaches its UI element through the UILinker it links.
 */
using UnityEngine;
using System;

using Singleton.Data;

/// <summary>
/// Windows Information window class
/// [ 블럭의 정보를 알려주는 UI]
/// </summary>
public class UI_Window_Information_BlockInfo_Misc : UI_Window_Information_BlockInfo_Base
{
    /// <summary>
    /// Set in Awake. SetupComponent reaches UI elements through it by string keys such as
    /// "LandName_Text", so it must be linked before SetBlockInfo runs.
    /// </summary>
    protected UILinker Linker;

    /// <summary>
    /// Constructor
    /// </summary>
    public UI_Window_Information_BlockInfo_Misc()
        : base(RenneRa.Window.WindowID.INFORMATION_BLOCK_INFO_MISC, true)
    {
    }

    /// <summary>
    /// Awake is called when the script instance is being loaded.
    /// </summary>
    public void Awake()
    {
        //UI Linker component 얻기
        Linker = GetComponent<UILinker>();
        // Links the named child elements once per instance; the Helper_Linker calls below look
        // them up by the same string keys.
        Linker.LinkAllComponent();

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
        // Asks GameUI to hide its top and left messages before the base show runs; HideWindow
        // makes the matching call to bring them back.
        gameUI.InformationUI_ShowWindow();

        base.ShowWindow(isAnimation);
    }

    /// <summary>
    /// HideWindow callback
    /// </summary>
    /// <param name="isAnimation">animation flag</param>
    public override void HideWindow(bool isAnimation)
    {
        //상단/좌단 메세지 다시 보여주기
        GameUI gameUI = AbstractGlobalInstance<GameUI>.Get();
        // Mirrors ShowWindow, so each show is paired with a restore call on GameUI before the base
        // hide.
        gameUI.InformationUI_HideWindow();

        base.HideWindow(isAnimation);
    }

    /// <summary>
    /// 블럭 정보를 설정한다
    /// </summary>
    /// <param name="block">클릭된 블럭</param>
    /// <returns>성공:<c>true</c>, 실패:<c>false</c></returns>
    public override bool SetBlockInfo(BlockBase block)
    {
        // SetBlockInfo reports true in every case. A null block or a missing DB record makes
        // SetupComponent return without touching the UI, yet SetStepOpen still runs.
        SetupComponent(block);
        SetStepOpen();
        return true;
    }

    /// <summary>
    /// UI에 데이터 세팅
    /// </summary>
    /// <param name="block">클릭된 블럭</param>
    private void SetupComponent(BlockBase block)
    {
        // With a null block nothing is written, so the window keeps whatever text and images an
        // earlier call set.
        if (null == block)
        {
            return;
        }

        //블럭 정보 DB 가져오기
        GDS_ClientDefine.GDS_Block blockDB = block.GetDB();
        // A missing DB record also skips every update, including the StartPos toggle below.
        if (blockDB != null)
        {
            //블럭 이름
            string blockName = UIUtility.GetBlock_Name_LK(blockDB.DisplayName);

            //타이틀
            string title = GetBlockTitle(blockDB.BlockType);

            //블럭에 대한 설명
            string desc = GetBlockDesc(block, blockDB.BlockType);

            //데이터 세팅 ----------------
            //블럭 이름
            Helper_Linker.SetText(Linker, "LandName_Text", blockName);

            //타이틀
            Helper_Linker.SetText(Linker, "BlockTitle_Text", title);

            //블럭 설명
            Helper_Linker.SetText(Linker, "BlockDesc_Text", desc);

            //이미지
            Sprite image = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(
                ResourceMgr.ResType.UI_TEXTURE_CONCERTHALL_PICTURE, GetBlockImage(block));

            //블럭 이미지
            Helper_Linker.SetSprite(Linker, "Block_Image", image);

            // Only the start block turns the "StartPos" section on; every other type turns it off
            // in the else branch, so it does not stay visible after an earlier start block was
            // shown.
            if (blockDB.BlockType == GDE_BlockType.GDE_BT_StartPos)
            {
                //라운드 보상
                GDS_ClientDefine.GDS_GameInfo gameinfo = common.util.singleton<common.GameDB>.instance.FindGameInfo(
                    Singleton.Data.SingletonData<SceneSharedData>.Instance.GameInfoID);

                // If no game info is found for the shared GameInfoID, the reward fields and the
                // StartPos section's active state are left as they were.
                if (gameinfo != null)
                {
                    //개인별 라운드 보상 계산을 위해 사용자 ID 얻기
                    Int64 userID = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;

                    //개인별 라운드 보상
                    Int64 incentive = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_WorldTourIncentive(userID);

                    //라운드 보상 추가 금액
                    Int64 money = incentive - gameinfo.RoundIncentive;

                    //추가 금액 문자열
                    string moneyString = string.Empty;
                    // The extra amount is the player's own incentive minus the table's base
                    // RoundIncentive. For example, an incentive of 150000 against a base of 100000
                    // gives 50000, which is formatted and wrapped in the LOBBY_COMMON_PLUS text. A
                    // difference of zero or less leaves the extra text empty.
                    if (money > 0)
                    {
                        moneyString = UIUtility.Util_MakeMoneyString_Simple(money);
                        moneyString = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_PLUS", moneyString);
                    }

                    //금액 설정
                    Helper_Linker.SetMoney(Linker, "IncentiveDefault_Money", gameinfo.RoundIncentive);
                    // This is set even when moneyString is empty, which clears an extra amount
                    // left from an earlier call; the key is used as spelled here.
                    Helper_Linker.SetText(Linker, "InventiveExtra_Text", moneyString);

                    //출발지점 UI 활성화
                    Helper_Linker.SetActiveLinkedGO(Linker, "StartPos", true);
                }
            }
            else
            {
                //출발지점 UI 비활성화
                Helper_Linker.SetActiveLinkedGO(Linker, "StartPos", false);
            }
        }
    }

    /// <summary>
    /// 블럭 타입에 따른 제목 문구 전달
    /// </summary>
    /// <param name="blockType">블럭 타입</param>
    /// <returns>제목 문구</returns>
    private string GetBlockTitle(GDE_BlockType blockType)
    {
        // Types with no case here, such as GDE_BT_SMCard_CEO, which does have an image, get an
        // empty title.
        switch (blockType)
        {
            case GDE_BlockType.GDE_BT_StartPos:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_STARTPOS");
            case GDE_BlockType.GDE_BT_SMCard:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_SMCARD");
            case GDE_BlockType.GDE_BT_SMCard_Lucky:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_SMCARD_Lucky");
            case GDE_BlockType.GDE_BT_SMCard_Unlucky:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_SMCARD_Unlucky");
            case GDE_BlockType.GDE_BT_Studio:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_STUDIO");
            case GDE_BlockType.GDE_BT_Award:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_AWARD");
            case GDE_BlockType.GDE_BT_Airplane:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_AIRPLANE");
            case GDE_BlockType.GDE_BT_Tax:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_TAX");
            case GDE_BlockType.GDE_BT_MiniGame:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_BONUSGAME");
            case GDE_BlockType.GDE_BT_Global_TV_Station:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_GLOBALTV");
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// 블럭 타입에 따른 설명 문구 전달
    /// </summary>
    /// <param name="block">클릭된 블럭</param>
    /// <param name="blockType">블럭 타입</param>
    /// <returns>설명 문구</returns>
    private string GetBlockDesc(BlockBase block, GDE_BlockType blockType)
    {
        // Most descriptions are plain localized strings. Award and Global TV pass a fixed argument
        // (2 and 1) into their text, and Tax builds its argument from the block itself.
        switch (blockType)
        {
            case GDE_BlockType.GDE_BT_StartPos:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_STARTPOS_DESC");
            case GDE_BlockType.GDE_BT_SMCard:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_SMCARD_DESC");
            case GDE_BlockType.GDE_BT_SMCard_Lucky:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_SMCARD_Lucky_DESC");
            case GDE_BlockType.GDE_BT_SMCard_Unlucky:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_SMCARD_Unlucky_DESC");
            case GDE_BlockType.GDE_BT_Studio:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_STUDIO_DESC");
            case GDE_BlockType.GDE_BT_Award:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_AWARD_DESC", 2.ToString());
            case GDE_BlockType.GDE_BT_Airplane:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_AIRPLANE_DESC");
            case GDE_BlockType.GDE_BT_Tax:
                {
                    //타입 변환
                    BlockTax blockTax = (BlockTax)block;

                    //세금 금액
                    Int64 money = blockTax.CalMoney_Tax();

                    //세금 금액 문장
                    string strMoney = UIUtility.Util_MakeMoneyString_Simple(money);

                    // The amount from CalMoney_Tax is formatted by Util_MakeMoneyString_Simple and
                    // inserted into the BLOCKINFO_TAX_DESC text.
                    return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_TAX_DESC", strMoney);
                }
            case GDE_BlockType.GDE_BT_MiniGame:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_BONUSGAME_DESC");
            case GDE_BlockType.GDE_BT_Global_TV_Station:
                return SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_GLOBALTV_DESC", 1.ToString());
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// 블럭 타입에 따른 이미지
    /// </summary>
    /// <param name="block">클릭된 블럭</param>
    /// <returns>이미지</returns>
    private string GetBlockImage(BlockBase block)
    {
        // Reads the type from the block's DB record again instead of taking it as a parameter;
        // SetupComponent calls this only after checking that record is not null.
        switch (block.GetDB().BlockType)
        {
            case GDE_BlockType.GDE_BT_StartPos:
                return "Ingame_Img_Start01";
            case GDE_BlockType.GDE_BT_SMCard:
            case GDE_BlockType.GDE_BT_SMCard_Lucky:
            case GDE_BlockType.GDE_BT_SMCard_Unlucky:
            case GDE_BlockType.GDE_BT_SMCard_CEO:
                return "Ingame_Img_SMCard01";//SM카드 (다 이미지가 같음)
            case GDE_BlockType.GDE_BT_Studio:
                return "Ingame_Img_Studio01";
            case GDE_BlockType.GDE_BT_Award:
                return "Ingame_Img_MusicAward01";
            case GDE_BlockType.GDE_BT_Airplane:
                return "Ingame_Img_Plane01";
            case GDE_BlockType.GDE_BT_Tax:
                return "Ingame_Img_Tax01";
            case GDE_BlockType.GDE_BT_MiniGame:
                return "Ingame_Img_Minigame01";
            case GDE_BlockType.GDE_BT_Global_TV_Station:
                return "Ingame_Img_GlobalTv01";
            // An unmatched type yields an empty name, which SetupComponent still passes to the
            // sprite load from UI_TEXTURE_CONCERTHALL_PICTURE.
            default:
                return string.Empty;
        }
    }
}

/*
 * Builds and runs the game board: it loads a map description, spawns the background, blocks and
 * map objects, links the blocks into a ring ordered by block ID, and indexes them by ID, type and
 * monopoly group. Gameplay code then drives it through start and restart hooks, center-stage
 * switching, highlight and selection passes that darken the background, block touch routing and
 * warning effects. A per-frame callback slot, run from Update, works through a queue of requests
 * to render a single block into a texture away from the board. CreateMap must run first, since
 * most getters index the collections it fills and throw for types that were never added.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;
using System.IO;
using common;
using common.logic.game;

using common.util;
using common.def;

public class GameMapManager : AbstractGlobalInstance<GameMapManager>
{
    /// <summary>
    /// Pairs a block ID with the callback that receives its rendered texture; AddBlockID queues
    /// these and BlockPictureUpdate consumes one per frame.
    /// </summary>
    private class BlockPictureInfo
    {
        public int BlockID;
        public CallbackTexture Handler;

        public BlockPictureInfo(int BlockID, CallbackTexture Handler)
        {
            this.BlockID = BlockID;
            this.Handler = Handler;
        }
    }

    /// <summary>
    /// Created on the first ShowBlockCursor call and parented to this manager's transform.
    /// </summary>
    private BlockCursor _BlockCursor = null;
    /// <summary>
    /// Set by CreateMap from the spawned background object; the color-down helpers tint it, so they
    /// need the map to exist first.
    /// </summary>
    SpriteRenderer BackGround_Main = null;

    /// <summary>
    /// Per-frame callback run by Update; it holds BlockPictureUpdate while picture requests are
    /// queued and is null otherwise.
    /// </summary>
    CallbackEmpty BlockPictureHandler = null;
    /// <summary>
    /// When set, block touches go here instead of opening the block information window.
    /// </summary>
    CallbackInt BlockTouchedHandler = null;
    /// <summary>
    /// Starts false, so OnBlockTouched ignores touches until SetTouchEnable is called; nothing in
    /// this class sets it back to false.
    /// </summary>
    bool TouchEnabled = false;
    Camera Cam_BlockPicture;

    /// <summary>
    /// Size in pixels of the temporary render texture that each block picture is drawn into.
    /// </summary>
    const int snapshotTextureWidth = 512;
    const int snapshotTextureHeight = 512;
    /// <summary>
    /// The clone being photographed is placed far to the left of the board so it renders apart from
    /// the real blocks; the camera sits 10 units in front of it at the same x, raised by 0.25.
    /// </summary>
    readonly Vector3 vBlockPictureObjectPos = new Vector3(-10000, 0f, 0f);
    readonly Vector3 vBlockPictureCamPos = new Vector3(-10000, 0.25f, -10f);

    public GameMapManager()
    {

    }

    /// <summary>
    /// Runs the block picture queue: BlockPictureUpdate executes here once per frame while it is
    /// the installed handler.
    /// </summary>
    void Update()
    {
        if (BlockPictureHandler != null)
            BlockPictureHandler();
    }

    #region 맵 블록 리스트

    /// <summary>
    /// Keyed by the unique block ID; AddBlock uses Dictionary.Add, so a second block with the same
    /// ID throws ArgumentException.
    /// </summary>
    private Dictionary<int, BlockBase> AllBlocksByID = new Dictionary<int, BlockBase>();
    /// <summary>
    /// Each list keeps map-file order, so index 0 is the first block of that type in the map
    /// description.
    /// </summary>
    private Dictionary<GDE_BlockType, List<BlockBase>> AllBlocksByType = new Dictionary<GDE_BlockType, List<BlockBase>>();
    /// <summary>
    /// Holds only GDE_BT_Nation blocks, grouped by the MonopolyID from each block's DB entry.
    /// </summary>
    private Dictionary<int, List<BlockBase>> AllBlocksByMonopolyGroupID = new Dictionary<int, List<BlockBase>>();



    /// <summary> 고유 아이디로 블록 찾기 </summary>
    public BlockBase GetBlock(int ID)
    {
        // Returns null for an unknown ID instead of throwing, unlike the type getters below.
        if (AllBlocksByID.ContainsKey(ID))
        {
            return AllBlocksByID[ID];
        }

        return null;
    }

    /// <summary> 블록 타입으로 해당 블록들 리스트업하기 </summary>
    public List<BlockBase> GetAllBlocksByType(GDE_BlockType block_type)
    {
        // Throws KeyNotFoundException when the loaded map has no block of that type.
        return AllBlocksByType[block_type];
    }

    /// <summary> 스타트 지점 블록 </summary>
    public BlockStartPos GetBlock_StartPos()
    {
        // Like the single-block getters below, this assumes the map has at least one block of the
        // type and returns the first one in map order.
        return (BlockStartPos)AllBlocksByType[GDE_BlockType.GDE_BT_StartPos][0];
    }

    /// <summary> 세금 블록 </summary>
    public BlockTax GetBlock_Tax()
    {
        return (BlockTax)AllBlocksByType[GDE_BlockType.GDE_BT_Tax][0];
    }

    /// <summary> 별국 블록 </summary>
    public BlockGlobalTVStation GetBlock_GlobalTVStation()
    {
        return (BlockGlobalTVStation)AllBlocksByType[GDE_BlockType.GDE_BT_Global_TV_Station][0];
    }

    /// <summary> 보너스 블록 </summary>
    public BlockAward GetBlock_Award()
    {
        return (BlockAward)AllBlocksByType[GDE_BlockType.GDE_BT_Award][0];
    }

    /// <summary> 스튜디오 블록 </summary>
    public BlockStudio GetBlock_Studio()
    {
        return (BlockStudio)AllBlocksByType[GDE_BlockType.GDE_BT_Studio][0];
    }

    /// <summary> 비행기 블록 </summary>
    public BlockAirplane GetBlock_Airplane()
    {
        return (BlockAirplane)AllBlocksByType[GDE_BlockType.GDE_BT_Airplane][0];
    }


    /// <summary> 유저가 가지고 있는 공연예술홀들 </summary>
    public int GetAllUserOwnConcertHalls(long userID, ref List<BlockBase> ownConcertHalls)
    {
		// The caller's list is cleared and refilled so it can be reused between calls; the return
		// value equals its new Count.
		ownConcertHalls.Clear();
        List<BlockBase> allConcertHalls = GetAllBlocksByType(GDE_BlockType.GDE_BT_Nation);
        for (int i = 0; i < allConcertHalls.Count; i++)
        {
            if (allConcertHalls[i].GetBlockOwnerID() == userID)
            {
                ownConcertHalls.Add(allConcertHalls[i]);
            }
        }
        return ownConcertHalls.Count;
    }
    /// <summary> 팀이 가지고 있는 공연예술홀들 </summary>
    public int GetAllTeamOwnConcertHalls(long userID, ref List<BlockBase> ownConcertHalls)
    {
		ownConcertHalls.Clear();
        List<BlockBase> allConcertHalls = GetAllBlocksByType(GDE_BlockType.GDE_BT_Nation);

        for (int i = 0; i < allConcertHalls.Count; i++)
        {
            // Unlike the per-user variant, this keeps halls whose owner is on the same team as
            // userID according to the game status.
            if (GameManager.Get().GameStatus.IsSameTeam(allConcertHalls[i].GetBlockOwnerID(), userID))
            {
                ownConcertHalls.Add(allConcertHalls[i]);
            }
        }
        return ownConcertHalls.Count;
    }
    /// <summary> 유저가 가지고 있는 바캉스들 </summary>
    public int GetAllUserOwnVacationSpot(long userID, ref List<BlockBase> ownVacationSpot)
    {
		ownVacationSpot.Clear();
        List<BlockBase> allVacationSpot = GetAllBlocksByType(GDE_BlockType.GDE_BT_VacationSpot);
        for (int i = 0; i < allVacationSpot.Count; i++)
        {
            if (allVacationSpot[i].GetBlockOwnerID() == userID)
            {
                ownVacationSpot.Add(allVacationSpot[i]);
            }
        }
        return ownVacationSpot.Count;
    }

    public void GetAllBlockID(ref List<int> allblockids)
    {
        allblockids.Clear();
        // IDs come out in dictionary enumeration order, not sorted by ID.
        foreach (KeyValuePair<int, BlockBase> item in AllBlocksByID)
        {
            allblockids.Add(item.Key);
        }
    }

    public void GetAllBlockID_ForAirplane(ref List<int> allblockids)
    {
        allblockids.Clear();
        foreach (KeyValuePair<int, BlockBase> item in AllBlocksByID)
        {
            // Airplane blocks are left out of the list; every other block ID is kept.
            if (item.Value.GetDB().BlockType != GDE_BlockType.GDE_BT_Airplane)
            {
                allblockids.Add(item.Key);
            }
        }
    }

    public BlockBase GetAwardConcertHall()
    {
        BlockBase awardBlock = null;

        List<BlockBase> allConcertHalls = GetAllBlocksByType(GDE_BlockType.GDE_BT_Nation);
        for (int i = 0; i < allConcertHalls.Count; i++)
        {
            // Returns the first GDE_BT_Nation block in map order with a positive award_count, or
            // null when none has one.
            if (allConcertHalls[i].award_count > 0)
            {
                awardBlock = allConcertHalls[i];
                break;
            }
        }

        return awardBlock;
    }
    #endregion

    #region 맵 커서

    /// <summary>
    /// If no block has that ID, GetBlock returns null and that null is handed to the cursor.
    /// </summary>
    public void ShowBlockCursor(int DestBlockID)
    {
        if (_BlockCursor == null)
        {
            _BlockCursor = BlockCursor.CreateBlockCursor(transform);
        }
        _BlockCursor.ShowBlockCursor(GetBlock(DestBlockID));
    }

    public void HideBlockCursor()
    {
        // Expects ShowBlockCursor to have created the cursor first.
        _BlockCursor.HideBlockCursor();
    }

    #endregion


    #region 맵 오브젝트 리스트

    /// <summary>
    /// Filled by AddMapObject alongside AllMapObject; the center-stage getters read index 0 of
    /// their type, so each of those types must appear in the map.
    /// </summary>
    private Dictionary<GDE_MapObjectType, List<MapObjectBase>> AllMapObjectsByType = new Dictionary<GDE_MapObjectType, List<MapObjectBase>>();
    /// <summary>
    /// Every map object in creation order; used for the start and restart hooks and for background
    /// tinting.
    /// </summary>
    private List<MapObjectBase> AllMapObject = new List<MapObjectBase>();

    /// <summary> 플레이어 카드 맵오브젝트 받기 </summary>
    public MapObject_PlayerCard GetMapObject_PlayerCard(GameDefine.BoardPosition BPos)
    {
        List<MapObjectBase> mapObjects = AllMapObjectsByType[GDE_MapObjectType.GDE_MOT_PlayerCard];
        for (int i = 0; i < mapObjects.Count; ++i)
        {
            MapObject_PlayerCard card = (MapObject_PlayerCard)mapObjects[i];
            // Linear search that returns the first player card whose BoardPos matches, or null.
            if (card.BoardPos == BPos)
            {
                return card;
            }
        }

        return null;
    }

    /// <summary> 가운데 홀더 Tax Free Stage 받기</summary>
    public MapObject_CenterStage_TaxFree GetMapObject_TaxFreeStage()
    {
        List<MapObjectBase> mapObjects = AllMapObjectsByType[GDE_MapObjectType.GDE_MOT_TaxFreeChanceStage];
        // The `as` cast yields null, rather than throwing, if the first object of this type is not
        // a MapObject_CenterStage_TaxFree.
        return mapObjects[0] as MapObject_CenterStage_TaxFree;
    }

    /// <summary> 가운데 홀더 Minigame Stage 받기</summary>
    public MapObject_CenterStage_Minigame GetMapObject_MiniGameStage()
    {
        List<MapObjectBase> mapObjects = AllMapObjectsByType[GDE_MapObjectType.GDE_MOT_Minigame];
        return mapObjects[0] as MapObject_CenterStage_Minigame;
    }

    /// <summary> 가운데 홀더 CenterCover 받기</summary>
    public MapObject_CenterStage_Default GetMapObject_CenterCover()
    {
        List<MapObjectBase> mapObjects = AllMapObjectsByType[GDE_MapObjectType.GDE_MOT_CenterStage];
        return mapObjects[0] as MapObject_CenterStage_Default;
    }

    /// <summary>
    /// For the three handled types exactly one of the cover, tax-free and minigame stages is left
    /// active; any other type changes nothing.
    /// </summary>
    void ToggleCenterStage(GDE_MapObjectType CenterType)
    {
        if (CenterType == GDE_MapObjectType.GDE_MOT_CenterStage)
        {
            GetMapObject_CenterCover().gameObject.SetActive(true);
            GetMapObject_TaxFreeStage().gameObject.SetActive(false);
            GetMapObject_MiniGameStage().gameObject.SetActive(false);
        }
        else if (CenterType == GDE_MapObjectType.GDE_MOT_TaxFreeChanceStage)
        {
            GetMapObject_CenterCover().gameObject.SetActive(false);
            GetMapObject_TaxFreeStage().gameObject.SetActive(true);
            GetMapObject_MiniGameStage().gameObject.SetActive(false);
        }
        else if (CenterType == GDE_MapObjectType.GDE_MOT_Minigame)
        {
            GetMapObject_CenterCover().gameObject.SetActive(false);
            GetMapObject_TaxFreeStage().gameObject.SetActive(false);
            GetMapObject_MiniGameStage().gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only OPEN_START_MINIGAME and OPEN_TAX_FREE_CHANCE open a special stage; any other operation
    /// falls back to the default cover and restores normal block coloring.
    /// </summary>
    public void OpenCenterStage(GameOperationID OptID, List<long> Params)
    {
        if (OptID == GameOperationID.OPEN_START_MINIGAME)
        {
            ToggleCenterStage(GDE_MapObjectType.GDE_MOT_Minigame);
            long mgid = 0, dice = 0;
            // Params are decoded into a minigame ID and a dice value, and both are passed on to
            // the stage.
            GameOperationParam.ParseParam_OPEN_START_MINIGAME(Params, ref mgid, ref dice);
            GetMapObject_MiniGameStage().OpenStage(mgid, dice);
            // While the minigame stage is open, every block is marked not selectable.
            GameMapManager.Get().AllNotSelectableBlocks();
        }
        else if (OptID == GameOperationID.OPEN_TAX_FREE_CHANCE)
        {
            ToggleCenterStage(GDE_MapObjectType.GDE_MOT_TaxFreeChanceStage);
            int dice = 0;
            long amount = 0;
            // The dice value parsed from Params is what the tax-free stage opens with.
            GameOperationParam.ParseParam_OPEN_TAX_FREE_CHANCE(Params, ref dice, ref amount);
            GetMapObject_TaxFreeStage().OpenStage(dice);
            GameMapManager.Get().AllNotSelectableBlocks();
        }
        else
        {
            ToggleCenterStage(GDE_MapObjectType.GDE_MOT_CenterStage);
            // Removes selectable state and background darkening left from an earlier special
            // stage.
            GameMapManager.Get().ClearSelectableBlocks();
        }
    }

    public void CloseCenterStage()
    {
        // Clears selection before switching back to the default cover, matching the fallback
        // branch of OpenCenterStage.
        GameMapManager.Get().ClearSelectableBlocks();
        ToggleCenterStage(GDE_MapObjectType.GDE_MOT_CenterStage);
    }


    #endregion

    #region 게임 로직

    /// <summary> 게임이 시작하고, 맵오브젝트객체 OnStartGame 실행시키기 </summary>
    public void OnStartGame_MapObjects()
    {
        // Priority order: if the tax-free stage reports it is active at game start it wins, and
        // the minigame stage is not asked; only when neither reports true is the default cover
        // shown and given its own start hook.
        if (GetMapObject_TaxFreeStage().OnStartGame_TaxFree() == true)
        {
            ToggleCenterStage(GDE_MapObjectType.GDE_MOT_TaxFreeChanceStage);
        }
        else if (GetMapObject_MiniGameStage().OnStartGame_MiniGame() == true)
        {
            ToggleCenterStage(GDE_MapObjectType.GDE_MOT_Minigame);
        }
        else
        {   
            ToggleCenterStage(GDE_MapObjectType.GDE_MOT_CenterStage);
            GetMapObject_CenterCover().OnStartGame_DefaultCover();
        }
    }

    /// <summary> 게임이 시작하고, 맵객체 OnStartGame 실행시키기 </summary>
    public void OnStartGame()
    {
        // Order matters: each map object gets its start hook first, then the center stage is
        // chosen from their state, and blocks are started last.
        for (int i = 0; i < AllMapObject.Count; i++)
        {
            AllMapObject[i].OnStartGame();
        }

        OnStartGame_MapObjects();

        foreach (var item in AllBlocksByID)
        {
            item.Value.OnStartGame();
        }
    }

    public void OnReStartGame()
    {
        // Same sequence as OnStartGame, but with the restart hooks on map objects and blocks.
        for (int i = 0; i < AllMapObject.Count; i++)
        {
            AllMapObject[i].OnReStartGame();
        }

        OnStartGame_MapObjects();

        foreach (var item in AllBlocksByID)
        {
            item.Value.OnRestartGame();
        }
    }




    /// <summary> 스텝 경고 블로그 ID 리스트 </summary>
    public void GetAllStepWarningBlocks(ref List<int> StepWarningBlocks)
    {
        // Fills the list with IDs of owned GDE_BT_Nation blocks 2 to 12 steps ahead of the local
        // player whose star card has a skill for one of the trigger types checked on the owner's
        // side.
        StepWarningBlocks.Clear();

        var me = GamePlayerManager.Get().GetMe();
        // 1a. 내위치부터 주사위 눈금 12까지 돌기 
        BlockBase curBlock = me.GetCurrentBlock();
        // nextBlock begins one step ahead and the loop advances before checking, so the first
        // block examined is 2 steps ahead and the last is 12: eleven blocks, the range of two
        // dice.
        BlockBase nextBlock = curBlock.NextBlock;
        for (int dice = 1 + 1; dice <= 12; dice++)
        {
            nextBlock = nextBlock.NextBlock;

            // 1a - 1. 스텝 블로그에 스타카드가 들어가있는지 확인
            if (nextBlock.HasOwner() == true
                && nextBlock.GetDB().BlockType == GDE_BlockType.GDE_BT_Nation)
            {
                // 1a - 3 . 우리팀 카드가 스텝카드와 경고될것인지 첵크
                int starCardDBID = nextBlock.Owner.GetStarCard(nextBlock.CH_StarCardInstID).id_db;

                // The owner's star card on the block gives a DB id, which is looked up for its
                // SkillID; cards with SkillID 0 or less never produce a warning.
                var DBSC = singleton<GameDB>.instance.FindStarCard(starCardDBID);

                if (DBSC.SkillID > 0)
                {
                    // 1a - 2. 적팀인지 우리팀인지확인

                    // 1a - 2 - 1 . ( = 우리팀 ) 아군이 슛 , 아군이 펑크 , 적이 셋
                    GDS_ClientDefine.GDS_StarCardSkill dbScsk_Enemy = singleton<GameDB>.instance.FindStarCardSkill(DBSC.SkillID, GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Arrival_Enemy);

                    GDS_ClientDefine.GDS_StarCardSkill dbScsk_MyTeam_Shoot = null;
                    GDS_ClientDefine.GDS_StarCardSkill dbScsk_MyTeam_Puncture = null;
                    GDS_ClientDefine.GDS_StarCardSkill dbScsk_PaticipantsEnemy_Setting = null;

                    // For a block owned by the local player's team, the Arrival_Enemy,
                    // Arrival_Friendly and Pass_Self triggers count; for an enemy-owned block the
                    // Arrival_Enemy result is replaced by the Pass_Enemy lookup and Arrival_Self
                    // is checked as well.
                    if (GameManager.Get().GameStatus.IsSameTeam(nextBlock.OwnerID, me.UserID) == true)
                    {
                        dbScsk_MyTeam_Shoot = singleton<GameDB>.instance.FindStarCardSkill(DBSC.SkillID, GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Arrival_Friendly);
                        dbScsk_PaticipantsEnemy_Setting = singleton<GameDB>.instance.FindStarCardSkill(DBSC.SkillID, GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Pass_Self);
                    }
                    else // 적팀
                    {
                        dbScsk_Enemy = singleton<GameDB>.instance.FindStarCardSkill(DBSC.SkillID, GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Pass_Enemy);
                        dbScsk_MyTeam_Puncture = singleton<GameDB>.instance.FindStarCardSkill(DBSC.SkillID, GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Arrival_Self);
                    }

                    // A block is added once if any of the looked-up skill entries exists.
                    if (dbScsk_Enemy != null
                        || dbScsk_MyTeam_Shoot != null
                        || dbScsk_MyTeam_Puncture != null
                        || dbScsk_PaticipantsEnemy_Setting != null)
                    {
                        StepWarningBlocks.Add(nextBlock.BlockID);
                    }
                }
            }
        }
    }

    /// <summary> 주사위 1~12 거리 안에 있는 것들 하이라이트 </summary>
    public void SetDiceRangeHighlight(bool bSet)
    {
        // When on, the background is darkened and each block 2 to 12 steps ahead gets its step
        // count as a highlight; all other blocks get 0.
        if (bSet == true)
        {
            ColorDown_Background();

            List<int> actionBlockIDs = new List<int>();
            var me = GamePlayerManager.Get().GetMe();
            var curBlock = me.GetCurrentBlock();
            BlockBase nextBlock = curBlock.NextBlock;

            // Same ring walk as GetAllStepWarningBlocks: the block one step ahead is skipped, and
            // actionBlockIDs[0] is the block 2 steps ahead.
            for (int dice = 2; dice <= 12; dice++)
            {
                nextBlock = nextBlock.NextBlock;
                actionBlockIDs.Add(nextBlock.BlockID);
            }

            foreach (var item in AllBlocksByID)
            {
                if (actionBlockIDs.Contains(item.Key) == true)
                {
                    // Adding 2 turns the list position back into the dice total: index 0 gives
                    // step 2, index 10 gives step 12. If the ring is short enough to repeat a
                    // block, FindIndex returns its smallest step.
                    int Step = actionBlockIDs.FindIndex((int BlockID) => { return BlockID == item.Key; });
                    item.Value.SetDiceStepHighlight(Step + 2);
                }
                else
                {
                    item.Value.SetDiceStepHighlight(0);
                }
            }
        }
        else
        {
            // Turning off restores the background color and clears selectability, then removes the
            // step highlights.
            ClearSelectableBlocks();

            foreach (var item in AllBlocksByID)
            {
                item.Value.ClearDiceStepHighlight();
            }
        }
    }


    /// <summary>
    /// With a non-empty list only those blocks become selectable; with null or an empty list only
    /// the background and map objects are darkened and the blocks are left as they were.
    /// </summary>
    public void SetActiveSkillHighlight(bool isActive, List<int> ActiveSkillBlocks = null)
    {
        if (isActive == true)
        {
            if (ActiveSkillBlocks != null && ActiveSkillBlocks.Count > 0)
            {
                SetSelectableBlocks(ActiveSkillBlocks);
            }
            else
            {
                ColorDown_Background();
            }
        }
        else
        {
            ClearSelectableBlocks();

            foreach (var item in AllBlocksByID)
            {
                item.Value.ClearDiceStepHighlight();
            }
        }
    }

    public void SetSelectableBlocks(List<int> SelectableBlocks)
    {
        // Darkens the background and map objects, then marks each block selectable exactly when
        // its ID is in the list; Contains is a linear scan for each block.
        ColorDown_Background();
        foreach (var item in AllBlocksByID)
        {
            if (SelectableBlocks.Contains(item.Key) == true)
            {
                item.Value.SetSelectable(true);
            }
            else
            {
                item.Value.SetSelectable(false);
            }
        }
    }
    public void AllNotSelectableBlocks()
    {
        // Unlike SetSelectableBlocks, this leaves the background color untouched.
        foreach (var item in AllBlocksByID)
        {            
            item.Value.SetSelectable(false);   
        }
    }

    public void ClearSelectableBlocks()
    {
        // Undoes both SetSelectableBlocks and ColorDown_Background in one pass.
        ClearColorDown_BackGround();
        foreach (var item in AllBlocksByID)
        {
            item.Value.ClearSelectable();
        }
    }

    /// <summary> 아무 상태 아닌것처럼 눌림 상태변환 </summary>
    public void ColorDown_MapObject()
    {
        // Same result as SetSelectableBlocks with an empty list: everything dims and no block is
        // selectable.
        ColorDown_Background();
        foreach (var item in AllBlocksByID)
        {
            item.Value.SetSelectable(false);
        }
    }

    /// <summary> 눌림상태 해제 </summary>
    public void ClearColorDown_MapObject()
    {
        // Same steps as ClearSelectableBlocks.
        ClearColorDown_BackGround();
        foreach (var item in AllBlocksByID)
        {
            item.Value.ClearSelectable();
        }
    }

    void ColorDown_Background()
    {
        // Needs BackGround_Main, which CreateMap sets; every map object is dimmed along with it.
        BackGround_Main.color = UIUtility.HexToColor("545454", 1.0f);
        foreach (MapObjectBase mapObject in AllMapObject)
        {
            mapObject.SetColorDown();
        }
    }

    void ClearColorDown_BackGround()
    {
        BackGround_Main.color = Color.white;
        foreach (MapObjectBase mapObject in AllMapObject)
        {
            mapObject.ReleaseColorDown();
        }
    }
    #endregion

    #region 맵 블록 관련

    /// <summary> 블록이 터치되었을때 핸들러 셋팅</summary>
    public void SetBlockTochedHandler(CallbackInt handler)
    {
        // Replaces any earlier handler; only one touch handler is held at a time.
        BlockTouchedHandler = handler;
    }

    /// <summary> 블록이 터치되었을때 핸들러 클리어</summary>
    public void ClearBlockTouchedHandler(CallbackInt handler)
    {
        // Clears whatever handler is set; the argument is not compared with it.
        BlockTouchedHandler = null;
    }

    /// <summary> 블록 터치 가능으로 셋팅</summary>
    public void SetTouchEnable()
    {
        TouchEnabled = true;
    }

    /// <summary> 블록이 터치되었을때 소리, 핸들러 실행 </summary>
    public void OnBlockTouched(int BlockID)
    {
        // Touches before SetTouchEnable produce neither sound nor action.
        if (TouchEnabled == false)
        {
            return;
        }


        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_BLOCK_TOUCH);


        // An installed handler takes the touch on its own; without one the default is the block
        // information window.
        if (BlockTouchedHandler != null)
        {
            BlockTouchedHandler(BlockID);
        }
        else
        {
            // 블록 인포메이션 창 열기
            GameUI.Get().ShowInformationWindow_BlockInfo(BlockID);
        }
    }
    #endregion

    #region 맵 생성 관련
    /// <summary> 맵 생성 </summary>
    public void CreateMap(string filename)
    {
        // Kept apart from AllBlocksByID so it can be sorted by ID for linking.
        List<BlockBase> blockList = new List<BlockBase>();

        //맵 정보 가져오기
        MapInfo mapinfo = new MapInfo();
        // The map description is loaded by the file name without its directory or extension.
        MapInfoXml.LoadMapInfo(Path.GetFileNameWithoutExtension(filename), ref mapinfo);

        //맵 배경 만들기.
        GameObject obj = MapFactory.CreateMapBackground(mapinfo.BGInfo.ImageName, gameObject, mapinfo.BGInfo.Pos.x, mapinfo.BGInfo.Pos.y);
        // The background goes on the BackGround layer, and its SpriteRenderer is kept for later
        // tinting; the camera limits are set from the same position.
        obj.layer = LayerMask.NameToLayer("BackGround");

        BackGround_Main = obj.GetComponent<SpriteRenderer>();
        //카메라 이동제한 설정.
        GameCamera.Get().SetBackgroundPos(mapinfo.BGInfo.Pos.x, mapinfo.BGInfo.Pos.y);

        //블락 생성
        for (int i = 0; i < mapinfo.Blocks.Count; i++)
        {
            // Each block is spawned from its ID at the map's x/y position, parented under this
            // manager's object.
            GameObject go = MapFactory.CreateBlock(mapinfo.Blocks[i].BlockID, gameObject, mapinfo.Blocks[i].Pos.x, mapinfo.Blocks[i].Pos.y);
            if (go == null)
            {
                common.log.error("Could Not Create Block id = {0}", mapinfo.Blocks[i].BlockID);
            }
            // Each block prefab is expected to carry a BlockBase; it is registered in all indexes
            // before linking.
            BlockBase block = go.GetComponent<BlockBase>();
            AddBlock(block);
            blockList.Add(block);
        }

        //맵 오브젝트 생성

        for (int i = 0; i < mapinfo.MapObjects.Count; i++)
        {
            // Map objects are spawned by prefab name and indexed by their own MapObjectType.
            var go = MapFactory.CreateMapObject(mapinfo.MapObjects[i].PrefabName, gameObject, mapinfo.MapObjects[i].Pos.x, mapinfo.MapObjects[i].Pos.y);
            MapObjectBase mapobj = go.GetComponent<MapObjectBase>();
            AddMapObject(mapobj);
        }

        //블락을 인덱스 순서로 연결시킴
        blockList.Sort((BlockBase lhs, BlockBase rhs) => { return lhs.BlockID.CompareTo(rhs.BlockID); });

        // Links form a closed ring in ascending ID order, wrapping at both ends. Example with IDs
        // 7, 3, 5 in the file: sorted 3, 5, 7; block 3 gets previous 7 and next 5, and block 7
        // gets previous 5 and next 3.
        for (int i = 0; i < blockList.Count; i++)
        {
            int linkprevidx = i - 1;
            if (linkprevidx < 0)
            {
                linkprevidx = blockList.Count - 1;
            }
            int linknextidx = i + 1;
            if (linknextidx >= blockList.Count)
            {
                linknextidx = 0;
            }
            blockList[i].LinkBlocks(blockList[linkprevidx], blockList[linknextidx]);
        }

        //OnMapCreated호출
        foreach (var item in AllBlocksByID)
        {
            // OnMapCreated runs only after every block is linked, so blocks can rely on their
            // neighbors at this point.
            item.Value.OnMapCreated();
        }

    }

    /// <summary>
    /// Registers one block in the ID map, in its type list and, for GDE_BT_Nation blocks, in its
    /// monopoly group list.
    /// </summary>
    void AddBlock(BlockBase block)
    {
        AllBlocksByID.Add(block.BlockID, block);

        GDE_BlockType type = block.GetDB().BlockType;

        if (!AllBlocksByType.ContainsKey(type))
        {
            List<BlockBase> list = new List<BlockBase>();
            list.Add(block);
            AllBlocksByType.Add(type, list);
        }
        else
        {
            AllBlocksByType[type].Add(block);
        }

        if( type == GDE_BlockType.GDE_BT_Nation )
        {
            if (!AllBlocksByMonopolyGroupID.ContainsKey(block.GetDB().MonopolyID))
            {
                List<BlockBase> list = new List<BlockBase>();
                list.Add(block);
                AllBlocksByMonopolyGroupID.Add(block.GetDB().MonopolyID, list);
            }
            else
            {
                AllBlocksByMonopolyGroupID[block.GetDB().MonopolyID].Add(block);
            }
        }
    }

    /// <summary>
    /// Adds to both the per-type lists and the flat list used for the start hooks and tinting.
    /// </summary>
    void AddMapObject(MapObjectBase mapobj)
    {
        GDE_MapObjectType type = mapobj.MapObjectType;

        if (!AllMapObjectsByType.ContainsKey(type))
        {
            List<MapObjectBase> list = new List<MapObjectBase>();
            list.Add(mapobj);
            AllMapObjectsByType.Add(type, list);
        }
        else
        {
            AllMapObjectsByType[type].Add(mapobj);
        }

        AllMapObject.Add(mapobj);
    }


    #endregion

    #region 인스턴스 관련
    /// <summary>
    /// Creates the manager only when Get reports no instance; the new object sits at the world
    /// origin.
    /// </summary>
    public static void CreateInstance()
    {
        if (AbstractGlobalInstance<GameMapManager>.Get() == null)
        {
            GameObject obj = new GameObject("__MANAGER_MAP");
            obj.transform.position = new Vector3(0, 0, 0);
            obj.AddComponent<GameMapManager>();
        }
    }

    #endregion

    public void OnPlayerArriveBlock(int BlockID, long Who)
    {
        // GetBlock returns null for an unknown ID, so the ID must exist in the map.
        GDE_BlockType type = GetBlock(BlockID).GetDB().BlockType;

        // Only studio and airplane blocks react to arrivals; other types are ignored here.
        if (type == GDE_BlockType.GDE_BT_Studio)
        {
            OnPlayerArriveBlock_Studio(Who);
        }
        else if (type == GDE_BlockType.GDE_BT_Airplane)
        {
            OnPlayerArriveBlock_Airplane(Who);
        }
    }

    public void OnPlayerLeaveBlock(int BlockID, long Who)
    {
        GDE_BlockType type = GetBlock(BlockID).GetDB().BlockType;

        if (type == GDE_BlockType.GDE_BT_Studio)
        {
            OnPlayerLeaveBlock_Studio(Who);
        }
        else if (type == GDE_BlockType.GDE_BT_Airplane)
        {
            OnPlayerLeaveBlock_Airplane(Who);
        }
    }

    void OnPlayerArriveBlock_Studio(long Who)
    {
        // The event goes to the first studio block in map order, whichever BlockID was passed to
        // the caller.
        GetBlock_Studio().OnPlayerArriveStudio(Who);
    }

    void OnPlayerLeaveBlock_Studio(long Who)
    {
        GetBlock_Studio().OnPlayerLeaveStudio(Who);
    }

    void OnPlayerArriveBlock_Airplane(long Who)
    {
        // As with the studio, the first airplane block in map order receives the event.
        GetBlock_Airplane().OnPlayerArriveAirplane(Who);
    }

    void OnPlayerLeaveBlock_Airplane(long Who)
    {
        GetBlock_Airplane().OnPlayerLeaveAirplane(Who);
    }


    #region 스타카드 타입별로 섬네일 찍어오기?

    /// <summary>
    /// FIFO of pending picture requests, handled one per frame in request order.
    /// </summary>
    Queue<BlockPictureInfo> BlockPicures = new Queue<BlockPictureInfo>();

    void BlockPictureUpdate()
    {
        // A picture is taken only while the camera is not mid-capture, shown by a missing camera
        // or a null target texture; after the last queued request the per-frame handler is
        // removed.
        if (BlockPicures.Count > 0)
        {
            if (Cam_BlockPicture == null ||
                Cam_BlockPicture.targetTexture == null)
            {
                BlockPictureInfo BPI = BlockPicures.Dequeue();
                int blockID = BPI.BlockID;

                BPI.Handler(TakeBlockPicture(blockID));

                if (BlockPicures.Count == 0)
                {
                    ClearBlockPictureHandler();
                }
            }
        }
    }


    public void AddBlockID(int blockID, CallbackTexture Complete)
    {
        // Queues a request and installs BlockPictureUpdate; SetBlockPictureHandler keeps an
        // existing handler, so repeated calls add requests without replacing the callback.
        BlockPicures.Enqueue(new BlockPictureInfo(blockID, Complete));

        SetBlockPictureHandler(new CallbackEmpty(BlockPictureUpdate));
    }

    void PrepareBlockPictureCamera()
    {
        // Orthographic camera that renders only the BlockPicture layer; orthographicSize 1 makes
        // the view 2 world units tall, centered 0.25 above the clone's position.
        GameObject camobj = new GameObject("__GAMECAMERA_BLOCK_PICTURE");
        camobj.transform.position = vBlockPictureCamPos;
        camobj.layer = LayerMask.NameToLayer("BlockPicture");
        Cam_BlockPicture = camobj.AddComponent<Camera>();
        Cam_BlockPicture.clearFlags = CameraClearFlags.SolidColor;
        Cam_BlockPicture.orthographic = true;
        Cam_BlockPicture.orthographicSize = 1.0f;
        Cam_BlockPicture.depth = 0;
        Cam_BlockPicture.cullingMask = LayerMask.GetMask("BlockPicture");
    }

    Texture TakeBlockPicture(int BlockID)
    {
        // Renders one block synchronously and returns a new Texture2D, which reaches the caller
        // through the queued handler.
        if (Cam_BlockPicture == null)
        {
            PrepareBlockPictureCamera();
        }

        Cam_BlockPicture.enabled = true;

        // A stripped copy with only sprite and mesh rendering is photographed instead of the live
        // block, so the board block keeps its own layer and position.
        GameObject go = MakeClonePictureObject(GetBlock(BlockID).gameObject);
        go.transform.position = vBlockPictureObjectPos;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;

        // Moving the copy onto the BlockPicture layer is what lets the picture camera's culling
        // mask include it.
        ChangeLayersRecursively_PictureBlock(go.transform);

        // A 512x512 temporary render texture with a 24-bit depth buffer receives the render.
        Cam_BlockPicture.targetTexture = RenderTexture.GetTemporary(snapshotTextureWidth, snapshotTextureHeight, 24);

        Cam_BlockPicture.Render();
        // ReadPixels copies from the active render texture, so it must be made active before
        // reading.
        RenderTexture.active = Cam_BlockPicture.targetTexture;
        Texture2D pTex = new Texture2D(Cam_BlockPicture.targetTexture.width, Cam_BlockPicture.targetTexture.height);
        pTex.ReadPixels(new Rect(0, 0, Cam_BlockPicture.targetTexture.width, Cam_BlockPicture.targetTexture.height), 0, 0);
        // Apply uploads the pixels read on the CPU side so the texture can be drawn.
        pTex.Apply();

        // The target texture is released and unassigned, so the next queued picture can be taken;
        // RenderTexture.active is not reset here.
        RenderTexture.ReleaseTemporary(Cam_BlockPicture.targetTexture);
        Cam_BlockPicture.targetTexture = null;

        // Destroying the root removes the whole cloned hierarchy.
        Destroy(go);


        // The camera stays disabled between captures, so it renders only through the explicit
        // Render call above.
        Cam_BlockPicture.enabled = false;

        return pTex;
    }

    void ChangeLayersRecursively_PictureBlock(Transform trans)
    {
        // Any transform whose name contains ATTACHPOS_FX keeps its layer, and its whole subtree is
        // skipped.
        if (trans.name.IndexOf("ATTACHPOS_FX") != -1)
            return;

        trans.gameObject.layer = LayerMask.NameToLayer("BlockPicture");
        foreach (Transform child in trans)
        {
            ChangeLayersRecursively_PictureBlock(child);
        }
    }

    GameObject MakeClonePictureObject(GameObject TargetObject)
    {
        // The clone starts from the source block's root transform and has no parent.
        return MakeClonePictureObject_Recursively(null, TargetObject.transform);
    }

    GameObject MakeClonePictureObject_Recursively(Transform DestParent, Transform Src)
    {
        // Inactive objects and all their children are skipped, so the picture shows only what is
        // active in the hierarchy; for an inactive root the result is null.
        if (Src.gameObject.activeInHierarchy == true)
        {
            GameObject Dest = new GameObject();
            Dest.name = Src.gameObject.name;

            SpriteRenderer srcSpr = Src.gameObject.GetComponent<SpriteRenderer>();

            if (srcSpr != null)
            {
                // Only display properties are copied: color, flips, sprite and sorting, so the
                // order between layered sprites matches the source.
                SpriteRenderer destSpr = Dest.AddComponent<SpriteRenderer>();
                destSpr.color = srcSpr.color;
                destSpr.flipX = srcSpr.flipX;
                destSpr.flipY = srcSpr.flipY;
                destSpr.sprite = srcSpr.sprite;

                destSpr.sortingLayerID = srcSpr.sortingLayerID;
                destSpr.sortingLayerName = srcSpr.sortingLayerName;
                destSpr.sortingOrder = srcSpr.sortingOrder;
            }

            MeshFilter srcForm = Src.gameObject.GetComponent<MeshFilter>();
            if (srcForm != null)
            {
                MeshFilter destForm = Dest.AddComponent<MeshFilter>();
                destForm.mesh = srcForm.mesh;
            }

            MeshRenderer srcRnd = Src.gameObject.GetComponent<MeshRenderer>();
            if (srcRnd != null)
            {
                MeshRenderer destRnd = Dest.AddComponent<MeshRenderer>();

                destRnd.material = srcRnd.material;
                // Setting sharedMaterial after material leaves the clone drawing with the source's
                // shared material.
                destRnd.sharedMaterial = srcRnd.sharedMaterial;

                destRnd.sortingLayerID = srcRnd.sortingLayerID;
                destRnd.sortingLayerName = srcRnd.sortingLayerName;
                destRnd.sortingOrder = srcRnd.sortingOrder;
            }



            // Local transform values are copied, and SetParent with worldPositionStays false keeps
            // them relative to the cloned parent, so the copy's layout matches the source.
            Dest.transform.localPosition = Src.localPosition;
            Dest.transform.localRotation = Src.localRotation;
            Dest.transform.localScale = Src.localScale;

            Dest.transform.SetParent(DestParent, false);

            foreach (Transform child in Src)
            {
                MakeClonePictureObject_Recursively(Dest.transform, child);
            }
            return Dest;
        }
        else
        {
            return null;
        }

    }

    public void SetBlockPictureHandler(CallbackEmpty handler)
    {
        // Installs a handler only when none is set; an existing one is kept.
        if (BlockPictureHandler == null)
        {
            BlockPictureHandler = handler;
        }
    }

    public void ClearBlockPictureHandler()
    {
        if (BlockPictureHandler != null)
        {
            BlockPictureHandler = null;
        }
    }
    #endregion

    #region 블록효과 관련

    /// <summary>
    /// Added to this object on the first CreateEffect call.
    /// </summary>
    protected GameEffectManager MapEffectMgr;

    public void CreateEffect(string EffectName)
    {
        CheckAndCreateMapEffectManager();
        MapEffectMgr.CreateEffect(EffectName, 0f);
    }

    private void CheckAndCreateMapEffectManager()
    {
        if (MapEffectMgr == null)
        {
            MapEffectMgr = gameObject.AddComponent<GameEffectManager>();
        }
    }
    #endregion

    #region 블록 경고 이펙트 관련

    /// <summary>
    /// Warnings shown so far; kept so HideBlockWarningEffects knows which blocks to stop effects
    /// on.
    /// </summary>
    List<BlockWarningInfo> DisplayBlockWarnings = new List<BlockWarningInfo>();

    /// <summary> 블록 이펙트 경고 보여주기 </summary>
    public void ShowBlockWarningEffects(List<BlockWarningInfo> blockwarnings)
    {
        for (int i = 0; i < blockwarnings.Count; i++)
        {
            // The effect variant depends on whether the warning's owner is on the local player's
            // team.
            if (GameManager.Get().GameStatus.IsSameTeam(blockwarnings[i].Who, GameManager.Get().MyID) == true)
            {
                GetBlock(blockwarnings[i].Block).CreateEffect("Fx_Block_Warning_MyTeam");
            }
            else
            {
                GetBlock(blockwarnings[i].Block).CreateEffect("Fx_Block_Warning_Enemy");
            }
        }

        // Warnings accumulate across calls until HideBlockWarningEffects clears them.
        DisplayBlockWarnings.AddRange(blockwarnings);

        GameUI.Get().ShowHUD_BlockWarning(blockwarnings);
    }

    /// <summary> 블록 이펙트 경고 안보이게 된것 없애기 </summary>
    public void HideBlockWarningEffects()
    {
        for (int i = 0; i < DisplayBlockWarnings.Count; i++)
        {
            // Both variants are stopped, since the list does not record which one was started on
            // the block.
            GetBlock(DisplayBlockWarnings[i].Block).StopEffect("Fx_Block_Warning_MyTeam");
            GetBlock(DisplayBlockWarnings[i].Block).StopEffect("Fx_Block_Warning_Enemy");
        }

        DisplayBlockWarnings.Clear();

        GameUI.Get().HideHUD_BlockWarning();
    }
    #endregion
}

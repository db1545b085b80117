using System.Collections.Generic;
using UnityEngine;
using common;

using common.dto.game;

/// <summary>
/// One player of the match: the token (GamePlayerModel) and dice on the board. Its data is read
/// from the game status (user_info and game_status_player), so it always shows the last applied
/// server state.
/// </summary>
public class GamePlayer : MonoBehaviour
{
    public delegate void CallbackChangeMoney(long StartMoney, long AfterMoney);

    public long UserID { get; protected set; }
    public GamePlayerModelBase Model { get; protected set; }
    public GameDice Dice { get; protected set; }
    public GameDefine.BoardPosition BoardPos { get; protected set; }
    public bool IsMoving { get; protected set; }

    // The info the player was created from; used until the game status holds the user.
    private user_info CreateInfo;
    private int TurnOrder;
    private CallbackChangeMoney OnChangeMoneyHandler;

    private user_info Info
    {
        get { return AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(UserID) ?? CreateInfo; }
    }

    private game_status_player Status
    {
        get { return AbstractGlobalInstance<GameManager>.Get().GameStatus.GetPlayerStatus(UserID); }
    }

    #region Data
    public string Name { get { return Info.name; } }
    public int CharacterID { get { return Info.character_id; } }
    public GDE_TeamColor TeamColor { get { return Info.team_color; } }
    public long Poly { get { return Info.poly; } }
    public bool IsAutoPlay { get { return Info.is_auto_play; } }
    public bool IsBankruptcy { get { return Info.bankruptcy; } }

    public int current_block_id { get { return Status.current_block_id; } }
    public long Money { get { return Status.money; } }
    public int WorldTourCount { get { return Status.world_tour_count; } }
    public int HoldSMCard { get { return Status.hold_sm_card; } }
    public int CurrentBuffID { get { return Status.current_buff.buff_id; } }
    public int CurrentBuffRemainTurn { get { return Status.current_buff.remain_turn; } }

    public int GetStarCardBackID()
    {
        return Info.starcard_back_id;
    }

    /// <summary>
    /// A card of this player's deck by instance id, or null.
    /// </summary>
    public star_card GetStarCard(long StarCardInstID)
    {
        return Info.all_star_cards.Find(card => card.id_instance == StarCardInstID);
    }

    public int GetHoldStarCardCount()
    {
        return Status.hold_star_card.Count;
    }

    public void GetAllHoldStarCardInstanceIDs(ref List<long> InstanceIDs)
    {
        InstanceIDs.Clear();
        InstanceIDs.AddRange(Status.hold_star_card);
    }

    public int GetHoldStarcard_DBID_ByHoldIndex(int HoldIndex)
    {
        star_card card = GetStarCard(Status.hold_star_card[HoldIndex]);
        return card == null ? 0 : card.id_db;
    }

    public BlockBase GetCurrentBlock()
    {
        return AbstractGlobalInstance<GameMapManager>.Get().GetBlock(current_block_id);
    }
    #endregion

    #region Money
    public void SetChangeMoneyCallback(CallbackChangeMoney Handler)
    {
        OnChangeMoneyHandler = Handler;
    }

    /// <summary>
    /// Called by the money operations before the new balance is stored.
    /// </summary>
    public void OnChangeMoney(long StartMoney, long AfterMoney)
    {
        if (OnChangeMoneyHandler != null)
            OnChangeMoneyHandler(StartMoney, AfterMoney);
    }
    #endregion

    #region Board
    public void SetBoardPos(GameDefine.BoardPosition BPos)
    {
        BoardPos = BPos;
        Dice.SetThrowLocation(BPos);
    }

    public Vector3 GetPos()
    {
        return transform.position;
    }

    public void Move(Vector3 Pos)
    {
        transform.position = Pos;
    }

    /// <summary>
    /// Blocks to pass going forward (NextBlock) from the current block to DestBlockID; 0 when it
    /// is not on the ring.
    /// </summary>
    public int CalculateBlockStep(int DestBlockID)
    {
        return CalculateBlockStep(DestBlockID, true);
    }

    public int CalculateBlockStep_Backward(int DestBlockID)
    {
        return CalculateBlockStep(DestBlockID, false);
    }

    private int CalculateBlockStep(int DestBlockID, bool bForward)
    {
        BlockBase start = GetCurrentBlock();
        BlockBase block = start;
        for (int step = 0; step == 0 || block != start; ++step)
        {
            if (block.BlockID == DestBlockID)
                return step;
            block = bForward ? block.NextBlock : block.PreBlock;
        }
        return 0;
    }

    /// <summary>
    /// A moving token enters the next (or previous) block one step at a time.
    /// </summary>
    public void MoveNextBlockID()
    {
        Status.current_block_id = GetCurrentBlock().NextBlock.BlockID;
    }

    public void MovePreBlockID()
    {
        Status.current_block_id = GetCurrentBlock().PreBlock.BlockID;
    }

    public void SetMovingPlayer(bool bMoving)
    {
        IsMoving = bMoving;
    }

    /// <summary>
    /// Sorts the token among the tokens standing on BlockID, by turn order.
    /// </summary>
    public void ControlDepthForMoving(int BlockID)
    {
        Model.ControlRendererDepth(BlockID, TurnOrder);
    }

    public void ChangeSortingLayerForMoving()
    {
        Model.ChangeSortingLayerForMoving();
    }

    /// <summary>
    /// Turn is this player's distance after the turn player, 0 for the turn player itself.
    /// </summary>
    public void OnTurnPlayerChanged(int Turn)
    {
        TurnOrder = Turn;
        Model.OnTurnPlayerChanged(Turn);
        if (!IsMoving)
            ControlDepthForMoving(current_block_id);
    }
    #endregion

    #region Effect
    public void CreateEffect(string EffectName, float Delay = 0f)
    {
        Model.CreateEffect(EffectName, Delay);
    }

    public void OnInvokeBuffEffect(int BuffID)
    {
        Model.OnInvokeBuffEffect(BuffID);
    }
    #endregion

    /// <summary>
    /// Makes the player object under parent with its token and dice; the dice are registered with
    /// GameDiceManager.
    /// </summary>
    public static GamePlayer CreateGamePlayer(user_info Info, Transform parent)
    {
        GameObject go = new GameObject("__PLAYER_" + Info.account_uid);
        go.transform.SetParent(parent, false);

        GamePlayer player = go.AddComponent<GamePlayer>();
        player.UserID = Info.account_uid;
        player.CreateInfo = Info;

        GDS_ClientDefine.GDS_Character chara = GameDB.instance.FindCharacter(Info.character_id);
        player.Model = GamePlayerModel.CreateGamePlayerModel(player, Info.team_color, chara.ModelName, go.transform, 0);

        player.Dice = GameDice.CreateGameDice(string.Empty, Info.dice_id, AbstractGlobalInstance<GameDiceManager>.Get().transform);
        AbstractGlobalInstance<GameDiceManager>.Get().AddDice(player.UserID, player.Dice);

        return player;
    }
}

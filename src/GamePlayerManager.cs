/*
 * Owns every GamePlayer in a match, keyed by account ID, and answers lookups by ID, block, board
 * position or star card. Players are built either from a user list through CreateAllPlayers, or
 * through Init, which creates any missing from GameManager's GameStatus. Init also places each
 * player on its current block and assigns board corners so the local player is first.
 * ApplyGameStatus later only re-places existing players. OnChangedTurnPlayer tells each player its
 * seat distance from the turn player, then notifies GameUI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using common.logic.game;
using common.dto.game;

using gamedb;

public class GamePlayerManager : AbstractGlobalInstance<GamePlayerManager>
{
	/// <summary>
	/// Keyed by GamePlayer.UserID; both CreateAllPlayers and InitAllPlayers use Dictionary.Add,
	/// which throws on a duplicate ID.
	/// </summary>
	private Dictionary<long,GamePlayer> 	AllPlayers = new Dictionary<long,GamePlayer>();
    /// <summary>
    /// Set only when InitAllPlayers meets the user matching GameManager.MyID; until then it stays
    /// 0.
    /// </summary>
    public long MyAccountID { get; protected set; }


	public void CreateAllPlayers( List<common.dto.user_info> all_user_infos )
	{
		for ( int i=0; i<all_user_infos.Count; ++i )
		{
			var newPlayer = GamePlayer.CreateGamePlayer( new common.dto.game.user_info(all_user_infos[i]), this.transform );

			AllPlayers.Add( newPlayer.UserID, newPlayer );
		}
	}
    public void Init()
    {
        InitAllPlayers();
    }

	private void InitAllPlayers()
	{
        int MyIdx = -1;
		// GameStatus index order is the seat order used for board corners and turn offsets.
		for ( int i=0; i< AbstractGlobalInstance<GameManager>.Get().GameStatus.UserCount; ++i )
		{
            user_info user = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfoByIndex(i);

            GamePlayer player = GetPlayer(user.account_uid);
			// Players made earlier by CreateAllPlayers are reused instead of duplicated.
			if ( player == null )
			{
				player = GamePlayer.CreateGamePlayer( user, this.transform );
				AllPlayers.Add( player.UserID, player );
			}
            
            if ( user.account_uid == AbstractGlobalInstance<GameManager>.Get().MyID )
            {
                MyAccountID = user.account_uid;
                MyIdx = i;
            }

            InitPlayerPosition(player, player.current_block_id);
		}

        // Runs after the loop because it needs MyIdx.
        SetAllPlayerBoardPos(MyIdx);
    }
    void InitPlayerPosition(GamePlayer Who, int BlockID)
    {
        // Moves the player to the block's PLAYER attach point in world space.
        BlockBase CurrentBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(BlockID);
        var trStartPos = CurrentBlock.GetAttachPos(BlockBase.AttachPos.PLAYER);


        Who.transform.position = trStartPos.position;
    }

    public void ApplyGameStatus()
    {
        for ( int i=0; i< AbstractGlobalInstance<GameManager>.Get().GameStatus.UserCount; ++i )
		{
            user_info user = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfoByIndex(i);

            // Unlike InitAllPlayers, no player is created here, so every user in GameStatus must
            // already be in AllPlayers.
            GamePlayer player = GetPlayer(user.account_uid);

            InitPlayerPosition(player, player.current_block_id);
		}
    }

    void SetAllPlayerBoardPos(int MyIdx)
    {
        List<long> IDS = new List<long>();
        // Walks the seats starting from the local player and wraps with modulo. For example, with
        // MyIdx 2 of 4 users, the indices are 2, 3, 0, 1, so the local player lands in list slot
        // 0.
        for (int i = MyIdx; i < AbstractGlobalInstance<GameManager>.Get().GameStatus.UserCount + MyIdx; ++i)
        {
            user_info user = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfoByIndex(i % AbstractGlobalInstance<GameManager>.Get().GameStatus.UserCount );

            IDS.Add(user.account_uid);
        }
        for (int i = 0; i < IDS.Count; ++i)
        {
            user_info user = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(IDS[i]);

            GamePlayer player = GetPlayer(user.account_uid);

            // List slot 0, the local player, always gets BoardPosition.RB.
            player.SetBoardPos(GetBoadPos(i, IDS.Count));
        }
    }
    GameDefine.BoardPosition GetBoadPos(int Idx, int TotalPlayerCount)
    {
        // Two players take opposite corners: RB and LT.
        if (TotalPlayerCount == 2)
        {
            if (Idx == 0) return GameDefine.BoardPosition.RB;
            else return GameDefine.BoardPosition.LT;
        }
        if (TotalPlayerCount == 3)
        {
            // Three players: slot 0 RB, slot 1 LT, slot 2 RT.
            if (Idx == 0) return GameDefine.BoardPosition.RB;
            else if (Idx == 1) return GameDefine.BoardPosition.LT;
            else return GameDefine.BoardPosition.RT;
        }
        else if ( TotalPlayerCount == 4 )
        {
            // Four players go round the board: RB, LB, LT, RT.
            if (Idx == 0) return GameDefine.BoardPosition.RB;
            else if (Idx == 1) return GameDefine.BoardPosition.LB;
            else if (Idx == 2) return GameDefine.BoardPosition.LT;
            else return GameDefine.BoardPosition.RT;
        }

        // Any other player count puts everyone at RB.
        return GameDefine.BoardPosition.RB;
    }

    public GamePlayer GetPlayer( long UserID )
	{
        if (AllPlayers.ContainsKey(UserID))
        {
            return AllPlayers[UserID];
        }
        // Returns null for an unknown ID instead of throwing.
        return null;
	}
    public GamePlayer GetPlayerByCurBlockID(int BlockID)
    {
        // Returns the first match in dictionary order, so only one of several players on the same
        // block is found.
        foreach ( var pair in AllPlayers )
        {
            if ( pair.Value.current_block_id == BlockID )
            {
                return pair.Value;
            }
        }
        return null;
    }
    public GamePlayer GetPlayerByBoardPos(GameDefine.BoardPosition BPos)
    {
        foreach (var pair in AllPlayers)
        {
            if (pair.Value.BoardPos == BPos)
            {
                return pair.Value;
            }
        }
        return null;
    }
    public GamePlayer GetMe()
    {
        return GetPlayer(MyAccountID);
    }

    /// <summary>
    /// Finds the player holding the star card with this UID. It returns 0 when no player holds it.
    /// </summary>
    public long GetCasterID( long starcardUID )
    {
        foreach ( var pair in AllPlayers )
        {
            var ff = pair.Value.GetStarCard(starcardUID);
            if (ff != null)
            {
                return pair.Value.UserID;
            }
        }
        return 0;
    }


    public void OnChangedTurnPlayer( long TurnPlayerID )
    {
        // Seat index of the turn player in GameStatus order. Turn offsets below are counted from
        // it.
        int BaseIdx = -1;
        for ( int i=0; i<AbstractGlobalInstance<GameManager>.Get().GameStatus.UserCount; ++i )
        {
            var user = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfoByIndex(i);
            if ( user.account_uid == TurnPlayerID )
            {
                BaseIdx = i;
                break;
            }
        }

        for (int i = 0; i < AbstractGlobalInstance<GameManager>.Get().GameStatus.UserCount; ++i)
        {
            var user = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfoByIndex(i);
            var player = this.GetPlayer( user.account_uid );


            // Turn is the seat distance after the current turn player. For example, with i=1 and
            // BaseIdx=3 in a four-player game, Dif is -2, Mod is -2 and Turn is 2.
            int Dif = i - BaseIdx;
            int Mod = Dif % AbstractGlobalInstance<GameManager>.Get().GameStatus.UserCount;
            // C# % keeps the sign of the dividend, so negative differences are moved into the
            // 0..UserCount-1 range.
            int Turn = Dif >= 0 ? Mod : Mod + AbstractGlobalInstance<GameManager>.Get().GameStatus.UserCount;

            player.OnTurnPlayerChanged(Turn);
        }

        // Called after every player is updated, so the UI sees players' new turn state.
        AbstractGlobalInstance<GameUI>.Get().OnTurnPlayerChanged(TurnPlayerID);
    }


#region ³™¿”À“¸
    public int GetStudioPlayerCount()
    {
        int Count=0;
        foreach ( var pair in AllPlayers )
        {
            // Counts players whose current block's DB type is Studio.
            if ( pair.Value.GetCurrentBlock().GetDB().BlockType == GDE_BlockType.GDE_BT_Studio )
            {
                ++Count;
            }
        }
        return Count;
    }
    public int GetAirplanePassengers(ref List<long> Passengers)
    {
        int Count=0;
        foreach ( var pair in AllPlayers )
        {
            if ( pair.Value.GetCurrentBlock().GetDB().BlockType == GDE_BlockType.GDE_BT_Airplane )
            {
                // Appends to the caller's list without clearing it, and returns only the number
                // added by this call.
                Passengers.Add(pair.Key);
                ++Count;
            }
        }
        return Count;
    }
#endregion

    public static void CreateInstance ()
	{
        // Creates the manager object only once; later calls do nothing while an instance exists.
        if ( AbstractGlobalInstance<GamePlayerManager>.Get() == null )
        {
			var goMgr = new GameObject( "__MANAGER_PLAYER" );
			goMgr.transform.position = Vector3.zero;
			goMgr.AddComponent<GamePlayerManager> ();
        }
    }
}

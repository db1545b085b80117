/*
 * Holds the in-memory state of one board game: the users in turn order, per-player and per-block
 * status keyed by id, a global record and a list of ghost cards, and it answers lookups against
 * them. Users are found by scanning the list for an account id or a team colour, while players and
 * blocks are found by dictionary key. Team logic pairs colours into two fixed partnerships, and
 * the friend and same-team queries look up a user's colour, map it to its partner colour and then
 * look up the partner. GameInfo must be set before IsTeamGame or any team query is used, because
 * they read it directly.
 */
using System.Collections.Generic;

using common.dto.game;

namespace common.logic.game
{
    public class GameStatus
    {
        /// Game Info
        public GDS_ClientDefine.GDS_GameInfo GameInfo { get; set; }

        /// <summary>
        /// Read from GameInfo on every call, so it throws NullReferenceException if GameInfo has
        /// not been assigned.
        /// </summary>
        public bool IsTeamGame { get { return GameInfo.Is_TeamPlay; } }
        
        /// State
        public List<user_info> AllUsers = new List<user_info>();

        /// Shorcut Data
        public game_status_global Global = new game_status_global();
        /// <summary>
        /// Keyed by user id; GetPlayerStatus indexes it directly, so every id passed there must
        /// already be present.
        /// </summary>
        public Dictionary<long, game_status_player> AllPlayers = new Dictionary<long, game_status_player>();
        /// <summary>
        /// Keyed by block id; unlike players, a missing block gives null through GetBlockStatus.
        /// </summary>
        public Dictionary<int, game_status_block> AllBlocks = new Dictionary<int, game_status_block>();
        public List<star_card> GhostCards = new List<star_card>();

        public int UserCount { get { return AllUsers.Count; } }
        public int PlayerCount { get { return AllPlayers.Count; } }

        public user_info GetUserInfoByIndex(int Idx)
        {
            // No bounds check: an index outside 0..UserCount-1 throws ArgumentOutOfRangeException.
            return AllUsers[Idx];
        }

        public user_info GetUserInfo(long UserID)
        {
            for (int i = 0; i < AllUsers.Count; i++)
            {
                if (AllUsers[i].account_uid == UserID)
                {
                    return AllUsers[i];
                }
            }
            return null;
        }

        public user_info GetUserInfoByTeamColor(GDE_TeamColor tc)
        {
            for (int i = 0; i < AllUsers.Count; i++)
            {
                if (tc == AllUsers[i].team_color)
                    return AllUsers[i];
            }
            return null;
        }

        /// <summary>
        /// A user's position in AllUsers is returned as their turn order; -1 means the id is not in
        /// the list. Example: with users [A, B, C], B yields 1.
        /// </summary>
        public int GetTurnOrder(long UserID)
        {
            for (int i = 0; i < AllUsers.Count; i++)
            {
                if (AllUsers[i].account_uid == UserID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Searches each user's hand in list order and returns the first card with a matching
        /// instance id; GhostCards is not searched.
        /// </summary>
        public star_card FindStarCard(long starcard_uid)
        {
            foreach (var user in AllUsers)
            {
                for (int i = 0; i < user.all_star_cards.Count; i++)
                    if (user.all_star_cards[i].id_instance == starcard_uid)
                        return user.all_star_cards[i];
            }
            return null;
        }

        public game_status_player GetPlayerStatus(long UserID)
        {
            // Uses the dictionary indexer, so an unknown id throws KeyNotFoundException rather
            // than returning null.
            return AllPlayers[UserID];
        }

        public game_status_block GetBlockStatus(int blockID)
        {
            if (AllBlocks.ContainsKey(blockID))
            {
                return AllBlocks[blockID];
            }
            else
                return null;
        }

        public long GetTaxBankMoney()
        {
            return Global.tax_bank_money;
        }

        public int GetTaxBankPayCount()
        {
            return Global.tax_bank_pay_count;
        }

        /// <summary>
        /// Outside team play, two ids match only when they are equal. In team play an id of 0 never
        /// matches, equal ids always match, and otherwise the first player's partner colour must
        /// equal the second player's colour. Example: Red and Yellow give true because Red's
        /// partner is Yellow, while two Red players give false.
        /// </summary>
        public bool IsSameTeam(long userid_1, long userid_2)
        {
            if (!IsTeamGame)
            {
                return userid_1 == userid_2;
            }
            else
            {
                if (userid_1 == 0 || userid_2 == 0)
                    return false;
                else if (userid_1 == userid_2)
                    return true;
                else
                {
                    GDE_TeamColor color_1 = GetPlayerStatus(userid_1).team_color;
                    GDE_TeamColor color_2 = GetPlayerStatus(userid_2).team_color;

                    GDE_TeamColor friend_color = GetFriendColor(color_1);

                    return friend_color == color_2;
                }
            }
        }

        public long GetFriendUser(long userid)
        {
            if (!IsTeamGame)
            {
                return 0;
            }
            else
            {
                // GetUserInfo returns null for an unknown id, so the id must be in AllUsers or
                // reading team_color throws.
                GDE_TeamColor mycolor = GetUserInfo(userid).team_color;

                GDE_TeamColor friendcolor = GetFriendColor(mycolor);

                user_info ui = GetUserInfoByTeamColor(friendcolor);
                // Returns 0 both when no user holds the partner colour and when that user is
                // bankrupt.
                if (ui != null)
                {
                    if(!ui.bankruptcy)
                        return ui.account_uid;
                }
                return 0;
            }
        }
        /// <summary>
        /// Same lookup as GetFriendUser, but it returns the partner even when that partner is
        /// bankrupt; outside team play it returns 0.
        /// </summary>
        public long GetFriendUser_IgnoreBankruptcy(long userid)
        {
            if (!IsTeamGame)
            {
                return 0;
            }
            else
            {
                GDE_TeamColor mycolor = GetUserInfo(userid).team_color;

                GDE_TeamColor friendcolor = GetFriendColor(mycolor);

                user_info ui = GetUserInfoByTeamColor(friendcolor);

                return ui.account_uid;
            }
        }

        /// <summary>
        /// Fixed pairing: Red with Yellow and Green with Blue; any other colour, including None,
        /// maps to None, so such a player has no partner.
        /// </summary>
        public GDE_TeamColor GetFriendColor(GDE_TeamColor mycolor)
        {
            if (mycolor == GDE_TeamColor.GDE_TC_Red)
                return GDE_TeamColor.GDE_TC_Yellow;
            else if (mycolor == GDE_TeamColor.GDE_TC_Yellow)
                return GDE_TeamColor.GDE_TC_Red;
            else if (mycolor == GDE_TeamColor.GDE_TC_Green)
                return GDE_TeamColor.GDE_TC_Blue;
            else if (mycolor == GDE_TeamColor.GDE_TC_Blue)
                return GDE_TeamColor.GDE_TC_Green;
            else
                return GDE_TeamColor.GDE_TC_None;
        }

    }
    


}

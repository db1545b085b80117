/*
 * Extends the game state with conversion to and from the network record game_status, and with
 * moves of star cards between owners. Out_ToNetData builds a new global record and appends newly
 * constructed user, player, block and ghost-card entries to the target's lists; In_FromNetData
 * rebuilds the global record and overwrites local entries by position or by key.
 * ChangeOwnerConcertHall reads a block's current owner and card, hands the card to the new owner
 * through MoveStarcard, then records the new owner on the block. Card moves treat a source id of 1
 * as the ghost-card list rather than a user.
 */
using System;

using common.dto.game;
namespace common.logic.game
{
    public class GameStatus_NetData : GameStatus
    {
        /// For Serializing
        #region To NetData
        public void Out_ToNetData(ref game_status GameStatus)
        {
            GameStatus.global = new game_status_global(Global);

            Out_ToNetData_User(ref GameStatus);
            Out_ToNetData_Player(ref GameStatus);
            Out_ToNetData_Block(ref GameStatus);
            Out_ToNetData_GhostCard(ref GameStatus);
        }

        private void Out_ToNetData_User(ref game_status GameStatus)
        {
            for (int i = 0; i < AllUsers.Count; i++)
            {
                GameStatus.all_users.Add(new user_info(AllUsers[i]));
            }
        }

        private void Out_ToNetData_Player(ref game_status GameStatus)
        {
            // Players are emitted in the dictionary's enumeration order; the receiving side
            // re-keys them by user_id, so position carries no meaning for them.
            foreach (var Pair in AllPlayers)
            {
                GameStatus.all_players.Add(new game_status_player(Pair.Value));
            }
        }


        private void Out_ToNetData_Block(ref game_status GameStatus)
        {
            foreach (var Pair in AllBlocks)
            {
                GameStatus.all_blocks.Add(new game_status_block(Pair.Value));
            }
        }

        private void Out_ToNetData_GhostCard(ref game_status GameStatus)
        {
            for (int i = 0; i < GhostCards.Count; i++)
            {
                GameStatus.ghost_cards.Add(new star_card(GhostCards[i]));
            }
        }
        #endregion

        #region From NetData
        /// For Deserializing
        public void In_FromNetData(game_status ServerStatus)
        {
            // Global is replaced outright, while the collections below are merged into the
            // existing ones.
            Global = new game_status_global(ServerStatus.global);

            In_FromNetData_User(ServerStatus);
            In_FromNetData_Player(ServerStatus);
            In_FromNetData_Block(ServerStatus);
            In_FromNetData_GhostCard(ServerStatus);
        }

        /// <summary>
        /// Entries are matched by position: incoming index i overwrites local slot i, or is
        /// appended once i passes the end. Local users beyond the incoming count are left in place.
        /// Example: 4 local and 3 incoming users means slots 0 to 2 are replaced and slot 3 is
        /// kept.
        /// </summary>
        private void In_FromNetData_User(game_status ServerStatus)
        {
            for (int i = 0; i < ServerStatus.all_users.Count; i++)
            {
                if (i >= UserCount)
                {
                    AllUsers.Add(new user_info(ServerStatus.all_users[i]));
                }
                else
                {
                    AllUsers[i] = new user_info(ServerStatus.all_users[i]);
                }
            }
        }

        /// <summary>
        /// Matched by user_id rather than by position. The ContainsKey branch avoids Add throwing
        /// on an existing key; if an id repeats in the incoming list, the later entry wins. A local
        /// player absent from the incoming list stays in AllPlayers.
        /// </summary>
        private void In_FromNetData_Player(game_status ServerStatus)
        {
            for (int i = 0; i < ServerStatus.all_players.Count; i++)
            {
                long Key = ServerStatus.all_players[i].user_id;
                if (!AllPlayers.ContainsKey(Key))
                {
                    AllPlayers.Add(Key, new game_status_player(ServerStatus.all_players[i]));
                }
                else
                {
                    AllPlayers[Key] = new game_status_player(ServerStatus.all_players[i]);
                }
            }
        }

        private void In_FromNetData_Block(game_status ServerStatus)
        {
            for (int i = 0; i < ServerStatus.all_blocks.Count; i++)
            {
                // Blocks follow the same rule keyed by block id: later duplicates win and unlisted
                // local blocks are kept.
                int Key = ServerStatus.all_blocks[i].id;
                if (!AllBlocks.ContainsKey(Key))
                {
                    AllBlocks.Add(Key, new game_status_block(ServerStatus.all_blocks[i]));
                }
                else
                {
                    AllBlocks[Key] = new game_status_block(ServerStatus.all_blocks[i]);
                }
            }
        }

        /// <summary>
        /// Positional merge like the users: local ghost cards past the incoming count are retained.
        /// </summary>
        private void In_FromNetData_GhostCard(game_status ServerStatus)
        {
            for (int i = 0; i < ServerStatus.ghost_cards.Count; i++)
            {
                if (i >= GhostCards.Count)
                {
                    GhostCards.Add(new star_card(ServerStatus.ghost_cards[i]));
                }
                else
                {
                    GhostCards[i] = new star_card(ServerStatus.ghost_cards[i]);
                }
            }
        }

        #endregion




        /// <summary>
        /// The block id must exist, because GetBlockStatus returns null for an unknown id and the
        /// owner is read from it without a check.
        /// </summary>
        public void ChangeOwnerConcertHall(int SrcBlockID, long WhoTo)
        {
            game_status_block BlockStatus = GetBlockStatus(SrcBlockID);

            /////////////// Move StarCard /////////////////
            long WhoFrom = BlockStatus.owner_user_id;
            long StarCardInstanceID = BlockStatus.star_card_instance_id;
            MoveStarcard(WhoFrom, StarCardInstanceID, WhoTo);


            // Written last, so the move above uses the previous owner as its source.
            BlockStatus.owner_user_id = WhoTo;
        }

        public void MoveStarcard(long WhoFromID
                                , long StarcardInstanceID
                                , long WhoToID
                                )
        {
            // A source id of 1 selects GhostCards as the source instead of a user's hand.
            if (WhoFromID == 1L)
            {
                MoveStarcard_FromGhost(StarcardInstanceID, WhoToID); 
            }
            else
            {
                user_info user_from = GetUserInfo(WhoFromID);
                user_info user_to = GetUserInfo(WhoToID);

                star_card card_from = null;
                // The first pass finds the card; if it is not there, nothing moves and an error is
                // logged.
                for (int i = 0; i < user_from.all_star_cards.Count; i++)
                {
                    if (user_from.all_star_cards[i].id_instance == StarcardInstanceID)
                    {
                        card_from = user_from.all_star_cards[i];
                        break;
                    }
                }

                if (card_from != null)
                {
                    int RemoveCount = 0;
                    // Scans from the end and stops at the first hit, so only one entry with that
                    // instance id leaves the hand even if the id appears more than once.
                    for (int i = user_from.all_star_cards.Count - 1; i >= 0; i-- )
                    {
                        if (user_from.all_star_cards[i].id_instance == card_from.id_instance)
                        {
                            user_from.all_star_cards.RemoveAt(i);
                            RemoveCount++;
                            break;
                        }
                    }
                    if (RemoveCount != 1)
                    {
                        log.error(">>>>>>>> MoveStarcard() ==> Not Remove Starcard..!!!");
                    }

                    // The recipient gets the same card object, appended at the end of their hand.
                    // Both users must exist, because GetUserInfo returns null for an unknown id.
                    user_to.all_star_cards.Add(card_from);
                }
                else
                {
                    log.error(">>>>>>>> MoveStarcard() ==> Could Not Found Card..!!!");
                }
            }
        }

        /// <summary>
        /// Follows the user-to-user branch with GhostCards as the source list: it finds the card,
        /// removes one matching entry scanning from the end, and appends it to the recipient's
        /// hand, or logs an error when the id is not found.
        /// </summary>
        private void MoveStarcard_FromGhost(long StarcardInstanceID
                                , long WhoToID
                                )
        {
            user_info user_to = GetUserInfo(WhoToID);

            star_card card_from = null;
            for (int i = 0; i < GhostCards.Count; i++)
            {
                if (GhostCards[i].id_instance == StarcardInstanceID)
                {
                    card_from = GhostCards[i];
                    break;
                }
            }

            if (card_from != null)
            {
                int RemoveCount = 0;
                for (int i = GhostCards.Count - 1; i >= 0; i--)
                {
                    if (GhostCards[i].id_instance == card_from.id_instance)
                    {
                        GhostCards.RemoveAt(i);
                        RemoveCount++;
                        break;
                    }
                }
                if (RemoveCount != 1)
                {
                    log.error(">>>>>>>> MoveStarcard_FromGhost() ==> Not Remove Starcard..!!!");
                }

                user_to.all_star_cards.Add(card_from);
            }
            else
            {
                log.error(">>>>>>>> MoveStarcard_FromGhost() ==> Could Not Found Card..!!!");
            }
        }


    }
}

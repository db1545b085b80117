/*
 * Converts each skill action's typed arguments into a flat List<long> and back, and turns such a
 * list into a readable gameplay-log line. For each action type there is a MakeParam builder, a
 * ParseParam reader that expects the same slot order its builder wrote, and a MakeGamePlayLog
 * formatter that parses into fresh locals and formats them. MakeGamePlayLog_SkillAction picks the
 * formatter by GDE_SkillActionType and puts the type name in front, and the two MakeArrayToString
 * helpers render the list parts. Every member is static and no state is kept between calls, so the
 * only ordering rule is that a list must be read by the parser that matches the builder that wrote
 * it.
 */
using System.Collections.Generic;
namespace common.logic.game
{
    public class SkillActionParam
    {
        #region Making
        /// <summary>
        /// Layout: slot 0 holds the buff ID and slots 1 onward hold the block IDs in the order
        /// given. For example, BuffID 7 with blocks [12, 15] yields [7, 12, 15]. An empty block
        /// list still yields a one-slot list holding just the buff ID.
        /// </summary>
        public static List<long> MakeParam_APPLY_BUFF_TO_BLOCK(int BuffID, List<int> TargetBlocks)
        {
            // A new list is built on each call, so the caller can keep or change the result
            // without touching TargetBlocks.
            List<long> p = new List<long>();
            
            p.Clear();
            p.Add(BuffID);
            // Each int block ID widens to long without loss, so the int cast in the parser gives
            // back the same value.
            for( int i = 0; i < TargetBlocks.Count; ++i )
            {
                p.Add(TargetBlocks[i]);
            }

            return p;
        }
        /// <summary>
        /// Reverses MakeParam_APPLY_BUFF_TO_BLOCK: slot 0 becomes BuffID and every later slot is
        /// narrowed to int and appended. TargetBlocks is appended to, not cleared, so pass an empty
        /// list to get only this action's blocks. An empty Params throws on the index read before
        /// anything is written.
        /// </summary>
        public static void ParseParam_APPLY_BUFF_TO_BLOCK(List<long> Params, ref int BuffID, ref List<int> TargetBlocks)
        {
            BuffID = (int)Params[0];

            // Starting at 1 skips the buff ID, so a one-slot list leaves TargetBlocks unchanged.
            for (int i = 1; i < Params.Count; ++i)
            {
                TargetBlocks.Add((int)Params[i]);
            }
        }
        /// <summary>
        /// Example: [7, 12, 15] gives "BuffID=7 TargetBlocks=[12, 15] " with a trailing space. The
        /// locals start at 0 and empty, so the text depends only on Params.
        /// </summary>
        public static string MakeGamePlayLog_APPLY_BUFF_TO_BLOCK(List<long> Params)
        {
            int BuffID = 0;
            List<int> TargetBlocks = new List<int>();
            ParseParam_APPLY_BUFF_TO_BLOCK(Params, ref BuffID, ref TargetBlocks);

            return string.Format("BuffID={0} TargetBlocks={1} ", BuffID, MakeArrayToString(TargetBlocks));
        }
        /// <summary>
        /// Slot 0 is the buff ID and the player IDs follow unchanged as longs, with AddRange
        /// keeping their order.
        /// </summary>
        public static List<long> MakeParam_APPLY_BUFF_TO_PLAYER(int BuffID, List<long> TargetPlayers)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(BuffID);
            p.AddRange(TargetPlayers);

            return p;
        }
        /// <summary>
        /// GetRange(1, Count - 1) copies every slot after the buff ID, and for a one-slot list it
        /// copies nothing. An empty list fails at Params[0] before GetRange runs. The results are
        /// appended to TargetPlayers.
        /// </summary>
        public static void ParseParam_APPLY_BUFF_TO_PLAYER(List<long> Params, ref int BuffID, ref List<long> TargetPlayers)
        {
            BuffID = (int)Params[0];
            TargetPlayers.AddRange(Params.GetRange(1, Params.Count-1));
        }
        /// <summary>
        /// Example: [3, 1001, 1002] formats as "BuffID=3 TargetPlayers=[1001, 1002] ".
        /// </summary>
        public static string MakeGamePlayLog_APPLY_BUFF_TO_PLAYER(List<long> Params)
        {
            int BuffID = 0;
            List<long> TargetPlayers = new List<long>();
            ParseParam_APPLY_BUFF_TO_PLAYER(Params, ref BuffID, ref TargetPlayers);

            return string.Format("BuffID={0} TargetPlayers={1} ", BuffID, MakeArrayToString(TargetPlayers));
        }
        /// <summary>
        /// Same slot layout as the APPLY_BUFF_TO_BLOCK builder, with the buff ID first and then the
        /// block IDs. The two lists cannot be told apart by content, so the action type must travel
        /// with the list for the right parser to be chosen.
        /// </summary>
        public static List<long> MakeParam_APPLY_PASSIVEBUFF_TO_BLOCK(int BuffID, List<int> TargetBlocks)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(BuffID);
            for (int i = 0; i < TargetBlocks.Count; ++i)
            {
                p.Add(TargetBlocks[i]);
            }

            return p;
        }
        /// <summary>
        /// Reads slot 0 as the buff ID and appends slots 1 onward to TargetBlocks as ints. An empty
        /// list throws at the first index.
        /// </summary>
        public static void ParseParam_APPLY_PASSIVEBUFF_TO_BLOCK(List<long> Params, ref int BuffID, ref List<int> TargetBlocks)
        {
            BuffID = (int)Params[0];

            for (int i = 1; i < Params.Count; ++i)
            {
                TargetBlocks.Add((int)Params[i]);
            }
        }
        /// <summary>
        /// Produces the same "BuffID=... TargetBlocks=[...] " text as the non-passive buff
        /// formatter, so only the type prefix added by MakeGamePlayLog_SkillAction tells the two
        /// apart in a log.
        /// </summary>
        public static string MakeGamePlayLog_APPLY_PASSIVEBUFF_TO_BLOCK(List<long> Params)
        {
            int BuffID = 0;
            List<int> TargetBlocks = new List<int>();
            ParseParam_APPLY_PASSIVEBUFF_TO_BLOCK(Params, ref BuffID, ref TargetBlocks);

            return string.Format("BuffID={0} TargetBlocks={1} ", BuffID, MakeArrayToString(TargetBlocks));
        }
        /// <summary>
        /// The list holds only player IDs with no leading header slot, so every slot is a target.
        /// An empty input gives an empty list.
        /// </summary>
        public static List<long> MakeParam_BONUS_MONEY(List<long> TargetPlayers)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.AddRange(TargetPlayers);

            return p;
        }
        /// <summary>
        /// Appends every slot because this layout has no header. An empty Params is accepted and
        /// adds nothing.
        /// </summary>
        public static void ParseParam_BONUS_MONEY(List<long> Params, ref List<long> TargetPlayers)
        {
            TargetPlayers.AddRange(Params);
        }
        /// <summary>
        /// Example: [1001, 1002] formats as "Players=[1001, 1002] ", and an empty list gives
        /// "Players=[] ".
        /// </summary>
        public static string MakeGamePlayLog_BONUS_MONEY(List<long> Params)
        {
           List<long> TargetPlayers = new List<long>();
            ParseParam_BONUS_MONEY(Params,  ref TargetPlayers);

            return string.Format("Players={0} ",  MakeArrayToString(TargetPlayers));
        }
        /// <summary>
        /// Block IDs only, one per slot, with no header value.
        /// </summary>
        public static List<long> MakeParam_DISPOSAL_CONCERT(List<int> TargetBlocks)
        {
            List<long> p = new List<long>();

            p.Clear();
            for (int i = 0; i < TargetBlocks.Count; ++i)
            {
                p.Add(TargetBlocks[i]);
            }

            return p;
        }
        /// <summary>
        /// Every slot is narrowed to int and appended. No index is read up front, so an empty
        /// Params adds nothing and does not throw.
        /// </summary>
        public static void ParseParam_DISPOSAL_CONCERT(List<long> Params, ref List<int> TargetBlocks)
        {
            for (int i = 0; i < Params.Count; ++i)
            {
                TargetBlocks.Add((int)Params[i]);
            }
        }
        /// <summary>
        /// Unlike the buff formatters, this output has no trailing space: [12] gives
        /// "TargetBlocks=[12]".
        /// </summary>
        public static string MakeGamePlayLog_DISPOSAL_CONCERT(List<long> Params)
        {
            List<int> TargetBlocks = new List<int>();
            ParseParam_DISPOSAL_CONCERT(Params,ref TargetBlocks); ;

            return string.Format("TargetBlocks={0}", MakeArrayToString(TargetBlocks));
        }
        /// <summary>
        /// Same header-free block-list layout as the disposal builder.
        /// </summary>
        public static List<long> MakeParam_DOWNGRADE_CONCERT(List<int> TargetBlocks)
        {
            List<long> p = new List<long>();

            p.Clear();
            for (int i = 0; i < TargetBlocks.Count; ++i)
            {
                p.Add(TargetBlocks[i]);
            }

            return p;
        }
        /// <summary>
        /// Appends every slot as an int block ID, and empty input adds nothing.
        /// </summary>
        public static void ParseParam_DOWNGRADE_CONCERT(List<long> Params, ref List<int> TargetBlocks)
        {
            for (int i = 0; i < Params.Count; ++i)
            {
                TargetBlocks.Add((int)Params[i]);
            }
        }
        /// <summary>
        /// Output form matches the disposal formatter, so [4, 8] gives "TargetBlocks=[4, 8]".
        /// </summary>
        public static string MakeGamePlayLog_DOWNGRADE_CONCERT(List<long> Params)
        {
            List<int> TargetBlocks = new List<int>();
            ParseParam_DOWNGRADE_CONCERT(Params, ref TargetBlocks); ;

            return string.Format("TargetBlocks={0}", MakeArrayToString(TargetBlocks));
        }
        /// <summary>
        /// Fixed two-slot layout: slot 0 holds the source block and slot 1 the destination block.
        /// </summary>
        public static List<long> MakeParam_EXCHANGE_CONCERT(int SrcBlockID, int DestBlockID)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(SrcBlockID);
            p.Add(DestBlockID);

            return p;
        }
        /// <summary>
        /// Needs at least two slots. On a one-slot list SrcBlockID is already set when Params[1]
        /// throws. Slots beyond the second are ignored.
        /// </summary>
        public static void ParseParam_EXCHANGE_CONCERT(List<long> Params, ref int SrcBlockID, ref int DestBlockID)
        {
            SrcBlockID = (int)Params[0];
            DestBlockID = (int)Params[1];
        }
        /// <summary>
        /// Example: [5, 9] gives "SrcBlockID=5 DestBlockID=9 ".
        /// </summary>
        public static string MakeGamePlayLog_EXCHANGE_CONCERT(List<long> Params)
        {
            int SrcBlockID = 0;
            int DestBlockID = 0;
            ParseParam_EXCHANGE_CONCERT(Params, ref  SrcBlockID, ref DestBlockID);


            return string.Format("SrcBlockID={0} DestBlockID={1} ", SrcBlockID, DestBlockID);
        }
        /// <summary>
        /// Slot 0 holds Who as a full long and slot 1 the destination block, so the player ID is
        /// kept without narrowing.
        /// </summary>
        public static List<long> MakeParam_HOTLINE(long Who, int DestBlockID)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(Who);
            p.Add(DestBlockID);

            return p;
        }
        /// <summary>
        /// Who is read as a long and only the block slot is narrowed to int. At least two slots are
        /// needed.
        /// </summary>
        public static void ParseParam_HOTLINE(List<long> Params, ref long Who, ref int DestBlockID)
        {
            Who = Params[0];
            DestBlockID = (int)Params[1];
        }
        /// <summary>
        /// Example: [1001, 14] gives "Who=1001 DestBlockID=14 ".
        /// </summary>
        public static string MakeGamePlayLog_HOTLINE(List<long> Params)
        {
            long   Who = 0;
            int DestBlockID = 0;
            ParseParam_HOTLINE(Params, ref  Who,ref DestBlockID);


            return string.Format("Who={0} DestBlockID={1} ", Who, DestBlockID);
        }
        /// <summary>
        /// Slot 0 is the destination block and the player IDs follow from slot 1.
        /// </summary>
        public static List<long> MakeParam_KNOCKBACK(int DestBlockID, List<long> TargetPlayers)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(DestBlockID);
            p.AddRange(TargetPlayers);

            return p;
        }
        /// <summary>
        /// Reads a header and then a list, like the buff-to-player parser, but narrows the header
        /// to int as a block ID. A one-slot list yields no players.
        /// </summary>
        public static void ParseParam_KNOCKBACK(List<long> Params, ref int  DestBlockID, ref List<long> TargetPlayers)
        {
            DestBlockID = (int)Params[0];
            TargetPlayers.AddRange(Params.GetRange(1, Params.Count - 1));
        }
        /// <summary>
        /// Example: [3, 1001, 1002] gives "DestBlockID=3 TargetPlayers=[1001, 1002] ".
        /// </summary>
        public static string MakeGamePlayLog_KNOCKBACK(List<long> Params)
        {
            int DestBlockID = 0;
            List<long> TargetPlayers = new List<long>();
            ParseParam_KNOCKBACK(Params, ref DestBlockID, ref TargetPlayers);
            return string.Format("DestBlockID={0} TargetPlayers={1} ", DestBlockID, MakeArrayToString(TargetPlayers));
        }
        /// <summary>
        /// Same two-slot source and destination layout as the exchange builder.
        /// </summary>
        public static List<long> MakeParam_MOVE_CONCERT(int SrcBlockID, int DestBlockID)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(SrcBlockID);
            p.Add(DestBlockID);

            return p;
        }
        /// <summary>
        /// Reads the source from slot 0 and the destination from slot 1, and needs both slots.
        /// </summary>
        public static void ParseParam_MOVE_CONCERT(List<long> Params, ref int SrcBlockID, ref int DestBlockID)
        {
            SrcBlockID = (int)Params[0];
            DestBlockID = (int)Params[1];
        }
        /// <summary>
        /// Example: [2, 6] gives "SrcBlockID=2 DestBlockID=6 ", the same form as the exchange log.
        /// </summary>
        public static string MakeGamePlayLog_MOVE_CONCERT(List<long> Params)
        {
            int SrcBlockID = 0;
            int DestBlockID = 0;
            ParseParam_MOVE_CONCERT(Params, ref  SrcBlockID, ref DestBlockID);


            return string.Format("SrcBlockID={0} DestBlockID={1} ", SrcBlockID, DestBlockID);
        }
        /// <summary>
        /// Slot 0 is the caller's player ID and the target player IDs follow.
        /// </summary>
        public static List<long> MakeParam_PULLPLAYER(long Caller, List<long> TargetPlayers)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(Caller);
            p.AddRange(TargetPlayers);

            return p;
        }
        /// <summary>
        /// Caller stays a long. GetRange copies the rest, so a list holding only the caller yields
        /// no targets.
        /// </summary>
        public static void ParseParam_PULLPLAYER(List<long> Params, ref long Caller, ref List<long> TargetPlayers)
        {
            Caller = Params[0];
            TargetPlayers.AddRange(Params.GetRange(1, Params.Count - 1));
        }

        /// <summary>
        /// Example: [1001, 1002, 1003] gives "Caller=1001 TargetPlayers=[1002, 1003] ".
        /// </summary>
        public static string MakeGamePlayLog_PULLPLAYER(List<long> Params)
        {
            long Caller = 0;
            List<long> TargetPlayers = new List<long>();
            ParseParam_PULLPLAYER(Params, ref Caller, ref TargetPlayers);
            return string.Format("Caller={0} TargetPlayers={1} ", Caller, MakeArrayToString(TargetPlayers));

        }
        /// <summary>
        /// Header-free block-ID list with one block per slot.
        /// </summary>
        public static List<long> MakeParam_REMOVE_ALLTYPE_BUFF_FROM_BLOCK(List<int> TargetBlocks)
        {
            List<long> p = new List<long>();

            p.Clear();
            for (int i = 0; i < TargetBlocks.Count; ++i)
            {
                p.Add(TargetBlocks[i]);
            }

            return p;
        }
        /// <summary>
        /// Appends each slot as an int, and empty input adds nothing.
        /// </summary>
        public static void ParseParam_REMOVE_ALLTYPE_BUFF_FROM_BLOCK(List<long> Params, ref List<int> TargetBlocks)
        {
            for (int i = 0; i < Params.Count; ++i)
            {
                TargetBlocks.Add((int)Params[i]);
            }
        }
        public static string MakeGamePlayLog_REMOVE_ALLTYPE_BUFF_FROM_BLOCK(List<long> Params)
        {
            List<int> TargetBlocks = new List<int>();
            ParseParam_REMOVE_ALLTYPE_BUFF_FROM_BLOCK(Params, ref TargetBlocks); ;

            return string.Format("TargetBlocks={0}", MakeArrayToString(TargetBlocks));
        }
        /// <summary>
        /// Same block-only layout as the other removal builders, so the list content alone does not
        /// show which removal it belongs to.
        /// </summary>
        public static List<long> MakeParam_REMOVE_BUFF_FROM_BLOCK(List<int> TargetBlocks)
        {
            List<long> p = new List<long>();

            p.Clear();
            for (int i = 0; i < TargetBlocks.Count; ++i)
            {
                p.Add(TargetBlocks[i]);
            }

            return p;
        }
        /// <summary>
        /// Appends every slot as an int block ID.
        /// </summary>
        public static void ParseParam_REMOVE_BUFF_FROM_BLOCK(List<long> Params, ref List<int> TargetBlocks)
        {
            for (int i = 0; i < Params.Count; ++i)
            {
                TargetBlocks.Add((int)Params[i]);
            }
        }
        public static string MakeGamePlayLog_REMOVE_BUFF_FROM_BLOCK(List<long> Params)
        {
            List<int> TargetBlocks = new List<int>();
            ParseParam_REMOVE_BUFF_FROM_BLOCK(Params, ref TargetBlocks); ;

            return string.Format("TargetBlocks={0}",  MakeArrayToString(TargetBlocks));
        }
        /// <summary>
        /// Block IDs only, in the order given, with no header slot.
        /// </summary>
        public static List<long> MakeParam_REMOVE_DEBUFF_FROM_BLOCK(List<int> TargetBlocks)
        {
            List<long> p = new List<long>();

            p.Clear();
            for (int i = 0; i < TargetBlocks.Count; ++i)
            {
                p.Add(TargetBlocks[i]);
            }

            return p;
        }
        /// <summary>
        /// Appends every slot as an int, and an empty list adds nothing.
        /// </summary>
        public static void ParseParam_REMOVE_DEBUFF_FROM_BLOCK(List<long> Params, ref List<int> TargetBlocks)
        {
            for (int i = 0; i < Params.Count; ++i)
            {
                TargetBlocks.Add((int)Params[i]);
            }
        }
        public static string MakeGamePlayLog_REMOVE_DEBUFF_FROM_BLOCK(List<long> Params)
        {
            List<int> TargetBlocks = new List<int>();
            ParseParam_REMOVE_DEBUFF_FROM_BLOCK(Params, ref TargetBlocks); ;

            return string.Format("TargetBlocks={0}", MakeArrayToString(TargetBlocks));
        }
        /// <summary>
        /// Same block-only layout as the other removal builders.
        /// </summary>
        public static List<long> MakeParam_REMOVE_PASSIVE_BUFF_FROM_BLOCK(List<int> TargetBlocks)
        {
            List<long> p = new List<long>();

            p.Clear();
            for (int i = 0; i < TargetBlocks.Count; ++i)
            {
                p.Add(TargetBlocks[i]);
            }

            return p;
        }
        /// <summary>
        /// Reads every slot as a block ID, because there is no header.
        /// </summary>
        public static void ParseParam_REMOVE_PASSIVE_BUFF_FROM_BLOCK(List<long> Params, ref List<int> TargetBlocks)
        {
            for (int i = 0; i < Params.Count; ++i)
            {
                TargetBlocks.Add((int)Params[i]);
            }
        }
        public static string MakeGamePlayLog_REMOVE_PASSIVE_BUFF_FROM_BLOCK(List<long> Params)
        {
            List<int> TargetBlocks = new List<int>();
            ParseParam_REMOVE_PASSIVE_BUFF_FROM_BLOCK(Params, ref TargetBlocks); ;

            return string.Format("TargetBlocks={0}", MakeArrayToString(TargetBlocks));
        }
        /// <summary>
        /// Player IDs only, one per slot, with no header.
        /// </summary>
        public static List<long> MakeParam_REMOVE_ALLTYPE_BUFF_FROM_PLAYER(List<long> TargetPlayers)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.AddRange(TargetPlayers);

            return p;
        }
        /// <summary>
        /// Appends every slot, and empty input adds nothing.
        /// </summary>
        public static void ParseParam_REMOVE_ALLTYPE_BUFF_FROM_PLAYER(List<long> Params, ref List<long> TargetPlayers)
        {
            TargetPlayers.AddRange(Params);
        }
        /// <summary>
        /// Uses the same "Players=[...] " form as the bonus-money log.
        /// </summary>
        public static string MakeGamePlayLog_REMOVE_ALLTYPE_BUFF_FROM_PLAYER(List<long> Params)
        {
            List<long> TargetPlayers = new List<long>();
            ParseParam_REMOVE_ALLTYPE_BUFF_FROM_PLAYER(Params, ref TargetPlayers);

            return string.Format("Players={0} ", MakeArrayToString(TargetPlayers));
        }
        /// <summary>
        /// Same header-free player list as the other player-removal builders.
        /// </summary>
        public static List<long> MakeParam_REMOVE_BUFF_FROM_PLAYER(List<long> TargetPlayers)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.AddRange(TargetPlayers);

            return p;
        }
        /// <summary>
        /// Appends all slots as player IDs.
        /// </summary>
        public static void ParseParam_REMOVE_BUFF_FROM_PLAYER(List<long> Params, ref List<long> TargetPlayers)
        {
            TargetPlayers.AddRange(Params);
        }
        public static string MakeGamePlayLog_REMOVE_BUFF_FROM_PLAYER(List<long> Params)
        {
            List<long> TargetPlayers = new List<long>();
            ParseParam_REMOVE_BUFF_FROM_PLAYER(Params, ref TargetPlayers);

            return string.Format("Players={0} ", MakeArrayToString(TargetPlayers));
        }
        /// <summary>
        /// Player IDs only, in the given order.
        /// </summary>
        public static List<long> MakeParam_REMOVE_DEBUFF_FROM_PLAYER(List<long> TargetPlayers)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.AddRange(TargetPlayers);

            return p;
        }
        /// <summary>
        /// Appends every slot to TargetPlayers without clearing it first.
        /// </summary>
        public static void ParseParam_REMOVE_DEBUFF_FROM_PLAYER(List<long> Params, ref List<long> TargetPlayers)
        {
            TargetPlayers.AddRange(Params);
        }
        public static string MakeGamePlayLog_REMOVE_DEBUFF_FROM_PLAYER(List<long> Params)
        {
            List<long> TargetPlayers = new List<long>();
            ParseParam_REMOVE_DEBUFF_FROM_PLAYER(Params, ref TargetPlayers);

            return string.Format("Players={0} ", MakeArrayToString(TargetPlayers));
        }
        /// <summary>
        /// Slot 0 is the acting player as a long and slot 1 is the target block.
        /// </summary>
        public static List<long> MakeParam_STEALBLOCK(long Who, int TargetBlockID)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(Who);
            p.Add(TargetBlockID);

            return p;
        }
        /// <summary>
        /// Needs two slots, and only the block slot is narrowed to int.
        /// </summary>
        public static void ParseParam_STEALBLOCK(List<long> Params, ref long Who, ref int TargetBlockID)
        {
            Who = Params[0];
            TargetBlockID = (int)Params[1];
        }

        /// <summary>
        /// Example: [1001, 20] gives "Who=1001 TargetBlockID=20 ".
        /// </summary>
        public static string MakeGamePlayLog_STEALBLOCK(List<long> Params)
        {
            long Who = 0;
            int TargetBlockID = 0;
            ParseParam_STEALBLOCK(Params, ref Who, ref TargetBlockID);


            return string.Format("Who={0} TargetBlockID={1} ", Who, TargetBlockID);
        }
        /// <summary>
        /// Same two-slot source and destination layout as the exchange and move builders.
        /// </summary>
        public static List<long> MakeParam_STEALBUFF_CONCERT(int SrcBlockID, int DestBlockID)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(SrcBlockID);
            p.Add(DestBlockID);

            return p;
        }
        /// <summary>
        /// Reads source then destination, and at least two slots are required.
        /// </summary>
        public static void ParseParam_STEALBUFF_CONCERT(List<long> Params, ref int SrcBlockID, ref int DestBlockID)
        {
            SrcBlockID = (int)Params[0];
            DestBlockID = (int)Params[1];
        }
        public static string MakeGamePlayLog_STEALBUFF_CONCERT(List<long> Params)
        {
            int SrcBlockID = 0;
            int DestBlockID = 0;
            ParseParam_STEALBUFF_CONCERT(Params, ref  SrcBlockID, ref DestBlockID);


            return string.Format("SrcBlockID={0} DestBlockID={1} ", SrcBlockID, DestBlockID);
        }
        /// <summary>
        /// Slot 0 is the receiving player and the sources follow. For example, WhoTo 1001 with
        /// WhoFroms [1002, 1003] yields [1001, 1002, 1003].
        /// </summary>
        public static List<long> MakeParam_STEALMONEY(long WhoTo, List<long> WhoFroms)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(WhoTo);
            p.AddRange(WhoFroms);

            return p;
        }
       
        /// <summary>
        /// Reads the recipient from slot 0 and appends the remaining slots to WhoFroms. A one-slot
        /// list gives no sources.
        /// </summary>
        public static void ParseParam_STEALMONEY(List<long> Params, ref long   WhoTo, ref List<long> WhoFroms)
        {
            WhoTo = Params[0];
            WhoFroms.AddRange(Params.GetRange(1, Params.Count - 1));
        }
        /// <summary>
        /// The text starts with a space and has a space before the second "=": [1001, 1002] gives "
        /// WhoTo=1001 WhoFroms =[1002] ". Code that matches log text must allow for that spacing.
        /// </summary>
        public static string MakeGamePlayLog_STEALMONEY(List<long> Params)
        {
            List<long> WhoFroms = new List<long>();
            long WhoTo = 0;
            ParseParam_STEALMONEY(Params, ref WhoTo, ref WhoFroms);
            return string.Format(" WhoTo={0} WhoFroms ={1} ", WhoTo, MakeArrayToString(WhoFroms));
        }
        /// <summary>
        /// Two slots, giver first and receiver second, both full longs, so nothing is narrowed.
        /// </summary>
        public static List<long> MakeParam_TAX_EVASION(long WhoFrom, long WhoTo)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(WhoFrom);
            p.Add(WhoTo);

            return p;
        }
        /// <summary>
        /// Slot 0 is WhoFrom and slot 1 is WhoTo. At least two slots are needed and extra slots are
        /// ignored.
        /// </summary>
        public static void ParseParam_TAX_EVASION(List<long> Params, ref long  WhoFrom, ref long  WhoTo)
        {
            WhoFrom = Params[0];
            WhoTo = Params[1];
          
        }
        /// <summary>
        /// Example: [1001, 1002] gives "WhoFrom=1001 WhoTo=1002 ".
        /// </summary>
        public static string MakeGamePlayLog_TAX_EVASION(List<long> Params)
        {
            long  WhoFrom = 0;
            long  WhoTo = 0;
            ParseParam_TAX_EVASION(Params, ref WhoFrom, ref WhoTo);


            return string.Format("WhoFrom={0} WhoTo={1} ", WhoFrom, WhoTo);
        }

        /// <summary>
        /// Here the block comes first and the player second, the reverse of the HOTLINE and
        /// STEALBLOCK layouts, so only the matching parser reads it correctly.
        /// </summary>
        public static List<long> MakeParam_TRANSFER_CONCERT(int TargetBlockID, long WhoTo)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(TargetBlockID);
            p.Add(WhoTo);

            return p;
        }
        /// <summary>
        /// Slot 0 is narrowed to int as the block and slot 1 stays a long player ID.
        /// </summary>
        public static void ParseParam_TRANSFER_CONCERT(List<long> Params, ref int TargetBlockID, ref long WhoTo)
        {
            TargetBlockID = (int)Params[0];
            WhoTo = Params[1];
        }
        /// <summary>
        /// Example: [20, 1001] gives "TargetBlockID=20 ,WhoTo=1001  ", including the comma and the
        /// two trailing spaces.
        /// </summary>
        public static string MakeGamePlayLog_TRANSFER_CONCERT(List<long> Params)
        {
            long  WhoTo = 0;
            int TargetBlockID = 0;
            ParseParam_TRANSFER_CONCERT(Params, ref  TargetBlockID, ref WhoTo);


            return string.Format("TargetBlockID={0} ,WhoTo={1}  ", TargetBlockID, WhoTo);
        }


        /// <summary>
        /// One slot holding the player ID.
        /// </summary>
        public static List<long> MakeParam_MOVE_PLAYER(long Who)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(Who);
            return p;
        }
        /// <summary>
        /// Reads only slot 0. Extra slots are ignored and an empty list throws.
        /// </summary>
        public static void ParseParam_MOVE_PLAYER(List<long> Params, ref long Who)
        {
            Who = Params[0];
            
        }
        /// <summary>
        /// Example: [1001] gives "Who=1001  " with two trailing spaces.
        /// </summary>
        public static string MakeGamePlayLog_MOVE_PLAYER(List<long> Params)
        {
            long Who = 0;
            ParseParam_MOVE_PLAYER(Params, ref Who);
            return string.Format("Who={0}  ", Who);
        }
        /// <summary>
        /// Single-slot layout that holds only the player ID.
        /// </summary>
        public static List<long> MakeParam_TELEPORT_PLAYER(long Who)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(Who);
            return p;
        }
        /// <summary>
        /// Reads slot 0 only, and needs at least one slot.
        /// </summary>
        public static void ParseParam_TELEPORT_PLAYER(List<long> Params, ref long Who)
        {
            Who = Params[0];

        }
        /// <summary>
        /// Same "Who=...  " form as the move-player log.
        /// </summary>
        public static string MakeGamePlayLog_TELEPORT_PLAYER(List<long> Params)
        {
            long Who = 0;
            ParseParam_TELEPORT_PLAYER(Params, ref Who);
            return string.Format("Who={0}  ", Who);
        }

        /// <summary>
        /// Single-slot layout that holds only the player ID.
        /// </summary>
        public static List<long> MakeParam_ONE_MORE_DICE(long Who)
        {
            List<long> p = new List<long>();

            p.Clear();
            p.Add(Who);
            return p;
        }
        /// <summary>
        /// Reads slot 0 only, and throws on an empty list.
        /// </summary>
        public static void ParseParam_ONE_MORE_DICE(List<long> Params, ref long Who)
        {
            Who = Params[0];

        }
        /// <summary>
        /// Example: [1001] gives "Who=1001  ".
        /// </summary>
        public static string MakeGamePlayLog_ONE_MORE_DICE(List<long> Params)
        {
            long Who = 0;
            ParseParam_ONE_MORE_DICE(Params, ref Who);
            return string.Format("Who={0}  ", Who);
        }


        /// <summary>
        /// Picks the formatter by ActionType and wraps its output as "[type] params". For example,
        /// GDE_SA_ApplyBuffToBlock with [7, 12, 15] gives "[GDE_SA_ApplyBuffToBlock] BuffID=7
        /// TargetBlocks=[12, 15] ". An exception from a formatter given too short a list is not
        /// caught here and reaches the caller.
        /// </summary>
        public static string MakeGamePlayLog_SkillAction(GDE_SkillActionType ActionType, List<long> Params)
        {
            // Stays empty when no case below matches, for example the MOVE_PLAYER, TELEPORT_PLAYER
            // and ONE_MORE_DICE formats, which no case calls. Such a type logs as its bracketed
            // name followed by a single space.
            string ParamString = "";

            switch (ActionType)
            {
                case GDE_SkillActionType.GDE_SA_ApplyBuffToBlock:
                    ParamString = MakeGamePlayLog_APPLY_BUFF_TO_BLOCK(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_ApplyBuffToPlayer:
                    ParamString = MakeGamePlayLog_APPLY_BUFF_TO_PLAYER(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_ApplyPassiveBuffToBlock:
                    ParamString = MakeGamePlayLog_APPLY_PASSIVEBUFF_TO_BLOCK(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_BonusMoney:
                    ParamString = MakeGamePlayLog_BONUS_MONEY(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_DisposalConcert:
                    ParamString = MakeGamePlayLog_DISPOSAL_CONCERT(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_DownGradeConcert:
                    ParamString = MakeGamePlayLog_DOWNGRADE_CONCERT(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_ExchangeConcert:
                    ParamString = MakeGamePlayLog_EXCHANGE_CONCERT(Params);
                    break;


                case GDE_SkillActionType.GDE_SA_HotLine:
                    ParamString = MakeGamePlayLog_HOTLINE(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_KnockBackInRange:
                    ParamString = MakeGamePlayLog_KNOCKBACK(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_MoveConcert:
                    ParamString = MakeGamePlayLog_MOVE_CONCERT(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_PullPlayerInRange:
                    ParamString = MakeGamePlayLog_PULLPLAYER(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_RemoveAllTypeBuffFromBlock:
                    ParamString = MakeGamePlayLog_REMOVE_ALLTYPE_BUFF_FROM_BLOCK(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_RemoveAllTypeBuffFromPlayer:
                    ParamString = MakeGamePlayLog_REMOVE_ALLTYPE_BUFF_FROM_PLAYER(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_RemoveBuffFromBlock:
                    ParamString = MakeGamePlayLog_REMOVE_BUFF_FROM_BLOCK(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_RemoveBuffFromPlayer:
                    ParamString = MakeGamePlayLog_REMOVE_BUFF_FROM_PLAYER(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_RemoveDeBuffFromBlock:
                    ParamString = MakeGamePlayLog_REMOVE_DEBUFF_FROM_BLOCK(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_RemoveDeBuffFromPlayer:
                    ParamString = MakeGamePlayLog_REMOVE_DEBUFF_FROM_PLAYER(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_RemovePassiveBuffFromBlock:
                    ParamString = MakeGamePlayLog_REMOVE_PASSIVE_BUFF_FROM_BLOCK(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_StealBlock:
                    ParamString = MakeGamePlayLog_STEALBLOCK(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_StealBuffConcert:
                    ParamString = MakeGamePlayLog_STEALBUFF_CONCERT(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_StealMoney:
                    ParamString = MakeGamePlayLog_STEALMONEY(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_TaxEvasion:
                    ParamString = MakeGamePlayLog_TAX_EVASION(Params);
                    break;

                case GDE_SkillActionType.GDE_SA_TransferConcert:
                    ParamString = MakeGamePlayLog_TRANSFER_CONCERT(Params);
                    break;
            }

            // For a defined enum value, ToString gives the member name, so the prefix reads as the
            // GDE_SA_ identifier.
            return string.Format("[{0}] {1}", ActionType.ToString(), ParamString);
        }

        #endregion

        #region Helper
        /// <summary>
        /// Joins the values as "[a, b, c]". For example, [3, 5, 9] becomes "[3, 5, 9]", a single
        /// value becomes "[3]" and an empty list becomes "[]".
        /// </summary>
        private static string MakeArrayToString(List<int> int_array)
        {

            string str = "[";
            for (int i = 0; i < int_array.Count; ++i)
            {
                str += int_array[i].ToString();
                // Adds the separator after every element except the last, so the output has no
                // trailing ", ".
                if( i != int_array.Count - 1 )
                    str += ", ";
            }
            str += "]";
            return str;
        }
        /// <summary>
        /// The long overload produces the same format, so player-ID lists and block-ID lists look
        /// the same in logs.
        /// </summary>
        private static string MakeArrayToString(List<long> int_array)
        {

            string str = "[";
            for (int i = 0; i < int_array.Count; ++i)
            {
                str += int_array[i].ToString();
                if (i != int_array.Count - 1)
                    str += ", ";
            }
            str += "]";
            return str;
        }
        #endregion

    }
}

/*
 * Converts the arguments of each game operation to and from a flat List<long>, and turns them into
 * readable log text. Each operation has three methods. The builder appends fields in a fixed
 * order. The parser reads them back by position into ref parameters. The log method runs that
 * parser on fresh locals and formats the result. Enums, bools and ints travel as longs and floats
 * as scaled integers, while variable-length data goes either as a count followed by fixed-width
 * records or as a tail that runs to the end of the list. GetGameOperationParamString finds an
 * operation's group from the id's BEGIN/END range, and that group's switch picks the log method.
 * The class declares no fields, so all data passes through arguments and return values.
 */
using System;
using System.Collections.Generic;

namespace common.logic.game
{
    /// <summary>
    /// Packs, unpacks and logs the parameters of every game operation as a flat List&lt;long&gt;.
    /// Each operation has a MakeParam_, a ParseParam_ and a MakeGamePlayLog_ method. The layout is
    /// positional only, with no field tags. ParseParam_ must read slots in exactly the order
    /// MakeParam_ writes them, so a field added to one side must be added to the other at the same
    /// position. A list shorter than the parser expects throws ArgumentOutOfRangeException from the
    /// List indexer; extra trailing slots are ignored unless the layout is a variable tail.
    /// </summary>
    public class GameOperationParam
    {
        #region MISC


        /// <summary>
        /// Layout: the player id only.
        /// </summary>
        public static List<long> MakeParam_SET_CANCLE_AIRPLANE(long Who)
        {
            // A new list is built on every call and returned to the caller, so nothing is shared
            // or cached between calls.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            // The single slot is the whole payload. The operation id, not the layout, tells this
            // message apart from other one-slot operations.
            OptParams.Add(Who);

            return OptParams;
        }

        /// <summary>
        /// Reads slot 0 into Who. Any slots after the first are left unread, so a longer list still
        /// parses without error.
        /// </summary>
        public static void ParseParam_SET_CANCLE_AIRPLANE(List<long> Params, ref long Who)
        {
            // Idx stays 0 here and is narrowed to int only to index the list.
            long Idx = 0;

            Who = Params[(int)Idx];

        }


        /// <summary>
        /// Parses into a local that starts at 0 and formats it, so the logged value is exactly slot
        /// 0 of Params.
        /// </summary>
        public static string MakeGamePlayLog_SET_CANCLE_AIRPLANE(List<long> Params)
        {
            long Who = 0L;

            ParseParam_SET_CANCLE_AIRPLANE(Params, ref Who);

            // For Params [7] this gives the text "Who =7".
            return string.Format("Who ={0}", Who);
        }


        /// <summary>
        /// Same one-slot layout as SET_CANCLE_AIRPLANE.
        /// </summary>
        public static List<long> MakeParam_CLEAR_CANCLE_AIRPLANE(long Who)
        {
            // Packs exactly as MakeParam_SET_CANCLE_AIRPLANE does. A receiver can tell set from
            // clear only by the operation id sent with the list.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);

            return OptParams;
        }

        /// <summary>
        /// Reads slot 0 into Who. An empty Params throws before Who is assigned, so the caller's
        /// variable keeps its old value.
        /// </summary>
        public static void ParseParam_CLEAR_CANCLE_AIRPLANE(List<long> Params, ref long Who)
        {
            long Idx = 0;

            Who = Params[(int)Idx];

        }


        /// <summary>
        /// Produces the same "Who =" text as the SET log, so the two operations look alike in the
        /// log output.
        /// </summary>
        public static string MakeGamePlayLog_CLEAR_CANCLE_AIRPLANE(List<long> Params)
        {
            long Who = 0L;

            ParseParam_SET_CANCLE_AIRPLANE(Params, ref Who);

            return string.Format("Who ={0}", Who);
        }



        /// <summary>
        /// Unknown ids inside the MISC range produce an empty string.
        /// </summary>
        public static string MakeGamePlayLog_MISC(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so an id in the MISC range with no matching case returns "" and never
            // null.
            string pan_str = "";

            switch (OptID)
            {

                // BEGIN_OPT_MISC is the id that is logged as the set-cancel-airplane operation.
                case GameOperationID.BEGIN_OPT_MISC:
                    pan_str = MakeGamePlayLog_SET_CANCLE_AIRPLANE(array_param);
                    break;
                case GameOperationID.CLEAR_CANCLE_AIRPLANE:
                    pan_str = MakeGamePlayLog_CLEAR_CANCLE_AIRPLANE(array_param);
                    break;
            }


            return pan_str;
        }
        #endregion


        #region ETC
        /// <summary>
        /// The float is sent as whole milliseconds. A wait of 1.5f becomes 1500. Anything under
        /// 0.001 becomes 0 because the cast truncates.
        /// </summary>
        public static List<long> MakeParam_FORCE_SYNC(float waittime)
        {
            // Only one slot is produced, even for a wait of zero, so the parser can always read
            // index 0.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            // The multiplication runs in float before the truncating cast. So 0.0015f gives about
            // 1.5 and becomes 1, and a negative wait keeps its sign: -0.25f becomes -250.
            OptParams.Add((long)(waittime * 1000.0f));

            return OptParams;
        }

        /// <summary>
        /// Undoes MakeParam_FORCE_SYNC only up to the truncation. For example, 1.2345f goes out as
        /// 1234 and comes back as 1.234f.
        /// </summary>
        public static void ParseParam_FORCE_SYNC(List<long> Params, ref float waittime)
        {
            long Idx = 0;

            // The long is narrowed to int before becoming a float. 1500 turns into 1500f here and
            // 1.5f after the next line.
            waittime = (int)Params[(int)Idx];

            // Scales milliseconds back to seconds, undoing the * 1000 in MakeParam_FORCE_SYNC.
            waittime = waittime * 0.001f;
        }


        /// <summary>
        /// Logs the wait in seconds after the round trip, so the logged number shows the truncated
        /// milliseconds and not the original float.
        /// </summary>
        public static string MakeGamePlayLog_FORCE_SYNC(List<long> Params)
        {
            float waittime = 0f;

            ParseParam_FORCE_SYNC(Params, ref waittime);

            // string.Format with no provider uses the current culture, so the decimal separator in
            // the seconds depends on the machine's locale.
            return string.Format("WaitTime={0}", waittime);
        }



        /// <summary>
        /// Only FORCE_SYNC is handled; any other id yields an empty string.
        /// </summary>
        public static string MakeGamePlayLog_ETC(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so an id in the ETC range other than FORCE_SYNC returns "".
            string pan_str = "";
            switch (OptID)
            {
                case GameOperationID.FORCE_SYNC:
                    pan_str = MakeGamePlayLog_FORCE_SYNC(array_param);
                    break;
            }
            return pan_str;
        }

        #endregion



        #region ConcertHall
        /// <summary>
        /// Layout: [who, block, star card instance id, grade as int].
        /// </summary>
        public static List<long> MakeParam_HOST_CONCERTHALL(long who, int block_id,
            long starcard_inst_id,
            GDE_ConcertHallGrade build_grade)
        {
            // Four slots are always produced, whatever the values, so the parser's fixed reads at
            // indices 0 to 3 match exactly.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            // block_id is an int widened to long here, so the (int) cast in the parser gets back
            // the same number.
            OptParams.Add(block_id);
            OptParams.Add(starcard_inst_id);
            // The grade is stored as its numeric value. Reordering or renumbering the
            // GDE_ConcertHallGrade members changes what stored lists decode to.
            OptParams.Add((int)build_grade);


            return OptParams;
        }
        /// <summary>
        /// Reads four fixed positions directly instead of through a running index. A three-slot
        /// list throws on Params[3] after the first three refs are already written.
        /// </summary>
        public static void ParseParam_HOST_CONCERTHALL(List<long> Params,
            ref long who, ref int block_id,
            ref long starcard_inst_id,
            ref GDE_ConcertHallGrade build_grade)
        {

            who = Params[0];
            // The narrowing matches the int written by MakeParam_HOST_CONCERTHALL, so values made
            // by that builder round-trip unchanged.
            block_id = (int)Params[1];
            starcard_inst_id = Params[2];
            // The grade is cast back from int with no range check. An unknown number becomes an
            // undefined GDE_ConcertHallGrade value, and ToString prints it as a number.
            build_grade = (GDE_ConcertHallGrade)(int)Params[3];
        }
        /// <summary>
        /// Parses into four locals, then formats them in the same order as the layout.
        /// </summary>
        public static string MakeGamePlayLog_HOST_CONCERTHALL(List<long> Params)
        {
            long who = 0L;
            int block_id = 0;
            long starcard_inst_id = 0L;
            // This default is only a placeholder and is always overwritten by the parse.
            GDE_ConcertHallGrade build_grade = GDE_ConcertHallGrade.GDE_CHG_OnAir;

            ParseParam_HOST_CONCERTHALL(Params,
                ref who,
                ref block_id,
                ref starcard_inst_id,
                ref build_grade);

            // For a defined value, build_grade.ToString() gives the member name, such as
            // GDE_CHG_OnAir, and not its number.
            return string.Format("Who = {0} BlockID={1} StarCardInstID = {2} BuildGrade = {3}", who, block_id, starcard_inst_id, build_grade.ToString());
        }

        /// <summary>
        /// Layout: [who, block, new grade].
        /// </summary>
        public static List<long> MakeParam_UGRADE_CONCERTHALL(long who, int block_id,
            GDE_ConcertHallGrade build_grade)
        {
            // Three slots with the grade last. Unlike HOST_CONCERTHALL, no star card id sits
            // between the block and the grade.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(block_id);
            OptParams.Add((int)build_grade);

            return OptParams;
        }

        /// <summary>
        /// Reads who, block and grade from slots 0, 1 and 2. Anything past slot 2 is ignored.
        /// </summary>
        public static void ParseParam_UGRADE_CONCERTHALL(List<long> Params,
            ref long who, ref int block_id, ref GDE_ConcertHallGrade build_grade)
        {


            who = Params[0];
            block_id = (int)Params[1];
            // Slot 2 is the grade here. A four-slot HOST_CONCERTHALL list given to this parser
            // would have its star card id read as a grade.
            build_grade = (GDE_ConcertHallGrade)(int)Params[2];
        }
        /// <summary>
        /// Parses into locals and logs who, block and grade in layout order.
        /// </summary>
        public static string MakeGamePlayLog_UGRADE_CONCERTHALL(List<long> Params)
        {
            long who = 0L;
            int block_id = 0;
            GDE_ConcertHallGrade grade = GDE_ConcertHallGrade.GDE_CHG_OnAir;

            ParseParam_UGRADE_CONCERTHALL(Params, ref who, ref block_id, ref grade);

            // The enum is passed to string.Format directly, so its ToString gives the member name
            // for a defined value.
            return string.Format("Who = {0} BlockID={1} Grade = {2}", who, block_id, grade);
        }

        /// <summary>
        /// Same layout as UGRADE_CONCERTHALL: [who, block, grade].
        /// </summary>
        public static List<long> MakeParam_DOWNGRADE_CONCERTHALL(long who, int block_id,
            GDE_ConcertHallGrade build_grade)
        {
            // Packs exactly as MakeParam_UGRADE_CONCERTHALL does, so the two can only be told
            // apart by the operation id.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(block_id);
            OptParams.Add((int)build_grade);

            return OptParams;
        }
        /// <summary>
        /// Reads the three slots in the same order the builder writes them, with the grade cast
        /// back from int.
        /// </summary>
        public static void ParseParam_DOWNGRADE_CONCERTHALL(List<long> Params,
            ref long who, ref int block_id, ref GDE_ConcertHallGrade build_grade)
        {

            who = Params[0];
            block_id = (int)Params[1];
            build_grade = (GDE_ConcertHallGrade)(int)Params[2];
        }
        /// <summary>
        /// Same text format as the upgrade log. The operation's direction is not visible in the
        /// string itself.
        /// </summary>
        public static string MakeGamePlayLog_DOWNGRADE_CONCERTHALL(List<long> Params)
        {
            long who = 0L;
            int block_id = 0;
            GDE_ConcertHallGrade grade = GDE_ConcertHallGrade.GDE_CHG_OnAir;

            ParseParam_DOWNGRADE_CONCERTHALL(Params, ref who, ref block_id, ref grade);


            return string.Format("Who = {0} BlockID={1} Grade = {2}", who, block_id, grade);
        }


        /// <summary>
        /// Layout: only the block ids, with no owner and no count. An empty list encodes to an
        /// empty parameter list.
        /// </summary>
        public static List<long> MakeParam_DISPOSAL_CONCERTHALL(List<int> block_id_list)
        {
            // The output has exactly one slot per input id, in input order. Three ids give a
            // three-slot list.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            // Each int block id is widened to long, so the (int) cast in
            // ParseParam_DISPOSAL_CONCERTHALL restores it exactly.
            for (int index = 0; index < block_id_list.Count; ++index)
                OptParams.Add(block_id_list[index]);

            return OptParams;
        }
        /// <summary>
        /// Appends without clearing, so a caller reusing a list keeps its older ids.
        /// </summary>
        public static void ParseParam_DISPOSAL_CONCERTHALL(List<long> Params,
            ref List<int> block_id_list)
        {

            // Every slot is taken as a block id, because the layout reserves none for a count or
            // owner. An empty Params adds nothing and does not throw.
            for (int index = 0; index < Params.Count; ++index)
                block_id_list.Add((int)Params[index]);
        }
        /// <summary>
        /// Parses into a new empty list, so the text holds only this message's ids even though the
        /// parser appends.
        /// </summary>
        public static string MakeGamePlayLog_DISPOSAL_CONCERTHALL(List<long> Params)
        {
            List<int> block_id_list = new List<int>();
            ParseParam_DISPOSAL_CONCERTHALL(Params, ref block_id_list);

            // The ids are passed as an array in the order they were packed.
            return string.Format("BlockIDs = {0}", common.util.convert.ConvertIntArrayToString(block_id_list.ToArray()));
        }

        /// <summary>
        /// Layout: [who, block, star card instance id, target grade].
        /// </summary>
        public static List<long> MakeParam_TAKEOVER_CONCERTHALL(long who, int block_id, long starcard_inst_id, GDE_ConcertHallGrade to_grade)
        {
            // Four slots in the same order as HOST_CONCERTHALL, so the same index positions decode
            // both.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(block_id);
            OptParams.Add(starcard_inst_id);
            // The target grade is stored as its int value, matching the cast back in
            // ParseParam_TAKEOVER_CONCERTHALL.
            OptParams.Add((int)to_grade);

            return OptParams;
        }
        /// <summary>
        /// Reads the four slots by fixed index, with no running counter.
        /// </summary>
        public static void ParseParam_TAKEOVER_CONCERTHALL(List<long> Params,
            ref long who, ref int block_id, ref long starcard_inst_id, ref GDE_ConcertHallGrade to_grade)
        {


            who = Params[0];
            block_id = (int)Params[1];
            starcard_inst_id = Params[2];
            // The grade comes back from its int value without a range check, as in the other
            // concert hall parsers.
            to_grade = (GDE_ConcertHallGrade)(int)Params[3];

        }
        /// <summary>
        /// Parses into locals and formats the target grade through its enum ToString.
        /// </summary>
        public static string MakeGamePlayLog_TAKEOVER_CONCERTHALL(List<long> Params)
        {
            long who = 0L;
            int block_id = 0;
            long starcard_inst_id = 0L;
            GDE_ConcertHallGrade to_grade = GDE_ConcertHallGrade.GDE_CHG_OnAir;

            ParseParam_TAKEOVER_CONCERTHALL(Params, ref who, ref block_id, ref starcard_inst_id, ref to_grade);

            return string.Format("Who={0} BlockID = {1} StarCardInstID = {2} ToGrade = {3}", who, block_id, starcard_inst_id, to_grade);
        }

        /// <summary>
        /// Layout: [from player, to player, the block being handed over].
        /// </summary>
        public static List<long> MakeParam_TRANSFER_CONCERTHALL(long who, long who_to, int self_block_id)
        {
            // Both player ids are full longs and come first, and the single block id is last. This
            // differs from most layouts here, where a block follows one player id.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(who_to);
            OptParams.Add(self_block_id);

            return OptParams;
        }
        /// <summary>
        /// Reads the giver, the receiver and then the block, matching the builder's write order.
        /// </summary>
        public static void ParseParam_TRANSFER_CONCERTHALL(List<long> Params,
            ref long who, ref long who_to, ref int self_block_id)
        {


            who = Params[0];
            who_to = Params[1];
            // Only the block id is narrowed. Both player ids are read back as full longs.
            self_block_id = (int)Params[2];
        }
        /// <summary>
        /// Parses into locals and logs the giver, the receiver and the block.
        /// </summary>
        public static string MakeGamePlayLog_TRANSFER_CONCERTHALL(List<long> Params)
        {
            long who = 0L;
            long who_to = 0L;
            int self_block_id = 0;
            ParseParam_TRANSFER_CONCERTHALL(Params, ref who, ref who_to, ref self_block_id);


            return string.Format("Who={0} WhoTo = {1} SelfBlockID = {2}", who, who_to, self_block_id);
        }

        /// <summary>
        /// Layout: [who, own block, other block].
        /// </summary>
        public static List<long> MakeParam_EXCHANGE_CONCERTHALL(long who, int self_block_id, int enemy_block_id)
        {
            // Both block ids are ints widened to long. The mover's id comes first.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(self_block_id);
            OptParams.Add(enemy_block_id);

            return OptParams;
        }
        /// <summary>
        /// Reads the player and then the two block ids, in builder order.
        /// </summary>
        public static void ParseParam_EXCHANGE_CONCERTHALL(List<long> Params,
            ref long who, ref int self_block_id, ref int enemy_block_id)
        {


            who = Params[0];
            self_block_id = (int)Params[1];
            enemy_block_id = (int)Params[2];

        }
        /// <summary>
        /// Logs the own block before the other block, matching slots 1 and 2.
        /// </summary>
        public static string MakeGamePlayLog_EXCHANGE_CONCERTHALL(List<long> Params)
        {
            long who = 0L;
            int self_block_id = 0;
            int enemy_block_id = 0;

            ParseParam_EXCHANGE_CONCERTHALL(Params, ref who, ref self_block_id, ref enemy_block_id);

            // The output ends with a trailing space after the last value.
            return string.Format("Who={0} SelfBlockID = {1} EnemyBlockID = {2} ", who, self_block_id, enemy_block_id);
        }


        /// <summary>
        /// Layout: [who, own block, target block].
        /// </summary>
        public static List<long> MakeParam_MOVE_CONCERTHALL(long who, int self_block_id, int enemy_block_id)
        {
            // Same three-slot shape as EXCHANGE_CONCERTHALL: the player, then the source block,
            // then the target block.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(self_block_id);
            OptParams.Add(enemy_block_id);

            return OptParams;
        }
        /// <summary>
        /// Reads the slots in the order MakeParam_MOVE_CONCERTHALL writes them.
        /// </summary>
        public static void ParseParam_MOVE_CONCERTHALL(List<long> Params,
            ref long who, ref int self_block_id, ref int enemy_block_id)
        {


            who = Params[0];
            self_block_id = (int)Params[1];
            enemy_block_id = (int)Params[2];

        }
        /// <summary>
        /// Produces text with the labels SelfBlockID and EmptyBlockID for slots 1 and 2.
        /// </summary>
        public static string MakeGamePlayLog_MOVE_CONCERTHALL(List<long> Params)
        {
            long who = 0L;
            int self_block_id = 0;
            int enemy_block_id = 0;

            ParseParam_EXCHANGE_CONCERTHALL(Params, ref who, ref self_block_id, ref enemy_block_id);

            return string.Format("Who={0} SelfBlockID = {1} EmptyBlockID = {2} ", who, self_block_id, enemy_block_id);
        }




        /// <summary>
        /// Layout: [who, own block, destination block].
        /// </summary>
        public static List<long> MakeParam_STEAL_BUFF_CONCERTHALL(long who, int self_block_id, int dest_block_id)
        {
            // Three slots: the player, the block buffs are taken from, and the destination block.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(self_block_id);
            OptParams.Add(dest_block_id);

            return OptParams;
        }
        /// <summary>
        /// Slots 1 and 2 are narrowed to int because the builder wrote them from ints.
        /// </summary>
        public static void ParseParam_STEAL_BUFF_CONCERTHALL(List<long> Params,
            ref long who, ref int self_block_id, ref int dest_block_id)
        {


            who = Params[0];
            self_block_id = (int)Params[1];
            dest_block_id = (int)Params[2];
        }
        /// <summary>
        /// Formats the player, own block and destination block with a trailing space.
        /// </summary>
        public static string MakeGamePlayLog_STEAL_BUFF_CONCERTHALL(List<long> Params)
        {
            long who = 0L;
            int self_block_id = 0;
            int dest_block_id = 0;

            ParseParam_EXCHANGE_CONCERTHALL(Params, ref who, ref self_block_id, ref dest_block_id);

            return string.Format("Who={0} SelfBlockID = {1} DestBlockID = {2} ", who, self_block_id, dest_block_id);
        }

        /// <summary>
        /// Layout matches HOST_CONCERTHALL: [who, block, star card instance id, grade].
        /// </summary>
        public static List<long> MakeParam_MAKE_GHOSTCITY_FOR_GAMESTART(long who, int blockid,
            long ghostcity_starcard_inst_id, GDE_ConcertHallGrade grade)
        {
            // The same four slots and order as HOST_CONCERTHALL, so one index scheme decodes both.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(blockid);
            OptParams.Add(ghostcity_starcard_inst_id);
            OptParams.Add((int)grade);

            return OptParams;
        }

        /// <summary>
        /// Reads slots 0 to 3 by fixed index. Slot 2 is the star card instance id, kept as a full
        /// long.
        /// </summary>
        public static void ParseParam_MAKE_GHOSTCITY_FOR_GAMESTART(List<long> Params,
                    ref long who, ref int blockid, ref long ghostcity_starcard_inst_id, ref GDE_ConcertHallGrade grade)
        {


            who = Params[0];
            blockid = (int)Params[1];
            ghostcity_starcard_inst_id = Params[2];
            grade = (GDE_ConcertHallGrade)(int)Params[3];
        }
        /// <summary>
        /// Parses into four locals and formats them with snake_case labels that differ from the
        /// HOST log's labels.
        /// </summary>
        public static string MakeGamePlayLog_MAKE_GHOSTCITY_FOR_GAMESTART(List<long> Params)
        {
            long who = 0L;
            int blockid = 0;
            long ghostcity_starcard_inst_id = 0L;
            GDE_ConcertHallGrade grade = GDE_ConcertHallGrade.GDE_CHG_OnAir;

            ParseParam_MAKE_GHOSTCITY_FOR_GAMESTART(Params, ref who, ref blockid, ref ghostcity_starcard_inst_id, ref grade);

            // The output ends with a trailing space after the grade.
            return string.Format("Who={0} block = {1} ghostcity_starcard_inst_id = {2} ghost_city_grade = {3} ",
                who, blockid, ghostcity_starcard_inst_id, grade);
        }

        /// <summary>
        /// Same pattern as the other group switches: BEGIN_OPT_CONCERTHALLL doubles as the host
        /// operation.
        /// </summary>
        public static string MakeGamePlayLog_ConcertHall(GameOperationID game_operation_id, List<long> array_param)
        {
            // Starts empty, so a concert hall id with no case below returns "".
            string pan_str = "";

            switch (game_operation_id)
            {
                // BEGIN_OPT_CONCERTHALLL is spelled with three L's here and in the range check in
                // GetGameOperationParamString, and it is the id logged as the host operation.
                case GameOperationID.BEGIN_OPT_CONCERTHALLL:
                    pan_str = MakeGamePlayLog_HOST_CONCERTHALL(array_param);
                    break;
                case GameOperationID.UGRADE_CONCERTHALL:
                    pan_str = MakeGamePlayLog_UGRADE_CONCERTHALL(array_param);
                    break;
                case GameOperationID.DOWNGRADE_CONCERTHALL:
                    pan_str = MakeGamePlayLog_DOWNGRADE_CONCERTHALL(array_param);
                    break;
                case GameOperationID.DISPOSAL_CONCERTHALL:
                    pan_str = MakeGamePlayLog_DISPOSAL_CONCERTHALL(array_param);
                    break;
                case GameOperationID.TAKEOVER_CONCERTHALL:
                    pan_str = MakeGamePlayLog_TAKEOVER_CONCERTHALL(array_param);
                    break;
                case GameOperationID.TRANSFER_CONCERTHALL:
                    pan_str = MakeGamePlayLog_TRANSFER_CONCERTHALL(array_param);
                    break;
                case GameOperationID.EXCHANGE_CONCERTHALL:
                    pan_str = MakeGamePlayLog_EXCHANGE_CONCERTHALL(array_param);
                    break;
                case GameOperationID.MOVE_CONCERTHALL:
                    pan_str = MakeGamePlayLog_MOVE_CONCERTHALL(array_param);
                    break;
                case GameOperationID.STEAL_BUFF_CONCERTHALL:
                    pan_str = MakeGamePlayLog_STEAL_BUFF_CONCERTHALL(array_param);
                    break;
                case GameOperationID.MAKE_GHOSTCITY_FOR_GAMESTART:
                    pan_str = MakeGamePlayLog_MAKE_GHOSTCITY_FOR_GAMESTART(array_param);
                    break;
            }

            return pan_str;
        }
        #endregion



        #region Buff
        /// <summary>
        /// Layout: [who, caster, buff id, grade, parameter, remaining turns].
        /// </summary>
        public static List<long> MakeParam_APPLY_BUFF_TO_PLAYER(long who, long caster_id, int buff_id, int buff_grade, int parameter, int remain_turn)
        {
            // Six slots are always written, so the parser's reads at indices 0 to 5 always line
            // up.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            // caster_id is a long and goes in unchanged. The four ints after it are widened.
            OptParams.Add(caster_id);
            OptParams.Add(buff_id);
            OptParams.Add(buff_grade);
            OptParams.Add(parameter);
            OptParams.Add(remain_turn);
            // The remaining turn count is the last slot.
            return OptParams;
        }


        /// <summary>
        /// Reads the six slots by fixed index. Any extra trailing slot is ignored.
        /// </summary>
        public static void ParseParam_APPLY_BUFF_TO_PLAYER(List<long> Params,
            ref long who, ref long caster_id, ref int buff_id, ref int buff_grade, ref int parameter, ref int remain_turn)
        {


            who = Params[0];
            caster_id = Params[1];
            // Slots 2 to 5 are narrowed back to int, matching the int parameters of the builder.
            buff_id = (int)Params[2];
            buff_grade = (int)Params[3];
            parameter = (int)Params[4];
            remain_turn = (int)Params[5];

        }

        /// <summary>
        /// Parses into six locals and formats all of them in layout order.
        /// </summary>
        public static string MakeGamePlayLog_APPLY_BUFF_TO_PLAYER(List<long> Params)
        {
            long who = 0L;
            long caster_id = 0L;
            int buff_id = 0;
            int buff_grade = 0;
            int parameter = 0;
            int remain_turn = 0;


            ParseParam_APPLY_BUFF_TO_PLAYER(Params,
                ref who, ref caster_id, ref buff_id, ref buff_grade, ref parameter, ref remain_turn);

            return string.Format("Who={0} CasterID={1} BuffID={2} BuffGrade={3} Parameter={4} RemainTurn={5}",
                who, caster_id, buff_id, buff_grade, parameter, remain_turn);
        }


        /// <summary>
        /// Layout: [who, buff id].
        /// </summary>
        public static List<long> MakeParam_REMOVE_BUFF_FROM_PLAYER(long who, int buff_id)
        {
            // Two slots: the player, then the buff id.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(buff_id);


            return OptParams;
        }

        /// <summary>
        /// Reads the player from slot 0 and the buff id from slot 1.
        /// </summary>
        public static void ParseParam_REMOVE_BUFF_FROM_PLAYER(List<long> Params,
            ref long who, ref int buff_id)
        {


            who = Params[0];
            buff_id = (int)Params[1];

        }

        /// <summary>
        /// Logs the player and buff id, for example "Who=3 BuffID=10".
        /// </summary>
        public static string MakeGamePlayLog_REMOVE_BUFF_FROM_PLAYER(List<long> Params)
        {
            long who = 0L;
            int buff_id = 0;

            ParseParam_REMOVE_BUFF_FROM_PLAYER(Params, ref who, ref buff_id);

            return string.Format("Who={0} BuffID={1}", who, buff_id);
        }


        /// <summary>
        /// Layout: [who, buff id, remaining turns].
        /// </summary>
        public static List<long> MakeParam_REDUCE_BUFF_REMAIN_TURN_PLAYER(long Who, int BuffID, int RemainTurn)
        {
            // Three slots: the player, the buff, then its new remaining turn count.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(BuffID);
            OptParams.Add(RemainTurn);

            return OptParams;
        }

        /// <summary>
        /// Reads the three slots in the builder's order.
        /// </summary>
        public static void ParseParam_REDUCE_BUFF_REMAIN_TURN_PLAYER(List<long> Params,
                    ref long who, ref int buff_id, ref int remain_turn)
        {


            who = Params[0];
            buff_id = (int)Params[1];
            remain_turn = (int)Params[2];
        }
        /// <summary>
        /// Parses into locals and logs all three values.
        /// </summary>
        public static string MakeGamePlayLog_REDUCE_BUFF_REMAIN_TURN_PLAYER(List<long> Params)
        {
            long who = 0L;
            int buff_id = 0;
            int remain_turn = 0;

            ParseParam_REDUCE_BUFF_REMAIN_TURN_PLAYER(Params, ref who, ref buff_id, ref remain_turn);

            // The text ends with a semicolon, for example "Who=3 BuffID=10 RemainTurn = 2;".
            return string.Format("Who={0} BuffID={1} RemainTurn = {2};", who, buff_id, remain_turn);
        }

        /// <summary>
        /// Layout: [count, then 7 slots per buff: BlockID, CasterID, BuffID, BuffGrade, Parameter,
        /// RemainTurn, StarCardUID]. For example, 2 buffs take 1 + 2*7 = 15 longs.
        /// </summary>
        public static List<long> MakeParam_APPLY_BUFF_TO_BLOCK(List<ApplyBlockBuffInfo> all_buff_info_list)
        {
            // Always at least one slot long, because the count is written even when there are no
            // buffs.
            List<long> OptParams = new List<long>();
            OptParams.Clear();
            // The count prefix is what lets the parser know where the per-buff records end. An
            // empty list encodes as the single value 0.
            OptParams.Add(all_buff_info_list.Count);

            for (int buff_index = 0; buff_index < all_buff_info_list.Count; buff_index++)
            {
                // The seven Adds must stay in this order: the parser reads them by offset 0 to 6
                // within each record.
                OptParams.Add(all_buff_info_list[buff_index].BlockID);
                // CasterID is written as is, and the parser reads it back without an int cast, as
                // it does StarCardUID.
                OptParams.Add(all_buff_info_list[buff_index].CasterID);
                OptParams.Add(all_buff_info_list[buff_index].BuffID);
                OptParams.Add(all_buff_info_list[buff_index].BuffGrade);
                OptParams.Add(all_buff_info_list[buff_index].Parameter);
                OptParams.Add(all_buff_info_list[buff_index].RemainTurn);
                // StarCardUID is the seventh field, at offset 6, which the parser reads without
                // narrowing.
                OptParams.Add(all_buff_info_list[buff_index].StarCardUID);
            }

            return OptParams;
        }

        /// <summary>
        /// The ref on the list is not needed to fill it, because the list is changed in place and
        /// never replaced.
        /// </summary>
        public static void ParseParam_APPLY_BUFF_TO_BLOCK(List<long> Params, ref List<ApplyBlockBuffInfo> all_buff_info_list)
        {
            // Clears first, so a reused list ends up holding only the buffs decoded from Params.
            all_buff_info_list.Clear();
            // The count in slot 0 decides how many entries are read. A count larger than the data
            // that follows throws, and slots past count*7+1 are never read.
            int max_count = (int)(Params[0]);
            // A negative or zero count skips the loop, leaving the cleared list empty.
            for (int buff_index = 0; buff_index < max_count; buff_index++)
            {
                // A fresh object per record keeps the entries in the output list separate from one
                // another.
                ApplyBlockBuffInfo one_buff = new ApplyBlockBuffInfo();
                // Entry i starts at 1 + i*7. The second buff (i = 1) has BlockID at index 8 and
                // StarCardUID at index 14. The stride of 7 must match the seven Adds in
                // MakeParam_APPLY_BUFF_TO_BLOCK.
                one_buff.BlockID = (int)Params[1 + (buff_index * 7) + 0];
                one_buff.CasterID = Params[1 + (buff_index * 7) + 1];
                one_buff.BuffID = (int)Params[1 + (buff_index * 7) + 2];
                one_buff.BuffGrade = (int)Params[1 + (buff_index * 7) + 3];
                one_buff.Parameter = (int)Params[1 + (buff_index * 7) + 4];
                one_buff.RemainTurn = (int)Params[1 + (buff_index * 7) + 5];
                one_buff.StarCardUID = Params[1 + (buff_index * 7) + 6];
                // Records are added in the order they were packed, so list index i matches record
                // i of the message.
                all_buff_info_list.Add(one_buff);
            }

        }

        /// <summary>
        /// Parses into a new list, then builds one bracketed record per buff.
        /// </summary>
        public static string MakeGamePlayLog_APPLY_BUFF_TO_BLOCK(List<long> Params)
        {
            List<ApplyBlockBuffInfo> all_buff_info_list = new List<ApplyBlockBuffInfo>();

            ParseParam_APPLY_BUFF_TO_BLOCK(Params, ref all_buff_info_list);

            // Starts empty, so a message whose count is 0 returns "".
            string pan_str = "";
            for (int buff_index = 0; buff_index < all_buff_info_list.Count; buff_index++)
            {
                // Each buff appends a bracketed record followed by a comma. No buffs gives an
                // empty string.
                pan_str += string.Format("[BlockID={0} CasterID={1} BuffID={2} BuffGrade={3} Parameter={4} RemainTurn={5} StarCardUID={6}],",
           all_buff_info_list[buff_index].BlockID,
           all_buff_info_list[buff_index].CasterID,
           all_buff_info_list[buff_index].BuffID,
           all_buff_info_list[buff_index].BuffGrade,
           all_buff_info_list[buff_index].Parameter,
           all_buff_info_list[buff_index].RemainTurn,
           all_buff_info_list[buff_index].StarCardUID);

            }

            return pan_str;
        }



        /// <summary>
        /// Layout: [block id, buff id].
        /// </summary>
        public static List<long> MakeParam_REMOVE_BUFF_FROM_BLOCK(int block_id, int buff_id)
        {
            // Two slots with the block first. There is no player id, unlike
            // REMOVE_BUFF_FROM_PLAYER.
            List<long> OptParams = new List<long>();
            OptParams.Clear();


            OptParams.Add(block_id);
            OptParams.Add(buff_id);


            return OptParams;
        }
        /// <summary>
        /// Reads the block from slot 0 and the buff from slot 1, both narrowed to int.
        /// </summary>
        public static void ParseParam_REMOVE_BUFF_FROM_BLOCK(List<long> Params,
            ref int block_id, ref int buff_id)
        {

            block_id = (int)Params[0];
            buff_id = (int)Params[1];
        }
        /// <summary>
        /// Logs the block and buff, for example "BlockID=12 BuffID=4".
        /// </summary>
        public static string MakeGamePlayLog_REMOVE_BUFF_FROM_BLOCK(List<long> Params)
        {
            int block_id = 0;
            int buff_id = 0;

            ParseParam_REMOVE_BUFF_FROM_BLOCK(Params, ref block_id, ref buff_id);

            return string.Format("BlockID={0} BuffID={1}", block_id, buff_id);
        }


        /// <summary>
        /// Layout: [block id, buff id, remaining turns].
        /// </summary>
        public static List<long> MakeParam_REDUCE_BUFF_REMAIN_TURN_BLOCK(int block_id, int buff_id, int remain_turn)
        {
            // Three slots: the block, the buff and its new remaining turn count.
            List<long> OptParams = new List<long>();
            OptParams.Clear();


            OptParams.Add(block_id);
            OptParams.Add(buff_id);
            OptParams.Add(remain_turn);

            return OptParams;
        }

        /// <summary>
        /// Reads the three slots in the builder's order and narrows each to int.
        /// </summary>
        public static void ParseParam_REDUCE_BUFF_REMAIN_TURN_BLOCK(List<long> Params,
            ref int block_id, ref int buff_id, ref int remain_turn)
        {

            block_id = (int)Params[0];
            buff_id = (int)Params[1];
            remain_turn = (int)Params[2];
        }
        /// <summary>
        /// Parses into locals and logs all three values.
        /// </summary>
        public static string MakeGamePlayLog_REDUCE_BUFF_REMAIN_TURN_BLOCK(List<long> Params)
        {
            int block_id = 0;
            int buff_id = 0;
            int remain_turn = 0;

            ParseParam_REDUCE_BUFF_REMAIN_TURN_BLOCK(Params, ref block_id, ref buff_id, ref remain_turn);

            return string.Format("BlockID={0} BuffID={1} RemainTurn={2}", block_id, buff_id, remain_turn);
        }







        /// <summary>
        /// Same seven fields as one APPLY_BUFF_TO_BLOCK record, but with no count prefix and for a
        /// single buff only.
        /// </summary>
        public static List<long> MakeParam_APPLY_PASSIVE_BUFF_TO_BLOCK(ApplyBlockBuffInfo all_buff_info)
        {
            // Exactly seven slots are written, so a single record needs no count to bound it.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            // Field order matches one APPLY_BUFF_TO_BLOCK record, so both layouts share the same
            // offsets 0 to 6.
            OptParams.Add(all_buff_info.BlockID);
            OptParams.Add(all_buff_info.CasterID);
            OptParams.Add(all_buff_info.BuffID);
            OptParams.Add(all_buff_info.BuffGrade);
            OptParams.Add(all_buff_info.Parameter);
            OptParams.Add(all_buff_info.RemainTurn);
            OptParams.Add(all_buff_info.StarCardUID);

            return OptParams;
        }

        /// <summary>
        /// Writes into the object passed in, so the caller must supply a non-null
        /// ApplyBlockBuffInfo.
        /// </summary>
        public static void ParseParam_APPLY_PASSIVE_BUFF_TO_BLOCK(List<long> Params, ref ApplyBlockBuffInfo all_buff_info)
        {
            // BlockID is narrowed to int, while CasterID and StarCardUID in slots 1 and 6 are read
            // as full longs.
            all_buff_info.BlockID = (int)(Params[0]);
            all_buff_info.CasterID = Params[1];
            all_buff_info.BuffID = (int)Params[2];
            all_buff_info.BuffGrade = (int)Params[3];
            all_buff_info.Parameter = (int)Params[4];
            all_buff_info.RemainTurn = (int)Params[5];
            all_buff_info.StarCardUID = Params[6];
        }

        /// <summary>
        /// A new ApplyBlockBuffInfo is created here so the parser has a non-null object to fill.
        /// </summary>
        public static string MakeGamePlayLog_APPLY_PASSIVE_BUFF_TO_BLOCK(List<long> Params)
        {
            ApplyBlockBuffInfo all_buff_info = new ApplyBlockBuffInfo();

            ParseParam_APPLY_PASSIVE_BUFF_TO_BLOCK(Params, ref all_buff_info);

            // The output has a trailing " ," so it joins like the list form in
            // MakeGamePlayLog_APPLY_BUFF_TO_BLOCK.
            string pan_str = string.Format("[BlockID={0} CasterID={1} BuffID={2} BuffGrade={3} Parameter={4} RemainTurn={5} StarCardUID={6}] ,", 
            all_buff_info.BlockID,
            all_buff_info.CasterID,
            all_buff_info.BuffID,
            all_buff_info.BuffGrade,
            all_buff_info.Parameter,
            all_buff_info.RemainTurn,
            all_buff_info.StarCardUID);

            return pan_str;
        }

        /// <summary>
        /// Two slots, the block then the buff, the same as REMOVE_BUFF_FROM_BLOCK.
        /// </summary>
        public static List<long> MakeParam_REMOVE_PASSIVE_BUFF_FROM_BLOCK(int block_id, int buff_id)
        {
            List<long> OptParams = new List<long>();
            OptParams.Clear();


            OptParams.Add(block_id);
            OptParams.Add(buff_id);


            return OptParams;
        }
        /// <summary>
        /// Reads the block from slot 0 and the buff from slot 1.
        /// </summary>
        public static void ParseParam_REMOVE_PASSIVE_BUFF_FROM_BLOCK(List<long> Params,
            ref int block_id, ref int buff_id)
        {

            block_id = (int)Params[0];
            buff_id = (int)Params[1];
        }
        /// <summary>
        /// Logs in the same format as the non-passive removal from a block.
        /// </summary>
        public static string MakeGamePlayLog_REMOVE_PASSIVE_BUFF_FROM_BLOCK(List<long> Params)
        {
            int block_id = 0;
            int buff_id = 0;

            ParseParam_REMOVE_PASSIVE_BUFF_FROM_BLOCK(Params, ref block_id, ref buff_id);

            return string.Format("BlockID={0} BuffID={1}", block_id, buff_id);
        }



        /// <summary>
        /// Layout: [who, buff id, the block hosting the buff].
        /// </summary>
        public static List<long> MakeParam_APPLY_PASSIVE_BUFF_TO_PLAYER(long who, int buff_id, int host_block_id)
        {
            // Three slots, with the block that hosts the buff last.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(buff_id);
            OptParams.Add(host_block_id);

            return OptParams;
        }
        /// <summary>
        /// Reads the player, buff and host block in the builder's order.
        /// </summary>
        public static void ParseParam_APPLY_PASSIVE_BUFF_TO_PLAYER(List<long> Params,
            ref long who, ref int buff_id, ref int host_block_id)
        {

            who = Params[0];
            buff_id = (int)Params[1];
            host_block_id = (int)Params[2];
        }
        /// <summary>
        /// Parses into locals and logs the player, buff and host block.
        /// </summary>
        public static string MakeGamePlayLog_APPLY_PASSIVE_BUFF_TO_PLAYER(List<long> Params)
        {
            long who = 0L;
            int buff_id = 0;
            int host_block_id = 0;
            ParseParam_APPLY_PASSIVE_BUFF_TO_PLAYER(Params, ref who, ref buff_id, ref host_block_id);

            return string.Format("Who={0} BuffID={1} HostBlockID={2}", who, buff_id, host_block_id);
        }

        /// <summary>
        /// Same three-slot layout as APPLY_PASSIVE_BUFF_TO_PLAYER.
        /// </summary>
        public static List<long> MakeParam_REMOVE_PASSIVE_BUFF_FROM_PLAYER(long who, int buff_id, int host_block_id)
        {
            // Packs the same three values as MakeParam_APPLY_PASSIVE_BUFF_TO_PLAYER, so only the
            // operation id tells apply from remove.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(buff_id);
            OptParams.Add(host_block_id);

            return OptParams;
        }
        /// <summary>
        /// Reads the player, buff and host block from slots 0, 1 and 2.
        /// </summary>
        public static void ParseParam_REMOVE_PASSIVE_BUFF_FROM_PLAYER(List<long> Params,
            ref long who, ref int buff_id, ref int host_block_id)
        {

            who = Params[0];
            buff_id = (int)Params[1];
            host_block_id = (int)Params[2];
        }
        /// <summary>
        /// Uses the same text format as the apply log, so the two look alike in logs.
        /// </summary>
        public static string MakeGamePlayLog_REMOVE_PASSIVE_BUFF_FROM_PLAYER(List<long> Params)
        {
            long who = 0;
            int buff_id = 0;
            int host_block_id = 0;

            ParseParam_REMOVE_PASSIVE_BUFF_FROM_PLAYER(Params, ref who, ref buff_id, ref host_block_id);

            return string.Format("Who={0} BuffID={1} HostBlockID={2}", who, buff_id, host_block_id);
        }



        /// <summary>
        /// BEGIN_OPT_BUFF doubles as the apply-to-player operation.
        /// </summary>
        public static string MakeGamePlayLog_Buff(GameOperationID game_operation_id, List<long> array_param)
        {
            // Starts empty, so a buff-range id with no case returns "".
            string pan_str = "";

            switch (game_operation_id)
            {
                // BEGIN_OPT_BUFF is the id logged as the apply-to-player operation.
                case GameOperationID.BEGIN_OPT_BUFF:
                    pan_str = MakeGamePlayLog_APPLY_BUFF_TO_PLAYER(array_param);
                    break;

                case GameOperationID.REMOVE_BUFF_FROM_PLAYER:
                    pan_str = MakeGamePlayLog_REMOVE_BUFF_FROM_PLAYER(array_param);
                    break;

                case GameOperationID.REDUCE_BUFF_REMAIN_TURN_PLAYER:
                    pan_str = MakeGamePlayLog_REDUCE_BUFF_REMAIN_TURN_PLAYER(array_param);
                    break;
                case GameOperationID.APPLY_BUFF_TO_BLOCK:
                    pan_str = MakeGamePlayLog_APPLY_BUFF_TO_BLOCK(array_param);
                    break;
                case GameOperationID.REMOVE_BUFF_FROM_BLOCK:
                    pan_str = MakeGamePlayLog_REMOVE_BUFF_FROM_BLOCK(array_param);
                    break;
                case GameOperationID.REDUCE_BUFF_REMAIN_TURN_BLOCK:
                    pan_str = MakeGamePlayLog_REDUCE_BUFF_REMAIN_TURN_BLOCK(array_param);
                    break;
                case GameOperationID.APPLY_PASSIVE_BUFF_TO_BLOCK:
                    pan_str = MakeGamePlayLog_APPLY_PASSIVE_BUFF_TO_BLOCK(array_param);
                    break;
                case GameOperationID.REMOVE_PASSIVE_BUFF_FROM_BLOCK:
                    pan_str = MakeGamePlayLog_REMOVE_PASSIVE_BUFF_FROM_BLOCK(array_param);
                    break;
                case GameOperationID.APPLY_PASSIVE_BUFF_TO_PLAYER:
                    pan_str = MakeGamePlayLog_APPLY_PASSIVE_BUFF_TO_PLAYER(array_param);
                    break;
                case GameOperationID.REMOVE_PASSIVE_BUFF_FROM_PLAYER:
                    pan_str = MakeGamePlayLog_REMOVE_PASSIVE_BUFF_FROM_PLAYER(array_param);
                    break;
            }


            return pan_str;
        }
        #endregion


        #region MiniGame

        /// <summary>
        /// Layout: [attacker, defender count, defender ids...]. For example, 3 defenders take 2 + 3
        /// = 5 longs.
        /// </summary>
        public static List<long> MakeParam_GAME_INFO_MINIGAME(long attaker, List<long> defenser_list)
        {
            // Always at least two slots long, because the attacker and the count are written even
            // with no defenders.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(attaker);
            // The count must come before the ids, because the parser reads it to know how many ids
            // follow.
            OptParams.Add(defenser_list.Count);
            // AddRange keeps the defenders' order, so defender i ends up at index 2 + i.
            OptParams.AddRange(defenser_list);

            return OptParams;
        }
        /// <summary>
        /// The defender count in slot 1 bounds the loop. The output list is cleared first.
        /// </summary>
        public static void ParseParam_GAME_INFO_MINIGAME(List<long> Params, ref long attaker, ref List<long> defenser_list)
        {
            // params_index moves forward with every read, so the defender ids start at index 2.
            int params_index = 0;
            defenser_list.Clear();

            attaker = Params[params_index++];

            // A count of 0 or less leaves defenser_list empty. A count larger than the ids that
            // follow throws part way, leaving the list partly filled.
            int count = (int)Params[params_index++];
            for (int index = 0; index < count; index++)
            {
                defenser_list.Add(Params[params_index++]);
            }
        }
        /// <summary>
        /// Parses into a new list and writes one bracketed entry for the attacker and one for each
        /// defender.
        /// </summary>
        public static string MakeGamePlayLog_GAME_INFO_MINIGAME(List<long> Params)
        {
            long attaker = 0L;
            List<long> defenser_list = new List<long>();

            ParseParam_GAME_INFO_MINIGAME(Params, ref attaker, ref defenser_list);

            // One bracketed entry for the attacker, then one per defender, each followed by " ,".
            string pan_str = string.Format("[Attacter{0}] ,", attaker);
            // For attacker 1 and defenders [2, 3], the text is "[Attacter1] ,[Defensers2]
            // ,[Defensers3] ,".
            for (int index = 0; index < defenser_list.Count; index++)
            {
                pan_str += string.Format("[Defensers{0}] ,", defenser_list[index]);
            }
            return pan_str;
        }

        /// <summary>
        /// Two slots: the attacker, then the defender.
        /// </summary>
        public static List<long> MakeParam_OPEN_START_MINIGAME(long attaker, long defenser)
        {
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(attaker);
            OptParams.Add(defenser);

            return OptParams;
        }
        /// <summary>
        /// Reads the attacker from slot 0 and the defender from slot 1.
        /// </summary>
        public static void ParseParam_OPEN_START_MINIGAME(List<long> Params,
            ref long attaker, ref long defenser)
        {
            attaker = Params[0];
            defenser = Params[1];
        }
        /// <summary>
        /// Logs the two player ids, attacker first.
        /// </summary>
        public static string MakeGamePlayLog_OPEN_START_MINIGAME(List<long> Params)
        {
            long attaker = 0L;
            long defenser = 0L;

            ParseParam_OPEN_START_MINIGAME(Params, ref attaker, ref defenser);

            return string.Format("Attaker={0} Defenser = {1}", attaker, defenser);
        }


        /// <summary>
        /// Packs exactly as MakeParam_OPEN_START_MINIGAME does. Only the operation id tells open
        /// from next.
        /// </summary>
        public static List<long> MakeParam_NEXT_START_MINIGAME(long attaker, long defenser)
        {
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(attaker);
            OptParams.Add(defenser);

            return OptParams;
        }
        /// <summary>
        /// Reads the attacker and defender from slots 0 and 1.
        /// </summary>
        public static void ParseParam_NEXT_START_MINIGAME(List<long> Params,
            ref long attaker, ref long defenser)
        {
            attaker = Params[0];
            defenser = Params[1];

        }
        /// <summary>
        /// Uses the same text format as the open-start log.
        /// </summary>
        public static string MakeGamePlayLog_NEXT_START_MINIGAME(List<long> Params)
        {
            long attaker = 0L;
            long defenser = 0L;

            ParseParam_NEXT_START_MINIGAME(Params, ref attaker, ref defenser);


            return string.Format("Attaker={0} Defenser = {1}", attaker, defenser);
        }


        /// <summary>
        /// Both choices are stored as their enum int values, attacker first.
        /// </summary>
        public static List<long> MakeParam_END_MINIGAME(
                                    MiniGame_RockPaperScissor attaker_rock_paper_scissor,
                                    MiniGame_RockPaperScissor defenser_rock_paper_scissor
                                                        )
        {
            // Two slots, each holding the int value of a MiniGame_RockPaperScissor member.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add((int)attaker_rock_paper_scissor);
            OptParams.Add((int)defenser_rock_paper_scissor);
            return OptParams;
        }
        public static void ParseParam_END_MINIGAME(List<long> Params,
                ref MiniGame_RockPaperScissor attaker_rock_paper_scissor,
                ref MiniGame_RockPaperScissor defenser_rock_paper_scissor)
        {

            // The choices are cast back from int with no range check, so an unknown number becomes
            // an undefined enum value.
            attaker_rock_paper_scissor = (MiniGame_RockPaperScissor)(int)Params[0];
            defenser_rock_paper_scissor = (MiniGame_RockPaperScissor)(int)Params[1];
        }
        /// <summary>
        /// Parses both choices and logs them by name.
        /// </summary>
        public static string MakeGamePlayLog_END_MINIGAME(List<long> Params)
        {
            // These defaults are only placeholders; the parse overwrites both choices.
            MiniGame_RockPaperScissor attaker_rock_paper_scissor = MiniGame_RockPaperScissor.None;
            MiniGame_RockPaperScissor defenser_rock_paper_scissor = MiniGame_RockPaperScissor.None;

            ParseParam_END_MINIGAME(Params,
                ref attaker_rock_paper_scissor,
                ref defenser_rock_paper_scissor);

            // For a defined value ToString gives the member name. For an undefined one it gives
            // the number.
            return string.Format("Attacker={0} Defenser ={1}",
                attaker_rock_paper_scissor.ToString(),
                defenser_rock_paper_scissor.ToString());



        }

        /// <summary>
        /// Carries no parameters; the list is always empty.
        /// </summary>
        public static List<long> MakeParam_CLOSE_MINGAME()
        {
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            return OptParams;
        }
        /// <summary>
        /// Nothing to read; it exists only to keep the Make/Parse/Log trio for this operation.
        /// </summary>
        public static void ParseParam_CLOSE_MINGAME(List<long> Params)
        {

        }
        public static string MakeGamePlayLog_CLOSE_MINGAME(List<long> Params)
        {
            ParseParam_CLOSE_MINGAME(Params);

            // Always returns an empty string, because the operation has no fields.
            return string.Format("");
        }

        /// <summary>
        /// BEGIN_OPT_MINIGAME doubles as the game-info operation.
        /// </summary>
        public static string MakeGamePlayLog_MiniGame(GameOperationID game_operation_id, List<long> array_param)
        {
            // Starts empty, so a minigame-range id with no case returns "".
            string pan_str = "";

            switch (game_operation_id)
            {
                // BEGIN_OPT_MINIGAME is the id logged as the game-info operation, with its
                // variable-length defender list.
                case GameOperationID.BEGIN_OPT_MINIGAME:
                    pan_str = MakeGamePlayLog_GAME_INFO_MINIGAME(array_param);
                    break;
                case GameOperationID.OPEN_START_MINIGAME:
                    pan_str = MakeGamePlayLog_OPEN_START_MINIGAME(array_param);
                    break;
                case GameOperationID.NEXT_START_MINIGAME:
                    pan_str = MakeGamePlayLog_NEXT_START_MINIGAME(array_param);
                    break;
                case GameOperationID.END_MINIGAME:
                    pan_str = MakeGamePlayLog_END_MINIGAME(array_param);
                    break;
                case GameOperationID.CLOSE_MINGAME:
                    pan_str = MakeGamePlayLog_CLOSE_MINGAME(array_param);
                    break;
            }

            return pan_str;
        }

        #endregion

        #region Award
        /// <summary>
        /// Layout: [who, block, award count, block before the award].
        /// </summary>
        public static List<long> MakeParam_OPEN_AWARD(long who, int block_id, int award_count, int before_award_block_id)
        {
            // Four slots, with the block occupied before the award last.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(block_id);
            OptParams.Add(award_count);
            OptParams.Add(before_award_block_id);

            return OptParams;
        }
        /// <summary>
        /// Reads the four slots by fixed index and narrows the last three to int.
        /// </summary>
        public static void ParseParam_OPEN_AWARD(List<long> Params,
            ref long who, ref int block_id, ref int award_count, ref int before_award_block_id)
        {

            who = Params[0];
            block_id = (int)Params[1];
            award_count = (int)Params[2];
            before_award_block_id = (int)Params[3];
        }
        /// <summary>
        /// Parses into four locals and logs them in layout order.
        /// </summary>
        public static string MakeGamePlayLog_OPEN_AWARD(List<long> Params)
        {
            long who = 0L;
            int block_id = 0;
            int award_count = 0;
            int before_award_block_id = 0;

            ParseParam_OPEN_AWARD(Params, ref who, ref block_id, ref award_count, ref before_award_block_id);

            return string.Format("Who={0} BlockID = {1} award_count = {2} BeforeAwardBlockID = {3}",
                who, block_id, award_count, before_award_block_id);
        }


        /// <summary>
        /// Layout: [who, block].
        /// </summary>
        public static List<long> MakeParam_CANCLE_AWARD(long who, int block_id)
        {
            // Two slots: the player, then the block.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(block_id);

            return OptParams;
        }
        /// <summary>
        /// Reads the player from slot 0 and the block from slot 1.
        /// </summary>
        public static void ParseParam_CANCLE_AWARD(List<long> Params,
            ref long who, ref int block_id)
        {

            who = Params[0];
            block_id = (int)Params[1];
        }
        /// <summary>
        /// Logs the player and block, for example "Who=3 BlockID = 8".
        /// </summary>
        public static string MakeGamePlayLog_CANCLE_AWARD(List<long> Params)
        {
            long who = 0L;
            int block_id = 0;

            ParseParam_CANCLE_AWARD(Params, ref who, ref block_id);

            return string.Format("Who={0} BlockID = {1}", who, block_id);
        }


        /// <summary>
        /// BEGIN_OPT_AWARD doubles as the open-award operation.
        /// </summary>
        public static string MakeGamePlayLog_Award(GameOperationID game_operation_id, List<long> array_param)
        {
            // Starts empty, so an award-range id with no case returns "".
            string pan_str = "";

            switch (game_operation_id)
            {
                case GameOperationID.BEGIN_OPT_AWARD:
                    pan_str = MakeGamePlayLog_OPEN_AWARD(array_param);
                    break;
                case GameOperationID.CANCLE_AWARD:
                    pan_str = MakeGamePlayLog_CANCLE_AWARD(array_param);
                    break;
            }


            return pan_str;
        }
        #endregion

        #region GlobalTV
        /// <summary>
        /// Layout: the player id only.
        /// </summary>
        public static List<long> MakeParam_OPEN_GLOBAL_TV(long Who)
        {
            // One slot holding the player id.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);

            return OptParams;
        }

        /// <summary>
        /// Reads slot 0 into Who. An empty list throws before Who is assigned.
        /// </summary>
        public static void ParseParam_OPEN_GLOBAL_TV(List<long> Params, ref long Who)
        {
            long Idx = 0;

            Who = Params[(int)Idx];
        }


        /// <summary>
        /// Logs the player id, for example "Who=5".
        /// </summary>
        public static string MakeGamePlayLog_OPEN_GLOBAL_TV(List<long> Params)
        {
            long Who = 0L;

            ParseParam_OPEN_GLOBAL_TV(Params, ref Who);

            return string.Format("Who={0}", Who);
        }


        /// <summary>
        /// Layout: the player id only.
        /// </summary>
        public static List<long> MakeParam_CANCLE_GLOBAL_TV(long Who)
        {
            // Packs exactly as MakeParam_OPEN_GLOBAL_TV does. The operation id is what separates
            // open from cancel.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);

            return OptParams;
        }

        /// <summary>
        /// Reads slot 0 into Who and ignores any further slots.
        /// </summary>
        public static void ParseParam_CANCLE_GLOBAL_TV(List<long> Params, ref long Who)
        {
            long Idx = 0;

            Who = Params[(int)Idx];
        }


        /// <summary>
        /// Produces the same "Who=" text as the open log.
        /// </summary>
        public static string MakeGamePlayLog_CANCLE_GLOBAL_TV(List<long> Params)
        {
            long Who = 0L;

            ParseParam_CANCLE_GLOBAL_TV(Params, ref Who);

            return string.Format("Who={0}", Who);
        }




        public static string MakeGamePlayLog_GlobalTV(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so a global TV id with no case returns "".
            string pan_str = "";
            switch (OptID)
            {
                case GameOperationID.BEGIN_OPT_GLOBAL_TV:
                    pan_str = MakeGamePlayLog_CANCLE_GLOBAL_TV(array_param);
                    break;
                case GameOperationID.CANCLE_GLOBAL_TV:
                    pan_str = MakeGamePlayLog_CANCLE_GLOBAL_TV(array_param);
                    break;
            }
            return pan_str;
        }
        #endregion


        #region RollingDice
        /// <summary>
        /// Layout: [Who, dice 1, dice 2, DiceControl as 1/0, TaxFree as 1/0, DiceCount].
        /// </summary>
        public static List<long> MakeParam_ROLLING_DICE(long Who, int DiceNo_1, int DiceNo_2, bool DiceControl, bool TaxFree, int DiceCount)
        {
            // Six slots are always written, with the two bools turned into 1 or 0.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(DiceNo_1);
            OptParams.Add(DiceNo_2);
            // true is written as 1 and false as 0, which the parser's greater-than-zero test reads
            // back correctly.
            OptParams.Add(DiceControl == true ? 1 : 0);
            OptParams.Add(TaxFree == true ? 1 : 0);
            // DiceCount is the last slot, at index 5.
            OptParams.Add(DiceCount);

            return OptParams;
        }

        /// <summary>
        /// Idx is pre-incremented on each read, so the fields come from indices 0 through 5 in
        /// order.
        /// </summary>
        public static void ParseParam_ROLLING_DICE(List<long> Params, ref long Who, ref int DiceNo_1, ref int DiceNo_2, ref bool DiceControl, ref bool TaxFree, ref int DiceCount)
        {
            // Idx starts at 0 for Who, and every later read increments it first.
            long Idx = 0;

            Who = Params[(int)Idx];
            DiceNo_1 = (int)Params[(int)++Idx];
            DiceNo_2 = (int)Params[(int)++Idx];
            // Any positive value reads as true; 0 or a negative value reads as false.
            DiceControl = (Params[(int)++Idx]) <= 0 ? false : true;
            TaxFree = (Params[(int)++Idx]) <= 0 ? false : true;
            // DiceCount is read from index 5 after five pre-increments.
            DiceCount = (int)(Params[(int)++Idx]);

        }


        /// <summary>
        /// Parses all six fields into locals and logs them in layout order.
        /// </summary>
        public static string MakeGamePlayLog_ROLLING_DICE(List<long> Params)
        {
            long Who = 0L;
            int DiceNo_1 = 0;
            int DiceNo_2 = 0;
            bool DiceControl = false;
            bool TaxFree = false;
            int DiceCount = 0;

            ParseParam_ROLLING_DICE(Params, ref Who, ref DiceNo_1, ref DiceNo_2, ref DiceControl, ref TaxFree, ref DiceCount);

            // The bools format as True or False, while the dice values print as numbers.
            return string.Format("Who = {0} DN1={1} DN2 = {2} DiceControl={3} TaxFree={4} DiceCount={5}",
                Who, DiceNo_1, DiceNo_2, DiceControl, TaxFree, DiceCount);
        }




        /// <summary>
        /// Only ROLLING_DICE is handled in this range; other ids give an empty string.
        /// </summary>
        public static string MakeGamePlayLog_RollingDice(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so any other id in the dice range returns "".
            string pan_str = "";

            switch (OptID)
            {
                case GameOperationID.ROLLING_DICE:
                    pan_str = MakeGamePlayLog_ROLLING_DICE(array_param);
                    break;
            }
            return pan_str;
        }
        #endregion


        #region Starcard
        /// <summary>
        /// Layout: [Who, then every held card instance id]. There is no count slot; the list length
        /// alone marks the end.
        /// </summary>
        public static List<long> MakeParam_GET_STARTCARD(long Who, List<long> HoldStarCardInstIDs)
        {
            // The output always has 1 + HoldStarCardInstIDs.Count slots. Two held cards give three
            // slots.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);

            // The ids keep their input order, so card i lands at index 1 + i.
            for (int i = 0; i < HoldStarCardInstIDs.Count; ++i)
                OptParams.Add(HoldStarCardInstIDs[i]);

            return OptParams;
        }

        /// <summary>
        /// Everything after slot 0 is taken as a card id, so an owner with no cards encodes as just
        /// [Who]. The output list is cleared first.
        /// </summary>
        public static void ParseParam_GET_STARTCARD(List<long> Params, ref long Who, ref List<long> HoldStarCardInstIDs)
        {
            // Clearing first means a reused list ends up with only the ids from this message.
            HoldStarCardInstIDs.Clear();

            long Idx = 0;
            // Who must be present. An empty Params throws here after the output list is already
            // cleared.
            Who = Params[(int)Idx];

            // Starts at 1 because slot 0 is Who.
            for (int i = 1; i < Params.Count; ++i)
                HoldStarCardInstIDs.Add(Params[i]);

        }


        /// <summary>
        /// Parses into a new list and builds a bracketed, comma-separated list of ids.
        /// </summary>
        public static string MakeGamePlayLog_GET_STARTCARD(List<long> Params)
        {
            List<long> HoldStarCardInstIDs = new List<long>();
            long Who = 0L;

            ParseParam_GET_STARTCARD(Params, ref Who, ref HoldStarCardInstIDs);

            // The closing " >" is added only after the last id. With no ids the text ends at "=< "
            // with no closing bracket.
            string holdlist = string.Format("Who={0} HoldStarCardInstIDs=< ", Who);

            // For Who 1 and ids [5, 9], the text is "Who=1 HoldStarCardInstIDs=< 5, 9 >".
            for (int index = 0; index < HoldStarCardInstIDs.Count; ++index)
            {
                holdlist += HoldStarCardInstIDs[index].ToString();

                if (index == HoldStarCardInstIDs.Count - 1)
                    holdlist += " >";
                else
                    holdlist += ", ";
            }

            return holdlist;
        }



        /// <summary>
        /// Same variable-tail layout as GET_STARTCARD: Who followed by the removed ids, with no
        /// count.
        /// </summary>
        public static List<long> MakeParam_REMOVE_STARCARD(long Who, List<long> RemoveStarCardInstIDs)
        {
            // The output always has 1 + RemoveStarCardInstIDs.Count slots, with Who first.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);

            for (int i = 0; i < RemoveStarCardInstIDs.Count; ++i)
                OptParams.Add(RemoveStarCardInstIDs[i]);

            return OptParams;
        }

        /// <summary>
        /// Clears the output, then treats every slot after the first as a removed card id.
        /// </summary>
        public static void ParseParam_REMOVE_STARCARD(List<long> Params, ref long Who, ref List<long> RemoveStarCardInstIDs)
        {
            // Clearing first means a reused list ends up with only the ids from this message.
            RemoveStarCardInstIDs.Clear();

            long Idx = 0;
            Who = Params[(int)Idx];

            // Starts at 1 because slot 0 holds Who. A one-slot list leaves the output empty.
            for (int i = 1; i < Params.Count; ++i)
                RemoveStarCardInstIDs.Add(Params[i]);

        }


        /// <summary>
        /// Parses into a new list and lists the removed ids in the same bracketed style as the
        /// get-card log.
        /// </summary>
        public static string MakeGamePlayLog_REMOVE_STARCARD(List<long> Params)
        {
            List<long> RemoveStarCardInstIDs = new List<long>();
            long Who = 0L;

            ParseParam_REMOVE_STARCARD(Params, ref Who, ref RemoveStarCardInstIDs);

            string holdlist = string.Format("Who={0} RemoveStarCardInst=< ", Who);

            // For Who 2 and ids [7], the text is "Who=2 RemoveStarCardInst=< 7 >". With no ids,
            // the closing bracket is left out.
            for (int index = 0; index < RemoveStarCardInstIDs.Count; ++index)
            {
                holdlist += RemoveStarCardInstIDs[index].ToString();

                if (index == RemoveStarCardInstIDs.Count - 1)
                    holdlist += " >";
                else
                    holdlist += ", ";
            }

            return holdlist;
        }




        /// <summary>
        /// Layout: [from player, card instance id, to player].
        /// </summary>
        public static List<long> MakeParam_MOVE_STARCARD(long WhoFrom, long StarCardInstID, long WhoTo)
        {
            // Three slots: the giving player, the card and then the receiving player. The card
            // sits between the two players.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(WhoFrom);
            OptParams.Add(StarCardInstID);
            OptParams.Add(WhoTo);

            return OptParams;
        }

        /// <summary>
        /// Idx is an int here, so it needs no cast when indexing.
        /// </summary>
        public static void ParseParam_MOVE_STARCARD(List<long> Params, ref long WhoFrom, ref long StarCardInstID, ref long WhoTo)
        {
            int Idx = 0;

            // Postfix increments read indices 0, 1 and 2 in that order.
            WhoFrom = Params[Idx++];
            StarCardInstID = Params[Idx++];
            WhoTo = Params[Idx++];
        }


        /// <summary>
        /// Parses into three locals and logs them in layout order.
        /// </summary>
        public static string MakeGamePlayLog_MOVE_STARCARD(List<long> Params)
        {
            long WhoFrom = 0L;
            long StarCardInstID = 0L;
            long WhoTo = 0L;

            ParseParam_MOVE_STARCARD(Params, ref WhoFrom, ref StarCardInstID, ref WhoTo);

            // The output puts commas between fields, unlike most logs in this class, which use
            // only spaces.
            string longstring = string.Format("WhoFrom ={0}, StarCardInstID = {1} , WhoTo ={2}",
                WhoFrom,
                StarCardInstID,
                WhoTo);


            return longstring;
        }




        /// <summary>
        /// BEGIN_OPT_STARCARD doubles as the get-card operation.
        /// </summary>
        public static string MakeGamePlayLog_Starcard(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so a star card id with no case returns "".
            string pan_str = "";

            switch (OptID)
            {
                // BEGIN_OPT_STARCARD is the id logged as the get-card operation.
                case GameOperationID.BEGIN_OPT_STARCARD:
                    pan_str = MakeGamePlayLog_GET_STARTCARD(array_param);
                    break;

                case GameOperationID.REMOVE_STARCARD:
                    pan_str = MakeGamePlayLog_REMOVE_STARCARD(array_param);
                    break;

                case GameOperationID.MOVE_STARCARD:
                    pan_str = MakeGamePlayLog_MOVE_STARCARD(array_param);
                    break;
            }
            return pan_str;
        }
        #endregion

        #region TaxFree
        /// <summary>
        /// Layout: [server tax-free dice number, tax money].
        /// </summary>
        public static List<long> MakeParam_OPEN_TAX_FREE_CHANCE(int ServerTaxFreeDiceNo, long TaxMoney)
        {
            // Two slots. The dice number comes first, and the money is a full long.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(ServerTaxFreeDiceNo);
            OptParams.Add(TaxMoney);

            return OptParams;
        }

        /// <summary>
        /// Reads the dice number narrowed to int, then the money as a long.
        /// </summary>
        public static void ParseParam_OPEN_TAX_FREE_CHANCE(List<long> Params, ref int ServerTaxFreeDiceNo, ref long TaxMoney)
        {
            int Idx = 0;

            // Postfix increments make these reads use indices 0 and 1.
            ServerTaxFreeDiceNo = (int)Params[Idx++];
            TaxMoney = Params[Idx++];
        }

        /// <summary>
        /// Parses both values into locals and logs them.
        /// </summary>
        public static string MakeGamePlayLog_OPEN_TAX_FREE_CHANCE(List<long> Params)
        {
            int ServerTaxFreeDiceNo = 0;
            long TaxMoney = 0L;

            ParseParam_OPEN_TAX_FREE_CHANCE(Params, ref ServerTaxFreeDiceNo, ref TaxMoney);


            return string.Format("ServerTaxFreeDiceNo={0} TaxMoney = {1}", ServerTaxFreeDiceNo, TaxMoney);
        }


        /// <summary>
        /// IsSuccess is written as 1 or 0, which matches the exact-1 test in
        /// ParseParam_CLOSE_TAX_FREE_CHANCE.
        /// </summary>
        public static List<long> MakeParam_CLOSE_TAX_FREE_CHANCE(long Who, bool IsSuccess)
        {
            // Two slots: the player, then the success flag as 1 or 0.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add((IsSuccess == true ? 1 : 0));

            return OptParams;
        }

        /// <summary>
        /// Reads the player from slot 0 and the success flag from slot 1.
        /// </summary>
        public static void ParseParam_CLOSE_TAX_FREE_CHANCE(List<long> Params, ref long Who, ref bool IsSuccess)
        {
            int Idx = 0;

            Who = Params[Idx++];
            // Only a value of exactly 1 reads as true. Any other value, including 2, reads as
            // false. This is stricter than the dice flags, which accept any positive value.
            IsSuccess = ((int)Params[Idx++] == 1 ? true : false);
        }

        /// <summary>
        /// Parses into locals and logs the player and result.
        /// </summary>
        public static string MakeGamePlayLog_CLOSE_TAX_FREE_CHANCE(List<long> Params)
        {
            long Who = 0L;
            bool IsSuccess = false;

            ParseParam_CLOSE_TAX_FREE_CHANCE(Params, ref Who, ref IsSuccess);


            // Success formats as True or False.
            return string.Format("Who {0} Success={1}", Who, IsSuccess);
        }



        /// <summary>
        /// Two slots: the money in the tax bank, then the pay count. There is no player id.
        /// </summary>
        public static List<long> MakeParam_SET_TAXBANK_DATA(long TaxBankMoney, int PayCount)
        {
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(TaxBankMoney);
            OptParams.Add(PayCount);

            return OptParams;
        }

        /// <summary>
        /// Reads the money as a long from slot 0 and the pay count, narrowed to int, from slot 1.
        /// </summary>
        public static void ParseParam_SET_TAXBANK_DATA(List<long> Params, ref long TaxBankMoney, ref int PayCount)
        {
            int Idx = 0;

            TaxBankMoney = Params[Idx++];
            PayCount = (int)Params[Idx++];
        }

        /// <summary>
        /// Logs both values, for example "TaxBankMoney=5000 PayCount = 3".
        /// </summary>
        public static string MakeGamePlayLog_SET_TAXBANK_DATA(List<long> Params)
        {
            long TaxBankMoney = 0L;
            int PayCount = 0;

            ParseParam_SET_TAXBANK_DATA(Params, ref TaxBankMoney, ref PayCount);

            return string.Format("TaxBankMoney={0} PayCount = {1}", TaxBankMoney, PayCount);
        }

        /// <summary>
        /// BEGIN_OPT_TAXFREE doubles as the open-chance operation.
        /// </summary>
        public static string MakeGamePlayLog_TaxFree(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so a tax-free id with no case returns "".
            string pan_str = "";

            switch (OptID)
            {
                case GameOperationID.BEGIN_OPT_TAXFREE:
                    pan_str = MakeGamePlayLog_OPEN_TAX_FREE_CHANCE(array_param);
                    break;

                case GameOperationID.CLOSE_TAX_FREE_CHANCE:
                    pan_str = MakeGamePlayLog_CLOSE_TAX_FREE_CHANCE(array_param);
                    break;

                case GameOperationID.SET_TAXBANK_DATA:
                    pan_str = MakeGamePlayLog_SET_TAXBANK_DATA(array_param);
                    break;
            }
            return pan_str;
        }
        #endregion



        #region Monopoly
        /// <summary>
        /// Layout: only the block ids, with no count. The length of the list is the number of
        /// blocks.
        /// </summary>
        public static List<long> MakeParam_SET_MONOPOLY(List<int> Blocks)
        {
            // The output has one slot per block, in input order. An empty input gives an empty
            // list.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            for (int idx = 0; idx < Blocks.Count; ++idx)
            {
                OptParams.Add(Blocks[idx]);
            }

            return OptParams;
        }

        /// <summary>
        /// Clears the output first, then takes every slot as a block id.
        /// </summary>
        public static void ParseParam_SET_MONOPOLY(List<long> Params, ref List<int> Blocks)
        {
            // Clearing first means a reused list holds only this message's blocks.
            Blocks.Clear();

            // Every slot is a block id. An empty Params leaves the cleared list empty and does not
            // throw.
            for (int idx = 0; idx < Params.Count; ++idx)
            {
                Blocks.Add((int)Params[idx]);
            }
        }
        /// <summary>
        /// Parses into a new list only to count it.
        /// </summary>
        public static string MakeGamePlayLog_SET_MONOPOLY(List<long> Params)
        {
            List<int> Blocks = new List<int>();

            ParseParam_SET_MONOPOLY(Params, ref Blocks);

            // Only the number of blocks is logged, not the ids.
            return string.Format("Block Count ={0}", Blocks.Count);
        }



        /// <summary>
        /// Same layout as SET_MONOPOLY.
        /// </summary>
        public static List<long> MakeParam_CLEAR_MONOPOLY(List<int> Blocks)
        {
            // Packs exactly as MakeParam_SET_MONOPOLY does, so only the operation id tells set
            // from clear.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            for (int idx = 0; idx < Blocks.Count; ++idx)
            {
                OptParams.Add(Blocks[idx]);
            }

            return OptParams;
        }

        /// <summary>
        /// Clears the output, then takes every slot as a block id.
        /// </summary>
        public static void ParseParam_CLEAR_MONOPOLY(List<long> Params, ref List<int> Blocks)
        {
            Blocks.Clear();

            for (int idx = 0; idx < Params.Count; ++idx)
            {
                Blocks.Add((int)Params[idx]);
            }
        }
        /// <summary>
        /// Logs only the block count, the same as the set log.
        /// </summary>
        public static string MakeGamePlayLog_CLEAR_MONOPOLY(List<long> Params)
        {
            List<int> Blocks = new List<int>();

            ParseParam_CLEAR_MONOPOLY(Params, ref Blocks);

            return string.Format("Block Count ={0}", Blocks.Count);
        }



        /// <summary>
        /// BEGIN_OPT_MONOPOLY doubles as the set operation.
        /// </summary>
        public static string MakeGamePlayLog_Monopoly(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so a monopoly id with no case returns "".
            string pan_str = "";

            switch (OptID)
            {
                case GameOperationID.BEGIN_OPT_MONOPOLY:
                    pan_str = MakeGamePlayLog_SET_MONOPOLY(array_param);
                    break;

                case GameOperationID.CLEAR_MONOPOLY:
                    pan_str = MakeGamePlayLog_CLEAR_MONOPOLY(array_param);
                    break;
            }
            return pan_str;
        }
        #endregion

        #region SMCard
        /// <summary>
        /// Layout: [who, card id].
        /// </summary>
        public static List<long> MakeParam_GET_SMCARD(long Who, int SMCardID)
        {
            // Two slots: the player, then the card id widened from int.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(SMCardID);

            return OptParams;
        }

        /// <summary>
        /// Reads the player from slot 0, then the card id after one pre-increment.
        /// </summary>
        public static void ParseParam_GET_SMCARD(List<long> Params, ref long Who, ref int SMCardID)
        {
            long Idx = 0;

            Who = Params[(int)Idx];
            // The pre-increment makes Idx 1 before the read, so SMCardID comes from slot 1.
            SMCardID = (int)Params[(int)++Idx];
        }


        /// <summary>
        /// Logs the player and card id, for example "Who=4 SMCardID=21".
        /// </summary>
        public static string MakeGamePlayLog_GET_SMCARD(List<long> Params)
        {
            long Who = 0L;
            int SMCardID = 0;

            ParseParam_GET_SMCARD(Params, ref Who, ref SMCardID);

            return string.Format("Who={0} SMCardID={1}", Who, SMCardID);
        }



        /// <summary>
        /// Layout: [who, card id].
        /// </summary>
        public static List<long> MakeParam_USE_SMCARD(long Who, int SMCardID)
        {
            // Same two-slot layout as GET_SMCARD: the player, then the card.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(SMCardID);

            return OptParams;
        }

        /// <summary>
        /// Reads slot 0 as the player and slot 1 as the card id.
        /// </summary>
        public static void ParseParam_USE_SMCARD(List<long> Params, ref long Who, ref int SMCardID)
        {
            long Idx = 0;

            Who = Params[(int)Idx];
            SMCardID = (int)Params[(int)++Idx];
        }


        /// <summary>
        /// Uses the same text format as the get-card log.
        /// </summary>
        public static string MakeGamePlayLog_USE_SMCARD(List<long> Params)
        {
            long Who = 0L;
            int SMCardID = 0;

            ParseParam_USE_SMCARD(Params, ref Who, ref SMCardID);

            return string.Format("Who={0} SMCardID={1}", Who, SMCardID);
        }


        /// <summary>
        /// Layout: [who, card id].
        /// </summary>
        public static List<long> MakeParam_STORE_SMCARD(long Who, int SMCardID)
        {
            // Same two-slot layout as GET_SMCARD.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(SMCardID);

            return OptParams;
        }

        /// <summary>
        /// Reads the player and card id from slots 0 and 1.
        /// </summary>
        public static void ParseParam_STORE_SMCARD(List<long> Params, ref long Who, ref int SMCardID)
        {
            long Idx = 0;

            Who = Params[(int)Idx];
            SMCardID = (int)Params[(int)++Idx];
        }


        /// <summary>
        /// Uses the same text format as the other SM card logs, so the operation id is what tells
        /// them apart.
        /// </summary>
        public static string MakeGamePlayLog_STORE_SMCARD(List<long> Params)
        {
            long Who = 0L;
            int SMCardID = 0;

            ParseParam_STORE_SMCARD(Params, ref Who, ref SMCardID);

            return string.Format("Who={0} SMCardID={1}", Who, SMCardID);
        }



        /// <summary>
        /// Layout: [who, card id].
        /// </summary>
        public static List<long> MakeParam_REMOVE_SMCARD(long Who, int SMCardID)
        {
            // Same two-slot layout as GET_SMCARD.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(SMCardID);

            return OptParams;
        }

        /// <summary>
        /// Reads the player and card id from slots 0 and 1.
        /// </summary>
        public static void ParseParam_REMOVE_SMCARD(List<long> Params, ref long Who, ref int SMCardID)
        {
            long Idx = 0;

            Who = Params[(int)Idx];
            SMCardID = (int)Params[(int)++Idx];
        }


        /// <summary>
        /// Logs the player and card id in the shared SM card format.
        /// </summary>
        public static string MakeGamePlayLog_REMOVE_SMCARD(List<long> Params)
        {
            long Who = 0L;
            int SMCardID = 0;

            ParseParam_REMOVE_SMCARD(Params, ref Who, ref SMCardID);

            return string.Format("Who={0} SMCardID={1}", Who, SMCardID);
        }


        /// <summary>
        /// BEGIN_OPT_SMCARD doubles as the get-card operation.
        /// </summary>
        public static string MakeGamePlayLog_SMCard(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so an SM card id with no case returns "".
            string pan_str = "";

            switch (OptID)
            {
                // BEGIN_OPT_SMCARD is the id logged as the get-card operation.
                case GameOperationID.BEGIN_OPT_SMCARD:
                    pan_str = MakeGamePlayLog_GET_SMCARD(array_param);
                    break;

                case GameOperationID.USE_SMCARD:
                    pan_str = MakeGamePlayLog_USE_SMCARD(array_param);
                    break;

                case GameOperationID.STORE_SMCARD:
                    pan_str = MakeGamePlayLog_STORE_SMCARD(array_param);
                    break;

                case GameOperationID.REMOVE_SMCARD:
                    pan_str = MakeGamePlayLog_REMOVE_SMCARD(array_param);
                    break;
            }
            return pan_str;
        }


        #endregion


        #region Skill


        /// <summary>
        /// Every enum is stored as its int value, so reordering the enum values changes what old
        /// logs decode to.
        /// </summary>
        public static List<long> MakeParam_SKILL_MSG(int skill_id, SkillActionType skill_type, SkillActionResult skill_result, GDE_StarCardGrade starcard_grade)
        {
            // Four slots: the skill id, then three enum values. There is no player id in this
            // layout.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(skill_id);
            OptParams.Add((int)skill_type);
            OptParams.Add((int)skill_result);
            OptParams.Add((int)starcard_grade);

            return OptParams;
        }
        /// <summary>
        /// Reads the four slots by fixed index and casts each enum back from its int value with no
        /// range check.
        /// </summary>
        public static void ParseParam_SKILL_MSG(List<long> Params,
            ref int skill_id, ref SkillActionType skill_type, ref SkillActionResult skill_result, ref GDE_StarCardGrade starcard_grade)
        {

            skill_id = (int)Params[0];
            skill_type = (SkillActionType)(int)Params[1];
            skill_result = (SkillActionResult)(int)Params[2];
            starcard_grade = (GDE_StarCardGrade)(int)Params[3];
        }
        /// <summary>
        /// These starting values are replaced by the parse before they are formatted.
        /// </summary>
        public static string MakeGamePlayLog_SKILL_MSG(List<long> Params)
        {
            int skill_id = 0;
            SkillActionType skill_type = SkillActionType.NONE;
            SkillActionResult skill_result = SkillActionResult.NONE;
            GDE_StarCardGrade starcard_grade = GDE_StarCardGrade.GDE_SCG_C;

            ParseParam_SKILL_MSG(Params, ref skill_id, ref skill_type, ref skill_result, ref starcard_grade);

            // Each enum prints its member name when defined, and its number otherwise.
            return string.Format("SkillID={0} Skilltype={1}  SkillResult={2} StarCardGrade={3}", skill_id, skill_type, skill_result, starcard_grade);
        }





        /// <summary>
        /// Layout: [target player, destination block, reason as int].
        /// </summary>
        public static List<long> MakeParam_TELEPORT_PLAYER_SKILL(long TargetPlayer, int DestBlockID, WhyTeleport Why)
        {
            // Three slots. The reason is stored as the int value of WhyTeleport.
            List<long> OptParams = new List<long>();
            OptParams.Clear();


            OptParams.Add(TargetPlayer);
            OptParams.Add(DestBlockID);
            OptParams.Add((int)Why);

            return OptParams;
        }


        /// <summary>
        /// Reads the target, the destination block and the reason from slots 0 to 2.
        /// </summary>
        public static void ParseParam_TELEPORT_PLAYER_SKILL(List<long> Params,
                    ref long TargetPlayer, ref int DestBlockID, ref WhyTeleport Why)
        {


            TargetPlayer = Params[0];
            DestBlockID = (int)Params[1];
            // An unknown reason number becomes an undefined WhyTeleport value, which ToString
            // prints as a number.
            Why = (WhyTeleport)(int)Params[2];
        }
        /// <summary>
        /// Parses into locals and logs the reason by name through Why.ToString().
        /// </summary>
        public static string MakeGamePlayLog_TELEPORT_PLAYER_SKILL(List<long> Params)
        {
            long TargetPlayer = 0L;
            int DestBlockID = 0;
            WhyTeleport Why = WhyTeleport.NONE;

            ParseParam_TELEPORT_PLAYER_SKILL(Params, ref TargetPlayer, ref DestBlockID, ref Why);

            return string.Format("TargetPlayer={0} DestBlockID={1} Why ={2}", TargetPlayer, DestBlockID, Why.ToString());
        }



        /// <summary>
        /// Same three-slot layout as TELEPORT_PLAYER_SKILL.
        /// </summary>
        public static List<long> MakeParam_TELEPORT_PLAYER_SKILL_KNOCKBACK(long TargetPlayer, int DestBlockID, WhyTeleport Why)
        {
            // Packs exactly as MakeParam_TELEPORT_PLAYER_SKILL does. Only the operation id marks
            // this as a knockback.
            List<long> OptParams = new List<long>();
            OptParams.Clear();


            OptParams.Add(TargetPlayer);
            OptParams.Add(DestBlockID);
            OptParams.Add((int)Why);

            return OptParams;
        }
        /// <summary>
        /// Reads the same three slots as the plain teleport parser.
        /// </summary>
        public static void ParseParam_TELEPORT_PLAYER_SKILL_KNOCKBACK(List<long> Params,
            ref long TargetPlayer, ref int DestBlockID, ref WhyTeleport Why)
        {


            TargetPlayer = Params[0];
            DestBlockID = (int)Params[1];
            Why = (WhyTeleport)(int)Params[2];
        }
        /// <summary>
        /// Logs the target, the destination and the reason in the plain teleport format.
        /// </summary>
        public static string MakeGamePlayLog_TELEPORT_PLAYER_SKILL_KNOCKBACK(List<long> Params)
        {
            long TargetPlayer = 0L;
            int DestBlockID = 0;
            WhyTeleport Why = WhyTeleport.NONE;

            ParseParam_TELEPORT_PLAYER_SKILL(Params, ref TargetPlayer, ref DestBlockID, ref Why);

            return string.Format("TargetPlayer={0} DestBlockID={1} Why ={2}", TargetPlayer, DestBlockID, Why.ToString());
        }





        /// <summary>
        /// Layout: [skill id, skill type, action type, then any number of action-specific values].
        /// The tail's meaning depends on action_type.
        /// </summary>
        public static List<long> MakeParam_NOTIFY_SKILL_EXECUTION(int skill_id, SkillActionType skill_type,
            GDE_SkillActionType action_type, List<long> skill_action_execution_infos)
        {
            // The first three slots are a fixed header. Everything after them belongs to the
            // action named in slot 2.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(skill_id);
            OptParams.Add((int)skill_type);
            // The action type is stored by its int value, and the parser uses it to know how to
            // read the tail.
            OptParams.Add((int)action_type);
            // A null info list is allowed and yields only the three header slots.
            if (skill_action_execution_infos != null)
            {
                OptParams.AddRange(skill_action_execution_infos);
            }
            return OptParams;
        }
        /// <summary>
        /// Reads the three header slots and then copies any tail into the supplied list.
        /// </summary>
        public static void ParseParam_NOTIFY_SKILL_EXECUTION(List<long> Params,
            ref int skill_id, ref SkillActionType skill_type, ref GDE_SkillActionType action_type,
            ref List<long> skill_action_execution_infos)
        {

            // A list shorter than three slots throws while reading the header.
            skill_id = (int)Params[0];
            skill_type = (SkillActionType)(int)Params[1];
            action_type = (GDE_SkillActionType)(int)Params[2];
            // The tail is copied only when more than three slots exist. A null output list
            // silently drops it.
            if (Params.Count > 3)
            {
                if (skill_action_execution_infos != null)
                    skill_action_execution_infos.AddRange(Params.GetRange(3, Params.Count - 3));

            }
        }
        /// <summary>
        /// Parses the header and tail, then has SkillActionParam format the tail for the decoded
        /// action type.
        /// </summary>
        public static string MakeGamePlayLog_NOTIFY_SKILL_EXECUTION(List<long> Params)
        {
            int skill_id = 0;
            SkillActionType skill_type = SkillActionType.NONE;
            // These are only placeholders; ParseParam_NOTIFY_SKILL_EXECUTION overwrites all three
            // header fields.
            GDE_SkillActionType action_type = GDE_SkillActionType.GDE_SA_ApplyBuffToPlayer;
            // A new list is passed so the appended tail holds only this message's values.
            List<long> skill_action_execution_infos = new List<long>();

            ParseParam_NOTIFY_SKILL_EXECUTION(Params,
                ref skill_id,
                ref skill_type,
                ref action_type,
                ref skill_action_execution_infos);

            // Decoding the tail is left to SkillActionParam, keyed by action_type.
            string actioninfo = SkillActionParam.MakeGamePlayLog_SkillAction(action_type, skill_action_execution_infos);


            // The formatted tail is placed after the SkillActon label.
            return string.Format("SkillID={0} SkillType={1}  SkillActon = {2}", skill_id, skill_type, actioninfo);
        }


        /// <summary>
        /// Layout: [user id, group id, item grade as int]. There is no log method for it in this
        /// group.
        /// </summary>
        public static List<long> MakeParam_NOTIFY_ITEM_SKILL_EXECUTION(long UserID,
            int GroupID, GDE_ItemGrade ItemGrade)
        {
            // Three slots: the user, the group and the item grade as an int.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(UserID);
            OptParams.Add(GroupID);
            OptParams.Add((int)ItemGrade);


            return OptParams;
        }
        /// <summary>
        /// Reads the user, the group and the grade, casting the grade back with no range check.
        /// </summary>
        public static void ParseParam_NOTIFY_ITEM_SKILL_EXECUTION(List<long> Params,
            ref long UserID, ref int GroupID, ref GDE_ItemGrade ItemGrade)
        {

            UserID = Params[0];
            GroupID = (int)Params[1];
            ItemGrade = (GDE_ItemGrade)(int)Params[2];
        }

        /// <summary>
        /// Layout: [user id, set effect id].
        /// </summary>
        public static List<long> MakeParam_NOTIFY_SETEFFECT_SKILL_EXECUTION(long UserID, int SetEffectID)
        {
            // Two slots: the user, then the set effect id.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(UserID);
            OptParams.Add(SetEffectID);

            return OptParams;
        }
        /// <summary>
        /// Reads the user from slot 0 and the set effect id from slot 1.
        /// </summary>
        public static void ParseParam_NOTIFY_SETEFFECT_SKILL_EXECUTION(List<long> Params,
            ref long UserID, ref int SetEffectID)
        {

            UserID = Params[0];
            SetEffectID = (int)Params[1];
        }

        /// <summary>
        /// Layout: [who, buff id, buff grade].
        /// </summary>
        public static List<long> MakeParam_NOTIFY_PLAYER_BUFF_EFFECT(long who, int buff_id, int buff_grade)
        {
            // Three slots: the player, the buff and its grade.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(buff_id);
            OptParams.Add(buff_grade);

            return OptParams;
        }
        /// <summary>
        /// Reads the three slots in the builder's order, narrowing the buff and grade to int.
        /// </summary>
        public static void ParseParam_NOTIFY_PLAYER_BUFF_EFFECT(List<long> Params,
            ref long who, ref int buff_id, ref int buff_grade)
        {

            who = Params[0];
            buff_id = (int)Params[1];
            buff_grade = (int)Params[2];
        }

        /// <summary>
        /// Logs the player, buff and grade.
        /// </summary>
        public static string MakeGamePlayLog_NOTIFY_PLAYER_BUFF_EFFECT(List<long> Params)
        {
            long who = 0;
            int buff_id = 0;
            int buff_grade = 0;

            ParseParam_NOTIFY_PLAYER_BUFF_EFFECT(Params, ref who, ref buff_id, ref buff_grade);

            return string.Format("Who={0} BuffID={1} BuffGrade={2}", who, buff_id, buff_grade);
        }



        /// <summary>
        /// Layout: [block id, buff id, buff grade].
        /// </summary>
        public static List<long> MakeParam_NOTIFY_BLOCK_BUFF_EFFECT(int block_id, int buff_id, int buff_grade)
        {
            // Three slots: the block, the buff and its grade. There is no player id.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(block_id);
            OptParams.Add(buff_id);
            OptParams.Add(buff_grade);

            return OptParams;
        }
        /// <summary>
        /// Reads the block, buff and grade from slots 0 to 2.
        /// </summary>
        public static void ParseParam_NOTIFY_BLOCK_BUFF_EFFECT(List<long> Params,
            ref int block_id, ref int buff_id, ref int buff_grade)
        {

            block_id = (int)Params[0];
            buff_id = (int)Params[1];
            buff_grade = (int)Params[2];
        }

        /// <summary>
        /// Logs the block, buff and grade.
        /// </summary>
        public static string MakeGamePlayLog_NOTIFY_BLOCK_BUFF_EFFECT(List<long> Params)
        {
            int block_id = 0;
            int buff_id = 0;
            int buff_grade = 0;

            ParseParam_NOTIFY_BLOCK_BUFF_EFFECT(Params, ref block_id, ref buff_id, ref buff_grade);

            return string.Format("BlockID={0} BuffID={1} BuffGrade={2}", block_id, buff_id, buff_grade);
        }




        /// <summary>
        /// Layout: [Who, the block id of the active skill, star card instance id].
        /// </summary>
        public static List<long> MakeParam_USE_ACTIVE_SKILL(long Who, int active_skill_blockid, long starcard_inst_id)
        {
            // Three slots. The star card instance id is a full long and is last.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(active_skill_blockid);
            OptParams.Add(starcard_inst_id);

            return OptParams;
        }
        /// <summary>
        /// Reads the player, the skill's block and the star card id by fixed index.
        /// </summary>
        public static void ParseParam_USE_ACTIVE_SKILL(List<long> Params,
            ref long Who, ref int active_skill_blockid, ref long starcard_inst_id)
        {

            Who = Params[0];
            active_skill_blockid = (int)Params[1];
            starcard_inst_id = Params[2];
        }
        /// <summary>
        /// Logs the three values with snake_case labels and a trailing space.
        /// </summary>
        public static string MakeGamePlayLog_USE_ACTIVE_SKILL(List<long> Params)
        {
            long Who = 0L;
            int active_skill_blockid = 0;
            long starcard_inst_id = 0L;

            ParseParam_USE_ACTIVE_SKILL(Params, ref Who, ref active_skill_blockid, ref starcard_inst_id);

            return string.Format("Who={0} active_skill_blockid={1} starcard_inst_id ={2} ", Who, active_skill_blockid, starcard_inst_id);
        }


        /// <summary>
        /// BEGIN_OPT_SKILL doubles as the skill-message operation. Item and set-effect
        /// notifications have no case here and log as an empty string.
        /// </summary>
        public static string MakeGamePlayLog_Skill(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so a skill-range id with no case returns "".
            string pan_str = "";
            switch (OptID)
            {
                // BEGIN_OPT_SKILL is the id logged as the skill-message operation.
                case GameOperationID.BEGIN_OPT_SKILL:
                    pan_str = MakeGamePlayLog_SKILL_MSG(array_param);
                    break;
                case GameOperationID.TELEPORT_PLAYER_SKILL:
                    pan_str = MakeGamePlayLog_TELEPORT_PLAYER_SKILL(array_param);
                    break;
                case GameOperationID.NOTIFY_SKILL_EXECUTION:
                    pan_str = MakeGamePlayLog_NOTIFY_SKILL_EXECUTION(array_param);
                    break;
                case GameOperationID.NOTIFY_PLAYER_BUFF_EFFECT:
                    pan_str = MakeGamePlayLog_NOTIFY_PLAYER_BUFF_EFFECT(array_param);
                    break;
                case GameOperationID.NOTIFY_BLOCK_BUFF_EFFECT:
                    pan_str = MakeGamePlayLog_NOTIFY_BLOCK_BUFF_EFFECT(array_param);
                    break;

                case GameOperationID.USE_ACTIVE_SKILL:
                    pan_str = MakeGamePlayLog_USE_ACTIVE_SKILL(array_param);
                    break;
            }
            return pan_str;
        }


        #endregion

        #region Resort
        /// <summary>
        /// Layout: [who, block].
        /// </summary>
        public static List<long> MakeParam_BUILD_RESORT(long Who, int BlockID)
        {
            // Two slots: the player, then the block.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(BlockID);

            return OptParams;
        }

        /// <summary>
        /// Reads the player from slot 0 and the block, after one pre-increment, from slot 1.
        /// </summary>
        public static void ParseParam_BUILD_RESORT(List<long> Params, ref long Who, ref int BlockID)
        {
            long Idx = 0;

            Who = Params[(int)Idx];
            BlockID = (int)Params[(int)++Idx];
        }


        /// <summary>
        /// Logs the player and block, for example "Who=2 BlockID = 14".
        /// </summary>
        public static string MakeGamePlayLog_BUILD_RESORT(List<long> Params)
        {
            long Who = 0L;
            int BlockID = 0;

            ParseParam_BUILD_RESORT(Params, ref Who, ref BlockID);

            return string.Format("Who={0} BlockID = {1}", Who, BlockID);
        }


        /// <summary>
        /// Layout: only the block ids, with no count.
        /// </summary>
        public static List<long> MakeParam_DISPOSAL_RESORT(List<int> BlockIDs)
        {
            // The output has one slot per block id, in input order. There is no owner slot.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            for (int i = 0; i < BlockIDs.Count; ++i)
                OptParams.Add(BlockIDs[i]);

            return OptParams;
        }

        /// <summary>
        /// Appends without clearing the caller's list.
        /// </summary>
        public static void ParseParam_DISPOSAL_RESORT(List<long> Params, ref List<int> BlockIDs)
        {

            // Every slot is a block id. An empty Params adds nothing.
            for (int i = 0; i < Params.Count; ++i)
                BlockIDs.Add((int)Params[i]);

        }


        /// <summary>
        /// Parses into a new list, so the text holds only this message's ids even though the parser
        /// appends.
        /// </summary>
        public static string MakeGamePlayLog_DISPOSAL_RESORT(List<long> Params)
        {
            List<int> BlockIDs = new List<int>();

            ParseParam_DISPOSAL_RESORT(Params, ref BlockIDs);

            return string.Format("BlockIDs = {0}",
                common.util.convert.ConvertIntArrayToString(BlockIDs.ToArray())
            );
        }


        /// <summary>
        /// Layout: [from player, to player, the block being handed over].
        /// </summary>
        public static List<long> MakeParam_TRANSFER_RESORT(long WhoID, long WhoToID, int SelfBlockID)
        {
            // Three slots: the giving player, the receiving player and then the block, the same
            // order as TRANSFER_CONCERTHALL.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(WhoID);
            OptParams.Add(WhoToID);
            OptParams.Add(SelfBlockID);

            return OptParams;
        }

        /// <summary>
        /// The two pre-increments move Idx to 1 and then 2 for the receiver and the block.
        /// </summary>
        public static void ParseParam_TRANSFER_RESORT(List<long> Params, ref long WhoID, ref long WhoToID, ref int SelfBlockID)
        {
            long Idx = 0;

            WhoID = Params[(int)Idx];
            WhoToID = Params[(int)++Idx];
            SelfBlockID = (int)Params[(int)++Idx];
        }


        /// <summary>
        /// Logs the giver, the receiver and the block.
        /// </summary>
        public static string MakeGamePlayLog_TRANSFER_RESORT(List<long> Params)
        {
            long WhoID = 0L;
            long WhoToID = 0L;
            int SelfBlockID = 0;

            ParseParam_TRANSFER_RESORT(Params, ref WhoID, ref WhoToID, ref SelfBlockID);

            return string.Format("Who={0} WhoTo = {1} SelfBlockID = {2}", WhoID, WhoToID, SelfBlockID);
        }





        /// <summary>
        /// Layout: [block, visit count, power-up count].
        /// </summary>
        public static List<long> MakeParam_UPDATE_RESORT_VISIT_COUNT(int BlockID, int VisitCount, int PowerUpCount)
        {
            // Three slots with the block first. There is no player id.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(BlockID);
            OptParams.Add(VisitCount);
            OptParams.Add(PowerUpCount);

            return OptParams;
        }

        /// <summary>
        /// Reads the block, visit count and power-up count from slots 0 to 2.
        /// </summary>
        public static void ParseParam_UPDATE_RESORT_VISIT_COUNT(List<long> Params, ref int BlockID, ref int VisitCount, ref int PowerUpCount)
        {
            long Idx = 0;

            BlockID = (int)Params[(int)Idx];
            VisitCount = (int)Params[(int)++Idx];
            PowerUpCount = (int)Params[(int)++Idx];
        }


        /// <summary>
        /// Logs the block and both counters.
        /// </summary>
        public static string MakeGamePlayLog_UPDATE_RESORT_VISIT_COUNT(List<long> Params)
        {
            int BlockID = 0;
            int VisitCount = 0;
            int PowerUpCount = 0;

            ParseParam_UPDATE_RESORT_VISIT_COUNT(Params, ref BlockID, ref VisitCount, ref PowerUpCount);

            return string.Format("Block={0} VisitCount ={1} PowerUpCount ={2}", BlockID, VisitCount, PowerUpCount);
        }


        /// <summary>
        /// BEGIN_OPT_RESORT doubles as the build operation.
        /// </summary>
        public static string MakeGamePlayLog_Resort(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so a resort-range id with no case returns "".
            string pan_str = "";

            switch (OptID)
            {
                // BEGIN_OPT_RESORT is the id logged as the build operation.
                case GameOperationID.BEGIN_OPT_RESORT:
                    pan_str = MakeGamePlayLog_BUILD_RESORT(array_param);
                    break;

                case GameOperationID.DISPOSAL_RESORT:
                    pan_str = MakeGamePlayLog_DISPOSAL_RESORT(array_param);
                    break;

                case GameOperationID.TRANSFER_RESORT:
                    pan_str = MakeGamePlayLog_TRANSFER_RESORT(array_param);
                    break;

                case GameOperationID.UPDATE_RESORT_VISIT_COUNT:
                    pan_str = MakeGamePlayLog_UPDATE_RESORT_VISIT_COUNT(array_param);
                    break;
            }


            return pan_str;
        }
        #endregion



        #region Money
        /// <summary>
        /// Layout: [reason, count, then 4 slots per entry: Who, Amount, Money, TotalMoney]. For
        /// example, 3 recipients take 2 + 3*4 = 14 longs.
        /// </summary>
        public static List<long> MakeParam_GIVE_MONEY(WhatMoney MoneyReason, List<TakeGiveMoneyInfo> To)
        {
            // The output length is always 2 + 4 * To.Count. With no recipients it is just [reason,
            // 0].
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            // The WhatMoney value travels as its int value and is cast back on parse without any
            // range check.
            OptParams.Add((int)MoneyReason);

            // The count must precede the records, because the parser reads it to know how many
            // four-slot groups follow.
            OptParams.Add(To.Count);
            for (int i = 0; i < To.Count; ++i)
            {
                // The four fields of an entry must stay in this order: Who, Amount, Money,
                // TotalMoney.
                OptParams.Add(To[i].Who);
                OptParams.Add(To[i].Amount);
                OptParams.Add(To[i].Money);
                OptParams.Add(To[i].TotalMoney);
            }

            return OptParams;
        }

        /// <summary>
        /// Appends to To without clearing it, so the caller must pass an empty list to get only
        /// this message's entries.
        /// </summary>
        public static void ParseParam_GIVE_MONEY(List<long> Params, ref WhatMoney MoneyReason, ref List<TakeGiveMoneyInfo> To)
        {
            // Idx is incremented after every read, so after the loop it equals 2 + 4 * Count.
            long Idx = 0;

            MoneyReason = (WhatMoney)(int)Params[(int)Idx++];

            // The count comes from slot 1. Entry i's Who is at 2 + 4*i; with Count = 2, the
            // entries occupy slots 2..9.
            int Count = (int)Params[(int)Idx++];
            for (int i = 0; i < Count; ++i)
            {
                TakeGiveMoneyInfo ti = new TakeGiveMoneyInfo();
                // The four reads for one entry use consecutive slots, matching the four Adds per
                // entry in the builder.
                ti.Who = Params[(int)Idx++];
                ti.Amount = Params[(int)Idx++];
                ti.Money = Params[(int)Idx++];
                ti.TotalMoney = Params[(int)Idx++];

                To.Add(ti);
            }
        }


        /// <summary>
        /// Parses into a new list, so the logged entries are only this message's recipients.
        /// </summary>
        public static string MakeGamePlayLog_GIVE_MONEY(List<long> Params)
        {
            WhatMoney MoneyReason = WhatMoney.NONE;
            List<TakeGiveMoneyInfo> To = new List<TakeGiveMoneyInfo>();

            ParseParam_GIVE_MONEY(Params, ref MoneyReason, ref To);


            // The entries are wrapped as "To [ ... ]". For one recipient the text reads "To [ (
            // Who = 3, Amount = 100 , Money =900, TotalMoney =1500 ) , ] ".
            string strTo = "To [ ";
            for (int i = 0; i < To.Count; ++i)
            {
                // Each entry is followed by " ," and the list is wrapped in "To [ ... ]". No
                // entries gives "To [  ] ".
                strTo += string.Format("( Who = {0}, Amount = {1} , Money ={2}, TotalMoney ={3} ) ,", To[i].Who, To[i].Amount, To[i].Money, To[i].TotalMoney);
            }
            strTo += " ] ";

            // MoneyReason prints its WhatMoney member name when defined.
            return string.Format("Reason = {0} {1}", MoneyReason, strTo);
        }


        public static List<long> MakeParam_TAKE_MONEY(WhatMoney MoneyReason, List<TakeGiveMoneyInfo> From)
        {
            // Same layout as GIVE_MONEY. The entries here describe payers, not recipients.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add((int)MoneyReason);

            // The payer count at index 1 tells the parser how many four-slot entries follow.
            OptParams.Add(From.Count);
            for (int i = 0; i < From.Count; ++i)
            {
                OptParams.Add(From[i].Who);
                OptParams.Add(From[i].Amount);
                OptParams.Add(From[i].Money);
                OptParams.Add(From[i].TotalMoney);
            }

            return OptParams;
        }

        /// <summary>
        /// Same layout as GIVE_MONEY. Appends to From without clearing it.
        /// </summary>
        public static void ParseParam_TAKE_MONEY(List<long> Params, ref WhatMoney MoneyReason, ref List<TakeGiveMoneyInfo> From)
        {
            // Idx advances after each read, so the first payer's Who is at index 2.
            long Idx = 0;

            MoneyReason = (WhatMoney)(int)Params[(int)Idx++];

            // A count of 0 or less reads no entries.
            int Count = (int)Params[(int)Idx++];
            for (int i = 0; i < Count; ++i)
            {
                TakeGiveMoneyInfo ti = new TakeGiveMoneyInfo();
                ti.Who = Params[(int)Idx++];
                ti.Amount = Params[(int)Idx++];
                ti.Money = Params[(int)Idx++];
                ti.TotalMoney = Params[(int)Idx++];

                From.Add(ti);
            }
        }


        /// <summary>
        /// Parses into a new list and formats the payers inside "From [ ... ]".
        /// </summary>
        public static string MakeGamePlayLog_TAKE_MONEY(List<long> Params)
        {
            WhatMoney MoneyReason = WhatMoney.NONE;
            List<TakeGiveMoneyInfo> From = new List<TakeGiveMoneyInfo>();

            ParseParam_TAKE_MONEY(Params, ref MoneyReason, ref From);


            // Each payer entry is followed by " ,", so the closing " ] " comes after a trailing
            // comma.
            string strFrom = "From [ ";
            for (int i = 0; i < From.Count; ++i)
            {
                strFrom += string.Format("( Who = {0}, Amount = {1} , Money ={2}, TotalMoney ={3} ) ,", From[i].Who, From[i].Amount, From[i].Money, From[i].TotalMoney);
            }
            strFrom += " ] ";

            return string.Format("Reason = {0} {1}", MoneyReason, strFrom);
        }




        /// <summary>
        /// Layout: [reason, fromCount, fromCount*4 slots, toCount, toCount*4 slots]. The To block's
        /// count sits right after the last From entry.
        /// </summary>
        public static List<long> MakeParam_TAKEGIVE_MONEY(WhatMoney MoneyReason, List<TakeGiveMoneyInfo> From, List<TakeGiveMoneyInfo> To)
        {
            // The output length is 3 + 4 * (From.Count + To.Count). One payer and two recipients
            // give 15 slots.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add((int)MoneyReason);

            // The payer count sits at index 1, before the payer entries.
            OptParams.Add(From.Count);
            for (int i = 0; i < From.Count; ++i)
            {
                OptParams.Add(From[i].Who);
                OptParams.Add(From[i].Amount);
                OptParams.Add(From[i].Money);
                OptParams.Add(From[i].TotalMoney);
            }

            // Its position depends on From.Count: it lands at index 2 + 4*From.Count. With 1 payer
            // it sits at index 6, and the first recipient's Who at index 7.
            OptParams.Add(To.Count);
            for (int i = 0; i < To.Count; ++i)
            {
                OptParams.Add(To[i].Who);
                OptParams.Add(To[i].Amount);
                OptParams.Add(To[i].Money);
                OptParams.Add(To[i].TotalMoney);
            }


            return OptParams;
        }

        /// <summary>
        /// Idx keeps running across both loops, so the To count is found only after all From
        /// entries are consumed. Both lists are appended to, not cleared.
        /// </summary>
        public static void ParseParam_TAKEGIVE_MONEY(List<long> Params,
                    ref WhatMoney MoneyReason, ref List<TakeGiveMoneyInfo> From, ref List<TakeGiveMoneyInfo> To)
        {
            // A single running Idx covers the reason, both counts and both sets of entries.
            long Idx = 0;

            MoneyReason = (WhatMoney)(int)Params[(int)Idx++];

            // A wrong From count shifts every later read, including CountTo.
            int CountFrom = (int)Params[(int)Idx++];
            for (int i = 0; i < CountFrom; ++i)
            {
                TakeGiveMoneyInfo tiFrom = new TakeGiveMoneyInfo();
                tiFrom.Who = Params[(int)Idx++];
                tiFrom.Amount = Params[(int)Idx++];
                tiFrom.Money = Params[(int)Idx++];
                tiFrom.TotalMoney = Params[(int)Idx++];
                From.Add(tiFrom);
            }

            // With CountFrom = 1, this read takes index 6 and the first recipient starts at index
            // 7.
            int CountTo = (int)Params[(int)Idx++];
            for (int i = 0; i < CountTo; ++i)
            {
                TakeGiveMoneyInfo tiTo = new TakeGiveMoneyInfo();
                tiTo.Who = Params[(int)Idx++];
                tiTo.Amount = Params[(int)Idx++];
                tiTo.Money = Params[(int)Idx++];
                tiTo.TotalMoney = Params[(int)Idx++];
                To.Add(tiTo);
            }


        }

        /// <summary>
        /// Parses into two new lists and formats the payer block before the recipient block.
        /// </summary>
        public static string MakeGamePlayLog_TAKEGIVE_MONEY(List<long> Params)
        {
            WhatMoney MoneyReason = WhatMoney.NONE;
            List<TakeGiveMoneyInfo> From = new List<TakeGiveMoneyInfo>();
            List<TakeGiveMoneyInfo> To = new List<TakeGiveMoneyInfo>();

            ParseParam_TAKEGIVE_MONEY(Params, ref MoneyReason, ref From, ref To);

            // The payer text uses the same entry format as the TAKE_MONEY log.
            string strFrom = "From [ ";
            for (int i = 0; i < From.Count; ++i)
            {
                strFrom += string.Format("( Who = {0}, Amount = {1} , Money ={2}, TotalMoney ={3} ) ,", From[i].Who, From[i].Amount, From[i].Money, From[i].TotalMoney);
            }
            strFrom += " ] ";

            string strTo = "To [ ";
            for (int i = 0; i < To.Count; ++i)
            {
                strTo += string.Format("( Who = {0}, Amount = {1} , Money ={2}, TotalMoney ={3} ) ,", To[i].Who, To[i].Amount, To[i].Money, To[i].TotalMoney);
            }
            strTo += " ] ";

            // The output puts the reason first, then the From block, then the To block.
            return string.Format("Reason = {0} {1} {2}", MoneyReason, strFrom, strTo);
        }




        /// <summary>
        /// BEGIN_OPT_MONEY doubles as the give operation.
        /// </summary>
        public static string MakeGamePlayLog_Money(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so a money-range id with no case returns "".
            string pan_str = "";

            switch (OptID)
            {
                // BEGIN_OPT_MONEY is the id logged as the give operation.
                case GameOperationID.BEGIN_OPT_MONEY:
                    pan_str = MakeGamePlayLog_GIVE_MONEY(array_param);
                    break;

                case GameOperationID.TAKE_MONEY:
                    pan_str = MakeGamePlayLog_TAKE_MONEY(array_param);
                    break;

                case GameOperationID.TAKEGIVE_MONEY:
                    pan_str = MakeGamePlayLog_TAKEGIVE_MONEY(array_param);
                    break;
            }


            return pan_str;
        }
        #endregion


        #region MovePlayer
        /// <summary>
        /// Layout: [reason, Who, DestBlockID, count, then 3 slots per pass event: BlockID, EvtType,
        /// first extra param]. For example, 2 events take 4 + 2*3 = 10 longs.
        /// </summary>
        public static List<long> MakeParam_MOVEPLAYER(WhyMove MoveReason, long Who, int DestBlockID, List<MovePassEvent> ListPassEvts)
        {
            // The output length is 4 + 3 * ListPassEvts.Count. The reason, the player, the
            // destination and the count always come first.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            // The reason is stored as the int value of WhyMove.
            OptParams.Add((int)MoveReason);
            OptParams.Add(Who);
            OptParams.Add(DestBlockID);
            // The event count is at index 3, and the parser uses it to bound its loop.
            OptParams.Add(ListPassEvts.Count);
            for (int i = 0; i < ListPassEvts.Count; ++i)
            {
                OptParams.Add(ListPassEvts[i].BlockID);
                OptParams.Add((int)ListPassEvts[i].EvtType);
                // Only ExtraParams[0] is packed. Every MovePassEvent must carry at least one extra
                // param or the indexer throws, and any further extra params are not sent.
                OptParams.Add((ListPassEvts[i].ExtraParams[0]));
            }

            return OptParams;
        }

        /// <summary>
        /// Reads the fixed header, then rebuilds one MovePassEvent per three-slot record.
        /// </summary>
        public static void ParseParam_MOVEPLAYER(List<long> Params, ref WhyMove MoveReason, ref long Who, ref int DestBlockID, ref List<MovePassEvent> ListPassEvts)
        {
            long Idx = 0;

            // Clears the list first, so only this message's pass events remain.
            ListPassEvts.Clear();

            // The reason is cast back from int with no range check.
            MoveReason = (WhyMove)(int)Params[(int)Idx++];
            Who = Params[(int)Idx++];
            DestBlockID = (int)Params[(int)Idx++];

            // After this read Idx is 4, the first slot of the pass events.
            int Count = (int)Params[(int)(Idx++)];

            // A count of 0 or less leaves the cleared list empty.
            for (int i = 0; i < Count; ++i)
            {
                // Event i is read at Idx + 3*i without advancing Idx. Event 1 (i = 1) starts at
                // index 7, which matches the 3-slot stride written by MakeParam_MOVEPLAYER.
                int passed_block_id = (int)Params[(3 * i + 0) + (int)Idx];
                MovePassEventType passed_type = (MovePassEventType)(int)Params[(3 * i + 1) + (int)Idx];
                // The extra param is read back as an int and rewrapped as a one-element list, so
                // values outside the int range do not round-trip unchanged.
                int extra_param = ((int)Params[(3 * i + 2) + (int)Idx]);

                // Each rebuilt event gets its own new one-element list of extra params.
                ListPassEvts.Add(new MovePassEvent(passed_block_id, passed_type, new List<long>() { extra_param }));
            }
        }


        /// <summary>
        /// Parses into a new list and logs the player, reason, destination and event count.
        /// </summary>
        public static string MakeGamePlayLog_MOVEPLAYER(List<long> Params)
        {
            WhyMove MoveReason = WhyMove.NONE;
            long Who = 0L;
            int DestBlockID = 0;
            List<MovePassEvent> ListPassEvts = new List<MovePassEvent>();

            ParseParam_MOVEPLAYER(Params, ref MoveReason, ref Who, ref DestBlockID, ref ListPassEvts);

            // Only the number of pass events is logged, not their contents.
            return string.Format("Who = {0} Reason={1} DestBlock = {2} PassEventCount={3}", Who, MoveReason, DestBlockID, ListPassEvts.Count);
        }


        /// <summary>
        /// Same first three slots as MOVEPLAYER, but with no count or events.
        /// </summary>
        public static List<long> MakeParam_MOVEPLAYER_DIRECT(WhyMove MoveReason, long Who, int DestBlockID)
        {
            // Three slots with the reason first. Who is at index 1, as in MOVEPLAYER.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add((int)MoveReason);
            OptParams.Add(Who);
            OptParams.Add(DestBlockID);


            return OptParams;
        }

        /// <summary>
        /// Reads the reason, the player and the destination from slots 0 to 2.
        /// </summary>
        public static void ParseParam_MOVEPLAYER_DIRECT(List<long> Params, ref WhyMove MoveReason, ref long Who, ref int DestBlockID)
        {
            long Idx = 0;


            MoveReason = (WhyMove)(int)Params[(int)Idx++];
            Who = Params[(int)Idx++];
            DestBlockID = (int)Params[(int)Idx++];



        }


        /// <summary>
        /// Logs the same header fields as the MOVEPLAYER log, without an event count.
        /// </summary>
        public static string MakeGamePlayLog_MOVEPLAYER_DIRECT(List<long> Params)
        {
            WhyMove MoveReason = WhyMove.NONE;
            long Who = 0L;
            int DestBlockID = 0;


            ParseParam_MOVEPLAYER_DIRECT(Params, ref MoveReason, ref Who, ref DestBlockID);

            return string.Format("Who = {0} Reason={1} DestBlock = {2}", Who, MoveReason, DestBlockID);
        }





        /// <summary>
        /// Two slots with no reason, so Who is at slot 0 here rather than slot 1 as in the other
        /// move layouts.
        /// </summary>
        public static List<long> MakeParam_MOVEPLAYER_IMMEDIATELY(long Who, int DestBlockID)
        {
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(DestBlockID);

            return OptParams;
        }

        /// <summary>
        /// Reads the player from slot 0 and the destination from slot 1.
        /// </summary>
        public static void ParseParam_MOVEPLAYER_IMMEDIATELY(List<long> Params, ref long Who, ref int DestBlockID)
        {
            long Idx = 0;


            Who = Params[(int)Idx++];
            DestBlockID = (int)Params[(int)Idx++];
        }


        /// <summary>
        /// Logs the player and destination.
        /// </summary>
        public static string MakeGamePlayLog_MOVEPLAYER_IMMEDIATELY(List<long> Params)
        {
            long Who = 0L;
            int DestBlockID = 0;


            ParseParam_MOVEPLAYER_IMMEDIATELY(Params, ref Who, ref DestBlockID);

            return string.Format("Who = {0} DestBlock = {1}", Who, DestBlockID);
        }






        /// <summary>
        /// Two slots: the player, then the tour count.
        /// </summary>
        public static List<long> MakeParam_SET_WORLD_TOUR_COUNT(long Who, int TourCount)
        {
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(TourCount);


            return OptParams;
        }

        /// <summary>
        /// Reads the player from slot 0 and the tour count, narrowed to int, from slot 1.
        /// </summary>
        public static void ParseParam_SET_WORLD_TOUR_COUNT(List<long> Params, ref long Who, ref int TourCount)
        {
            long Idx = 0;

            Who = Params[(int)(Idx++)];
            TourCount = (int)Params[(int)Idx++];
        }


        /// <summary>
        /// Logs the player and tour count.
        /// </summary>
        public static string MakeGamePlayLog_SET_WORLD_TOUR_COUNT(List<long> Params)
        {
            long Who = 0L;
            int TourCount = 0;

            ParseParam_SET_WORLD_TOUR_COUNT(Params, ref Who, ref TourCount);

            return string.Format("Who = {0} TourCount = {1}", Who, TourCount);
        }



        /// <summary>
        /// BEGIN_OPT_MOVEPLAYER doubles as the full move with pass events.
        /// </summary>
        public static string MakeGamePlayLog_MovePlayer(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so a move-range id with no case returns "".
            string pan_str = "";

            switch (OptID)
            {
                case GameOperationID.BEGIN_OPT_MOVEPLAYER:
                    pan_str = MakeGamePlayLog_MOVEPLAYER(array_param);
                    break;

                case GameOperationID.MOVEPLAYER_DIRECT:
                    pan_str = MakeGamePlayLog_MOVEPLAYER_DIRECT(array_param);
                    break;

                case GameOperationID.MOVEPLAYER_IMMEDIATELY:
                    pan_str = MakeGamePlayLog_MOVEPLAYER_IMMEDIATELY(array_param);
                    break;

                case GameOperationID.SET_WORLD_TOUR_COUNT:
                    pan_str = MakeGamePlayLog_SET_WORLD_TOUR_COUNT(array_param);
                    break;
            }
            return pan_str;
        }






        #endregion


        #region System
        /// <summary>
        /// Layout: [who, message id as int].
        /// </summary>
        public static List<long> MakeParam_SYSTEM_MSG(long Who, SystemMessageID MsgID)
        {
            // Two slots. The message id is stored as the int value of SystemMessageID.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add((int)MsgID);

            return OptParams;
        }

        /// <summary>
        /// Reads the player, then the message id after one pre-increment.
        /// </summary>
        public static void ParseParam_SYSTEM_MSG(List<long> Params, ref long Who, ref SystemMessageID MsgID)
        {
            long Idx = 0;

            Who = Params[(int)Idx];
            // An unknown number becomes an undefined SystemMessageID value, which prints as a
            // number.
            MsgID = (SystemMessageID)(int)Params[(int)++Idx];
        }


        /// <summary>
        /// Parses into locals and logs the player and the message id by name.
        /// </summary>
        public static string MakeGamePlayLog_SYSTEM_MSG(List<long> Params)
        {
            long Who = 0L;
            SystemMessageID MsgID = SystemMessageID.NONE;


            ParseParam_SYSTEM_MSG(Params, ref Who, ref MsgID);


            return string.Format("Who = {0} MsgID = {1}", Who, MsgID);
        }




        /// <summary>
        /// Layout: [who, turn number].
        /// </summary>
        public static List<long> MakeParam_PLAYER_TURN_START(long Who, int TurnNo)
        {
            // Two slots: the player, then the turn number.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            // TurnNo is already an int; it is widened to long when it is added.
            OptParams.Add(TurnNo);

            return OptParams;
        }
        /// <summary>
        /// Reads the player from slot 0 and the turn number from slot 1.
        /// </summary>
        public static void ParseParam_PLAYER_TURN_START(List<long> Params, ref long Who, ref int TurnNo)
        {
            long Idx = 0;

            Who = Params[(int)Idx++];
            TurnNo = (int)Params[(int)Idx++];

        }
        /// <summary>
        /// Logs the player and the turn number.
        /// </summary>
        public static string MakeGamePlayLog_PLAYER_TURN_START(List<long> Params)
        {
            long Who = 0L;
            int TurnNo = 0;

            ParseParam_PLAYER_TURN_START(Params, ref Who, ref TurnNo);

            return string.Format("Who = {0} TunrNo={1}", Who, TurnNo);
        }





        /// <summary>
        /// One slot holding the bankrupt player's id.
        /// </summary>
        public static List<long> MakeParam_PLAYER_BANKRUPTCY(long Who)
        {
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);

            return OptParams;
        }
        /// <summary>
        /// Reads slot 0 into Who and ignores any further slots.
        /// </summary>
        public static void ParseParam_PLAYER_BANKRUPTCY(List<long> Params, ref long Who)
        {
            long Idx = 0;

            Who = Params[(int)Idx];


        }
        /// <summary>
        /// Logs the player id.
        /// </summary>
        public static string MakeGamePlayLog_PLAYER_BANKRUPTCY(List<long> Params)
        {
            long Who = 0L;

            ParseParam_PLAYER_BANKRUPTCY(Params, ref Who);


            return string.Format("Who={0}", Who);
        }


        /// <summary>
        /// Layout: [who, money after, total money after, then every owned block id]. The block ids
        /// have no count and run to the end of the list.
        /// </summary>
        public static List<long> MakeParam_DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY(long Who, long AfterMoney, long AfterTotalMoney, List<int> OwnBlockIDs)
        {
            // The output length is 3 + OwnBlockIDs.Count. With no blocks owned, only the three
            // fixed fields are written.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(Who);
            OptParams.Add(AfterMoney);
            OptParams.Add(AfterTotalMoney);
            // Block ids follow the money fields in input order, so block i lands at index 3 + i.
            for (int i = 0; i < OwnBlockIDs.Count; ++i)
                OptParams.Add(OwnBlockIDs[i]);

            return OptParams;
        }


        /// <summary>
        /// The block ids start at slot 3, after the three fixed fields. The output list is cleared
        /// first.
        /// </summary>
        public static void ParseParam_DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY(List<long> Params,
                ref long Who, ref long AfterMoney, ref long AfterTotalMoney, ref List<int> OwnBlockIDs)
        {
            // The list is cleared before the fixed reads, so if Params is too short to read, the
            // list is left empty.
            OwnBlockIDs.Clear();

            Who = Params[0];
            AfterMoney = Params[1];
            AfterTotalMoney = Params[2];
            for (int i = 3; i < Params.Count; ++i)
                OwnBlockIDs.Add((int)Params[i]);
        }


        /// <summary>
        /// Parses into a new list even though only the fixed fields are formatted.
        /// </summary>
        public static string MakeGamePlayLog_DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY(List<long> Params)
        {
            long Who = 0L;
            long AfterMoney = 0L;
            long AfterTotalMoney = 0L;
            List<int> OwnBlockIDs = new List<int>();


            ParseParam_DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY(Params, ref Who, ref AfterMoney, ref AfterTotalMoney, ref OwnBlockIDs);


            // The block ids are decoded but left out of the log line.
            return string.Format("Who={0} AfterMoney ={1} , AfterTotalMoney ={2}", Who, AfterMoney, AfterTotalMoney);
        }

        /// <summary>
        /// Layout: only the festival block ids, with no count.
        /// </summary>
        public static List<long> MakeParam_OPEN_FESTIVAL(List<int> FestivalBlocks)
        {
            // The output has one slot per festival block, in input order.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            for (int idx = 0; idx < FestivalBlocks.Count; ++idx)
            {
                OptParams.Add(FestivalBlocks[idx]);
            }

            return OptParams;
        }

        /// <summary>
        /// Clears the output, then takes every slot as a block id.
        /// </summary>
        public static void ParseParam_OPEN_FESTIVAL(List<long> Params, ref List<int> FestivalBlocks)
        {
            FestivalBlocks.Clear();

            for (int idx = 0; idx < Params.Count; ++idx)
            {
                FestivalBlocks.Add((int)Params[idx]);
            }
        }
        /// <summary>
        /// Logs only how many festival blocks there are, not which ones.
        /// </summary>
        public static string MakeGamePlayLog_OPEN_FESTIVAL(List<long> Params)
        {
            List<int> FestivalBlocks = new List<int>();

            ParseParam_OPEN_FESTIVAL(Params, ref FestivalBlocks);

            return string.Format("Block Count ={0}", FestivalBlocks.Count);
        }


        /// <summary>
        /// Layout: [n, n winner ids, then the money list, then the concert counts]. Only
        /// WinnerList's length is recorded.
        /// </summary>
        public static List<long> MakeParam_ENDGAME_RESULT(List<long> WinnerList,
                            List<long> TotalMoneyList,
                            List<int> TotalConcertCount)
        {
            // With n winners and lists of matching length, the output is 1 + 3n slots.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            // Only the winner count is written. The parser reuses it as the length of all three
            // lists.
            OptParams.Add(WinnerList.Count);

            OptParams.AddRange(WinnerList);
            OptParams.AddRange(TotalMoneyList);

            for (int index = 0; index < TotalConcertCount.Count; ++index)
                OptParams.Add(TotalConcertCount[index]);


            return OptParams;
        }


        /// <summary>
        /// All three blocks are read with the same count n. TotalMoneyList and TotalConcertCount
        /// must therefore hold exactly n entries each, or every later read lands on the wrong slot
        /// or runs off the end. For example, n = 2 gives 1 + 2 + 2 + 2 = 7 longs.
        /// </summary>
        public static void ParseParam_ENDGAME_RESULT(List<long> Params,
            ref List<long> WinnerList, ref List<long> TotalMoneyList, ref List<int> TotalConcertCount
            )
        {
            // Idx is an int that runs across all three loops, so each list starts where the
            // previous one ended.
            int Idx = 0;

            // A count of 0 or less gives three empty lists.
            int Count = (int)Params[Idx++];

            WinnerList.Clear();
            for (int i = 0; i < Count; ++i)
            {
                WinnerList.Add(Params[Idx++]);
            }


            // Money values for winner i start at index 1 + n + i.
            TotalMoneyList.Clear();
            for (int i = 0; i < Count; ++i)
            {
                TotalMoneyList.Add(Params[Idx++]);
            }

            // The concert counts start at index 1 + 2n and are narrowed to int.
            TotalConcertCount.Clear();
            for (int i = 0; i < Count; ++i)
            {
                TotalConcertCount.Add((int)Params[Idx++]);
            }
        }


        /// <summary>
        /// Parses all three lists, but only the winner ids end up in the text.
        /// </summary>
        public static string MakeGamePlayLog_ENDGAME_RESULT(List<long> Params)
        {
            List<long> WinnerList = new List<long>();
            List<long> TotalMoneyList = new List<long>();
            List<int> TotalConcertCount = new List<int>();

            ParseParam_ENDGAME_RESULT(Params, ref WinnerList, ref TotalMoneyList, ref TotalConcertCount
                );

            string listwinner = "";

            // For winners [11, 22, 33], the text is "WinList =11,22,33".
            for (int index = 0; index < WinnerList.Count; ++index)
            {
                listwinner += WinnerList[index];
                if (index != WinnerList.Count - 1)
                    listwinner += ",";
            }

            // Only the winner ids are logged, joined by commas with no trailing comma.
            return string.Format("WinList ={0}", listwinner);
        }


        /// <summary>
        /// Layout: [who, block].
        /// </summary>
        public static List<long> MakeParam_ENDGAME_WARNING_RESORT(long who, int BlockID)
        {
            // Two slots: the player, then the block.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            OptParams.Add(BlockID);

            return OptParams;
        }

        /// <summary>
        /// Reads the player from slot 0 and the block from slot 1.
        /// </summary>
        public static void ParseParam_ENDGAME_WARNING_RESORT(List<long> Params,
                    ref long who, ref int BlockID)
        {

            who = Params[0];
            BlockID = (int)Params[1];
        }


        public static string MakeGamePlayLog_ENDGAME_WARNING_RESORT(List<long> Params)
        {
            long who = 0L;
            int BlockID = 0;

            ParseParam_ENDGAME_WARNING_RESORT(Params, ref who, ref BlockID);
            // The output begins with a space before "Resort".
            return string.Format(" Resort who={0} BlockID ={1}", who, BlockID);
        }


        /// <summary>
        /// Layout: the owner id only.
        /// </summary>
        public static List<long> MakeParam_ENDGAME_WARNING_DOME_6(long who)
        {
            // One slot holding the owner's id.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);

            return OptParams;
        }
        /// <summary>
        /// Reads slot 0 into who and ignores any further slots.
        /// </summary>
        public static void ParseParam_ENDGAME_WARNING_DOME_6(List<long> Params,
            ref long who)
        {

            who = Params[0];
        }
        /// <summary>
        /// Logs the owner id, for example "Dome Owner = 9".
        /// </summary>
        public static string MakeGamePlayLog_ENDGAME_WARNING_DOME_6(List<long> Params)
        {
            long who = 0L;

            ParseParam_ENDGAME_WARNING_DOME_6(Params, ref who);
            return string.Format("Dome Owner = {0}", who);
        }

        /// <summary>
        /// Layout: [who, then the block ids with no count].
        /// </summary>
        public static List<long> MakeParam_ENDGAME_WARNING_MONOPOLY_3(long who, List<int> Blocks)
        {
            // The output length is 1 + Blocks.Count, with the player first.
            List<long> OptParams = new List<long>();
            OptParams.Clear();

            OptParams.Add(who);
            for (int i = 0; i < Blocks.Count; ++i) OptParams.Add(Blocks[i]);

            return OptParams;
        }
        /// <summary>
        /// Appends the blocks without clearing the list, so the caller should pass an empty list.
        /// </summary>
        public static void ParseParam_ENDGAME_WARNING_MONOPOLY_3(List<long> Params,
            ref long who, ref List<int> Blocks)
        {
            who = Params[0];
            // Starts at 1 because slot 0 is the owner.
            for (int i = 1; i < Params.Count; ++i)
                Blocks.Add((int)Params[i]);

        }
        /// <summary>
        /// Parses into a new empty list, so the appended blocks are only this message's.
        /// </summary>
        public static string MakeGamePlayLog_ENDGAME_WARNING_MONOPOLY_3(List<long> Params)
        {
            long who = 0L;
            List<int> Blocks = new List<int>();

            ParseParam_ENDGAME_WARNING_MONOPOLY_3(Params, ref who, ref Blocks);
            // The blocks are passed as an array in the order they were packed.
            return string.Format("Who = {0} Blocks ={1}", who, common.util.convert.ConvertIntArrayToString(Blocks.ToArray()));
        }


        /// <summary>
        /// BEGIN_OPT_SYSTEM doubles as the system-message operation.
        /// </summary>
        public static string MakeGamePlayLog_System(GameOperationID OptID, List<long> array_param)
        {
            // Starts empty, so a system-range id with no case returns "".
            string pan_str = "";

            switch (OptID)
            {

                // BEGIN_OPT_SYSTEM is the id logged as the system-message operation.
                case GameOperationID.BEGIN_OPT_SYSTEM:
                    pan_str = MakeGamePlayLog_SYSTEM_MSG(array_param);
                    break;

                case GameOperationID.PLAYER_TURN_START:
                    pan_str = MakeGamePlayLog_PLAYER_TURN_START(array_param);
                    break;

                case GameOperationID.PLAYER_BANKRUPTCY:
                    pan_str = MakeGamePlayLog_PLAYER_BANKRUPTCY(array_param);
                    break;


                case GameOperationID.DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY:
                    pan_str = MakeGamePlayLog_DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY(array_param);
                    break;

                case GameOperationID.OPEN_FESTIVAL:
                    pan_str = MakeGamePlayLog_OPEN_FESTIVAL(array_param);
                    break;

                case GameOperationID.ENDGAME_RESULT:
                    pan_str = MakeGamePlayLog_ENDGAME_RESULT(array_param);
                    break;


                case GameOperationID.ENDGAME_WARNING_RESORT:
                    pan_str = MakeGamePlayLog_ENDGAME_WARNING_RESORT(array_param);
                    break;

                case GameOperationID.ENDGAME_WARNING_DOME_6:
                    pan_str = MakeGamePlayLog_ENDGAME_WARNING_DOME_6(array_param);
                    break;


                case GameOperationID.ENDGAME_WARNING_MONOPOLY_3:
                    pan_str = MakeGamePlayLog_ENDGAME_WARNING_MONOPOLY_3(array_param);
                    break;

            }


            return pan_str;
        }
        #endregion


        /// <summary>
        /// Entry point for log text. It picks a group by range and lets that group's switch pick
        /// the operation.
        /// </summary>
        public static string GetGameOperationParamString(GameOperationID OptID,
            List<long> array_param)
        {

            // Each range is half-open: BEGIN_OPT_x is included and END_OPT_x is excluded. The
            // BEGIN_OPT_x value is itself the first operation of its group, which is why every
            // group switch handles BEGIN_OPT_x as a real case. A new operation id must sit inside
            // its group's BEGIN/END bounds, or it falls through to the text below.
            if (OptID >= GameOperationID.BEGIN_OPT_SYSTEM && OptID < GameOperationID.END_OPT_SYSTEM)
            {
                // The ranges are tested in this order, and the first one that matches picks the
                // group.
                return MakeGamePlayLog_System(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_MOVEPLAYER && OptID < GameOperationID.END_OPT_MOVEPLAYER)
            {
                return MakeGamePlayLog_MovePlayer(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_MONEY && OptID < GameOperationID.END_OPT_MONEY)
            {
                return MakeGamePlayLog_Money(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_CONCERTHALLL && OptID < GameOperationID.END_OPT_CONCERTHALL)
            {
                return MakeGamePlayLog_ConcertHall(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_RESORT && OptID < GameOperationID.END_OPT_RESORT)
            {
                return MakeGamePlayLog_Resort(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_AWARD && OptID < GameOperationID.END_OPT_AWARD)
            {
                return MakeGamePlayLog_Award(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_STARCARD && OptID < GameOperationID.END_OPT_STARCARD)
            {
                return MakeGamePlayLog_Starcard(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_BUFF && OptID < GameOperationID.END_OPT_BUFF)
            {
                return MakeGamePlayLog_Buff(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_SKILL && OptID < GameOperationID.END_OPT_SKILL)
            {
                return MakeGamePlayLog_Skill(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_SMCARD && OptID < GameOperationID.END_OPT_SMCARD)
            {
                return MakeGamePlayLog_SMCard(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_TAXFREE && OptID < GameOperationID.END_TAXFREE)
            {
                // The tax-free range ends at END_TAXFREE, which has no OPT_ in its name, unlike
                // the other end markers.
                return MakeGamePlayLog_TaxFree(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_MINIGAME && OptID < GameOperationID.END_OPT_MINIGAME)
            {
                return MakeGamePlayLog_MiniGame(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_MONOPOLY && OptID < GameOperationID.END_OPT_MONOPOLY)
            {
                return MakeGamePlayLog_Monopoly(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_GLOBAL_TV && OptID < GameOperationID.END_OPT_GLOBAL_TV)
            {
                return MakeGamePlayLog_GlobalTV(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_ROLLINGDICE && OptID < GameOperationID.END_OPT_ROLLINGDICE)
            {
                return MakeGamePlayLog_RollingDice(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_MISC && OptID < GameOperationID.END_OPT_MISC)
            {
                return MakeGamePlayLog_MISC(OptID, array_param);
            }
            else if (OptID >= GameOperationID.BEGIN_OPT_ETC && OptID < GameOperationID.END_OPT_ETC)
            {
                // ETC is the last range tested. An id past every range falls through to the
                // message below.
                return MakeGamePlayLog_ETC(OptID, array_param);
            }
            // Returned only when OptID lies in none of the checked ranges. An id inside a range
            // but missing from that group's switch returns an empty string instead.
            return "-- Could Not Parse Params --";
        }

    }
}

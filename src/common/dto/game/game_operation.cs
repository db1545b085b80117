/*
 * Carries one game operation, with an id, a sequence number and a list of long parameters, to and
 * from dto.game_operation.
 */
using System.Collections.Generic;
using common.logic.game;

namespace common.dto.game
{
    /// <summary>
    /// 게임 처리에 필요한 업무 정보.
    /// </summary>
    public class game_operation
    {
        public GameOperationID id { get; set; }
        public List<long> param_list = new List<long>();
        public int sequence_no;

        public game_operation()
        {
        }

        public game_operation(game_operation value)
        {
            sequence_no = value.sequence_no;
            id = value.id;
            // A new list, so changing the copy's parameters leaves the source untouched.
            param_list = new List<long>(value.param_list);
        }

        public dto.game_operation export_to_protocol()
        {
            var value = new dto.game_operation();
            value.sequence_no = sequence_no;
            value.id = (int)id;
            value.param_list.AddRange(param_list);
            return value;
        }

        public game_operation(dto.game_operation from)
        {
            import_from_protocol(from);
        }

        /// <summary>
        /// Private and reached only from the protocol constructor, so param_list is still empty and
        /// AddRange leaves exactly the source's parameters.
        /// </summary>
        void import_from_protocol(dto.game_operation from)
        {
            sequence_no = from.sequence_no;
            id = (GameOperationID)from.id;
            param_list.AddRange(from.param_list);
        }
    }
}

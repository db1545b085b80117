/*
 * Holds one buff placed on a board block and converts it field by field to and from the protocol
 * type dto.block_buff. The copy constructor and the protocol constructor each build an independent
 * instance, and import_from_protocol overwrites all six fields of an existing one.
 */
namespace common.dto.game
{
    /// <summary>
    /// 블록 버프 정보 담기는 클래스.
    /// </summary>
    public class block_buff
    {
        public long caster_id { get; set; }
        public int buff_id { get; set; }
        public int buff_grade { get; set; }
        public int parameter { get; set; }
        public int remain_turn { get; set; }
        public long starcard_uid { get; set; }
        public block_buff()
        {
        }

        /// <summary>
        /// All six fields are value types, so the copy shares nothing with its source.
        /// </summary>
        public block_buff(block_buff value)
        {
            caster_id = value.caster_id;
            buff_id = value.buff_id;
            buff_grade = value.buff_grade;
            parameter = value.parameter;
            remain_turn = value.remain_turn;
            starcard_uid = value.starcard_uid;
        }

        public dto.block_buff export_to_protocol()
        {
            var value = new dto.block_buff();
            value.caster_id = caster_id;
            value.buff_id = buff_id;
            value.buff_grade = buff_grade;
            value.parameter = parameter;
            value.remain_turn = remain_turn;
            value.starcard_uid = starcard_uid;
            return value;
        }

        public block_buff(dto.block_buff from)
        {
            // Delegates to import_from_protocol so both inbound paths assign exactly the same
            // fields.
            import_from_protocol(from);
        }

        public void import_from_protocol(dto.block_buff from)
        {
            caster_id = from.caster_id;
            buff_id = from.buff_id;
            buff_grade = from.buff_grade;
            parameter = from.parameter;
            remain_turn = from.remain_turn;
            starcard_uid = from.starcard_uid;
        }
    }
}

/*
 * Defines the active player buff and the passive player buff, each with a copy constructor and
 * conversion to and from its protocol type. Both spell the export method export_to_porotocol, and
 * game_status_player calls it by that name.
 */
namespace common.dto.game
{
    /// <summary>
    /// 유저 버프 데이터 담기는 클래스.
    /// </summary>
    public class player_buff
    {
        public long caster_id { get; set; }
        public int buff_id { get; set; }
        public int buff_grade { get; set; }
        public int parameter { get; set; }
        public int remain_turn { get; set; }
        public int trigger_rate { get; set; } // 버프의 트리거 rate

        public player_buff()
        {
        }

        /// <summary>
        /// All members are ints or longs, so the copy is independent of the source.
        /// </summary>
        public player_buff(player_buff value)
        {
            caster_id = value.caster_id;
            buff_id = value.buff_id;
            buff_grade = value.buff_grade;
            parameter = value.parameter;
            remain_turn = value.remain_turn;
            trigger_rate = value.trigger_rate;
        }

        public dto.player_buff export_to_porotocol()
        {
            var value = new dto.player_buff();
            value.caster_id = caster_id;
            value.buff_id = buff_id;
            value.buff_grade = buff_grade;
            value.parameter = parameter;
            value.remain_turn = remain_turn;
            value.trigger_rate = trigger_rate;
            return value;
        }

        public player_buff(dto.player_buff from)
        {
            import_from_protocol(from);
        }

        /// <summary>
        /// Overwrites all six fields; game_status_player calls this on the instance its field
        /// initializer created, so that object is reused rather than replaced.
        /// </summary>
        public void import_from_protocol(dto.player_buff from)
        {
            caster_id = from.caster_id;
            buff_id = from.buff_id;
            buff_grade = from.buff_grade;
            parameter = from.parameter;
            remain_turn = from.remain_turn;
            trigger_rate = from.trigger_rate;
        }
    }

    /// <summary>
    /// 유저 패시브 버프 데이터 담기는 클래스.
    /// </summary>
    public class player_passive_buff
    {
        /// <summary>
        /// A passive buff keeps only an id, a parameter and a block id, with no caster, grade or
        /// turn count.
        /// </summary>
        public int buff_id { get; set; }
        public int parameter { get; set; }
        public int host_block_id { get; set; }

        public player_passive_buff()
        {
        }

        public player_passive_buff(player_passive_buff value)
        {
            buff_id = value.buff_id;
            parameter = value.parameter;
            host_block_id = value.host_block_id;
        }

        public dto.player_passive_buff export_to_porotocol()
        {
            var value = new dto.player_passive_buff();
            value.buff_id = buff_id;
            value.parameter = parameter;
            value.host_block_id = host_block_id;
            return value;
        }

        /// <summary>
        /// Used by game_status_player's import to turn each protocol entry into a new instance.
        /// </summary>
        public player_passive_buff(dto.player_passive_buff from)
        {
            import_from_protocol(from);
        }

        /// <summary>
        /// Overwrites all three fields, so it can also refresh an existing instance.
        /// </summary>
        public void import_from_protocol(dto.player_passive_buff from)
        {
            buff_id = from.buff_id;
            parameter = from.parameter;
            host_block_id = from.host_block_id;
        }
    }
}

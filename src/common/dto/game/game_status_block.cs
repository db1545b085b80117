/*
 * Holds one board block's state (owner, grade, star card, award count, two buffs, visit count,
 * festival and monopoly flags, and a separate ghostcity owner, card and grade) and converts it to
 * and from the message type dto.game_status_block. The copy constructor and import_from_protocol
 * both give the block new buff objects, so it never shares a buff with its source.
 * export_to_protocol builds a fresh message each call. resort_power_up_count is touched by none of
 * these conversions, so its value exists only on the object where it was set.
 */
namespace common.dto.game
{
    /// <summary>
    /// 게임 상태 중 blocks 클래스 - blocks.txt
    /// </summary>
    public class game_status_block
    {
        public int id { get; set; }
        public long owner_user_id { get; set; }
        /// <summary>
        /// The initializer runs under every constructor, so a block built empty reports
        /// GDE_CHG_None until a copy or import overwrites it.
        /// </summary>
        public GDE_ConcertHallGrade current_grade = GDE_ConcertHallGrade.GDE_CHG_None;
        public long star_card_instance_id { get; set; }
        public int award_count { get; set; }

        /// <summary>
        /// Both buffs start as objects, so export can call export_to_protocol on them with no null
        /// check.
        /// </summary>
        public block_buff current_buff = new block_buff();
        public block_buff current_passive_buff = new block_buff();
        //블록 방문자 수
        public int resort_visit_count { get; set; }

        //공연 파워업 여부
        public int resort_power_up_count { get; set; }

        //축제블록 상태
        public bool is_festival { get; set; }

        //황금독점 블록 상태
        public bool is_monopoly { get; set; }

        /// <summary>
        /// 유혈도시의 소유자
        /// </summary>
        public long ghostcity_owner_id { get; set; }
        public long ghostcity_star_card_instance_id { get; set; }
        /// <summary>
        /// Unlike current_grade, this has no initializer, so an empty block holds the enum's zero
        /// value here.
        /// </summary>
        public GDE_ConcertHallGrade ghostcity_grade { get; set; }

        public game_status_block()
        {
        }

        /// <summary>
        /// Copy constructor with new buff objects. resort_power_up_count is not copied, so it stays
        /// 0 in the copy.
        /// </summary>
        public game_status_block(game_status_block value)
        {
            id = value.id;
            owner_user_id = value.owner_user_id;
            current_grade = value.current_grade;
            star_card_instance_id = value.star_card_instance_id;
            award_count = value.award_count;
            // Building a new block_buff means later buff changes on the copy leave the source
            // block's buff as it was.
            current_buff = new block_buff(value.current_buff);
            current_passive_buff = new block_buff(value.current_passive_buff);
            resort_visit_count = value.resort_visit_count;
            is_festival = value.is_festival;
            is_monopoly = value.is_monopoly;

            ghostcity_owner_id = value.ghostcity_owner_id;
            ghostcity_star_card_instance_id = value.ghostcity_star_card_instance_id;
            ghostcity_grade = value.ghostcity_grade;
        }

        /// <summary>
        /// resort_power_up_count is not sent; the enum grades go out as ints.
        /// </summary>
        public dto.game_status_block export_to_protocol()
        {
            var value = new dto.game_status_block();
            value.id = id;
            value.owner_user_id = owner_user_id;
            // Export and import cast both ways, so the integer is the enum's underlying value.
            value.current_grade = (int)current_grade;
            value.star_card_instance_id = star_card_instance_id;
            value.award_count = award_count;
            value.current_buff = current_buff.export_to_protocol();
            value.current_passive_buff = current_passive_buff.export_to_protocol();
            value.resort_visit_count = resort_visit_count;
            value.is_festival = is_festival;
            value.is_monopoly = is_monopoly;

            value.ghostcity_owner_id = ghostcity_owner_id;
            value.ghostcity_star_card_instance_id = ghostcity_star_card_instance_id;
            value.ghostcity_grade = (int)ghostcity_grade;
            return value;
        }

        public game_status_block(dto.game_status_block from)
        {
            // Field initializers run before this call, so the buffs they create are replaced by
            // import_from_protocol.
            import_from_protocol(from);
        }

        /// <summary>
        /// Unlike the player import, this replaces the buff objects. resort_power_up_count is left
        /// unchanged.
        /// </summary>
        public void import_from_protocol(dto.game_status_block from)
        {
            id = from.id;
            owner_user_id = from.owner_user_id;
            // The cast does no range check, so an integer with no matching grade is stored as an
            // unnamed enum value.
            current_grade = (GDE_ConcertHallGrade)from.current_grade;
            star_card_instance_id = from.star_card_instance_id;
            award_count = from.award_count;
            current_buff = new block_buff(from.current_buff);
            current_passive_buff = new block_buff(from.current_passive_buff);
            resort_visit_count = from.resort_visit_count;
            is_festival = from.is_festival;
            is_monopoly = from.is_monopoly;

            ghostcity_owner_id = from.ghostcity_owner_id;
            ghostcity_star_card_instance_id = from.ghostcity_star_card_instance_id;
            ghostcity_grade = (GDE_ConcertHallGrade)from.ghostcity_grade;
        }
    }
}

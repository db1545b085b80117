/*
 * Holds one player's game state: scalar values plus a star card id list, one active buff and a
 * list of passive buffs. It converts this state to and from dto.game_status_player. Nested buffs
 * are converted through the player_buff and player_passive_buff methods. The lists are filled with
 * AddRange, so the conversions rely on target lists that start empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace common.dto.game
{
    /// <summary>
    /// 게임 상태 중 players 클래스 - players.txt
    /// </summary>
    public class game_status_player
    {
        public long user_id { get; set; }
        /// <summary>
        /// Starts as GDE_TC_None until a copy or import assigns a color.
        /// </summary>
        public GDE_TeamColor team_color = GDE_TeamColor.GDE_TC_None;
        public long money_total { get; set; }
        public long money { get; set; }
        public int current_block_id { get; set; }
        public int world_tour_count { get; set; }
        public List<long> hold_star_card = new List<long>();
        public player_buff current_buff = new player_buff();
        public List<player_passive_buff> current_passive_buff = new List<player_passive_buff>();


        public int hold_sm_card { get; set; }
        public bool cancle_airplane { get; set; }

        public game_status_player()
        {
        }

        public game_status_player(game_status_player value)
        {
            user_id = value.user_id;
            team_color = value.team_color;
            money_total = value.money_total;
            money = value.money;
            current_block_id = value.current_block_id;
            world_tour_count = value.world_tour_count;
            hold_star_card = new List<long>(value.hold_star_card);
            current_buff = new player_buff(value.current_buff);
            // The list is new but holds the same player_passive_buff objects, so editing one of
            // them through the copy also changes the source; current_buff, by contrast, is copied
            // as a new object.
            current_passive_buff = new List<player_passive_buff>(value.current_passive_buff);
			hold_sm_card = value.hold_sm_card;
            cancle_airplane = value.cancle_airplane;
        }

        public dto.game_status_player export_to_protocol()
        {
            var value = new dto.game_status_player();
            value.user_id = user_id;
            value.team_color = (int)team_color;
            value.money_total = money_total;
            value.money = money;
            value.current_block_id = current_block_id;
            value.world_tour_count = world_tour_count;
            value.hold_star_card.AddRange(hold_star_card);
            // The nested buff goes through player_buff.export_to_porotocol, which returns a new
            // protocol object.
            value.current_buff = current_buff.export_to_porotocol();
            
            value.current_passive_buff.AddRange(
                current_passive_buff.Select(e => e.export_to_porotocol()).ToList()
            );
			value.hold_sm_card = hold_sm_card;
            value.cancle_airplane = cancle_airplane;

            return value;
        }

        public game_status_player(dto.game_status_player from)
        {
            import_from_protocol(from);
        }

        /// <summary>
        /// Scalars are overwritten and current_buff is updated in place, but hold_star_card and
        /// current_passive_buff are appended to. From the protocol constructor they start empty,
        /// while a second call on the same instance would leave both lists holding old and new
        /// entries.
        /// </summary>
        public void import_from_protocol(dto.game_status_player from)
        {
            user_id = from.user_id;
            team_color = (GDE_TeamColor)from.team_color;
            money_total = from.money_total;
            money = from.money;
            current_block_id = from.current_block_id;
            world_tour_count = from.world_tour_count;
            hold_star_card.AddRange(from.hold_star_card);
            current_buff.import_from_protocol(from.current_buff);
            current_passive_buff.AddRange(
                from.current_passive_buff.Select(e => new player_passive_buff(e)).ToList()
            );
			hold_sm_card = from.hold_sm_card;
            cancle_airplane = from.cancle_airplane;
        }
    }
}

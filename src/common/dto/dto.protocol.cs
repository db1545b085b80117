using System.Collections.Generic;
using ProtoBuf;

// Wire DTOs (protobuf contracts) of common.dto, written and read by the precompiled protocol_serializer.
namespace common.dto
{
    /// <summary>
    /// Base of every contract here. It holds the protobuf-net extension store, so fields with
    /// unknown tags read from the wire are kept and written back out.
    /// </summary>
    public abstract class proto_extensible : IExtensible
    {
        IExtension ext;
        /// <summary>
        /// The store is created only when create is true. Until then, ext stays null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool create) => Extensible.GetExtensionObject(ref ext, create);
    }

    /// <summary>
    /// Tag numbers, not property names, are what goes on the wire. Changing or reusing a tag breaks
    /// reading data written with the old one.
    /// </summary>
    [ProtoContract]
    public class block_buff : proto_extensible
    {
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it holds its default value, such
        /// as 0 or false.
        /// </summary>
        [ProtoMember(1, IsRequired = true)] public long caster_id { get; set; }
        [ProtoMember(2, IsRequired = true)] public int buff_id { get; set; }
        [ProtoMember(3, IsRequired = true)] public int buff_grade { get; set; }
        [ProtoMember(4, IsRequired = true)] public int parameter { get; set; }
        [ProtoMember(5, IsRequired = true)] public int remain_turn { get; set; }
        [ProtoMember(6, IsRequired = true)] public long starcard_uid { get; set; }
    }

    [ProtoContract]
    public class char_item : proto_extensible
    {
        [ProtoMember(1, IsRequired = true)] public long id_instance { get; set; }
        [ProtoMember(2, IsRequired = true)] public int id_db { get; set; }
        [ProtoMember(3, IsRequired = true)] public int grade { get; set; }
        /// <summary>
        /// Without IsRequired, a null string is left out of the message and reads back as null.
        /// </summary>
        [ProtoMember(4)] public string char_only { get; set; }
        [ProtoMember(5, IsRequired = true)] public int item_skill_type { get; set; }
        [ProtoMember(6, IsRequired = true)] public int item_skill_condition_type { get; set; }
        [ProtoMember(7, IsRequired = true)] public int param { get; set; }
        [ProtoMember(8, IsRequired = true)] public int prob { get; set; }
    }

    [ProtoContract]
    public class game_operation : proto_extensible
    {
        [ProtoMember(1, IsRequired = true)] public int sequence_no { get; set; }
        [ProtoMember(2, IsRequired = true)] public int id { get; set; }
        /// <summary>
        /// Get-only lists are created up front and filled in place on reading, so they are never
        /// null. An empty list writes nothing and reads back empty.
        /// </summary>
        [ProtoMember(3)] public List<long> param_list { get; } = new List<long>();
    }

    [ProtoContract]
    public class game_status : proto_extensible
    {
        [ProtoMember(1)] public List<user_info> all_users { get; } = new List<user_info>();
        /// <summary>
        /// Null when the field is absent from the message.
        /// </summary>
        [ProtoMember(2)] public game_status_global global { get; set; }
        [ProtoMember(3)] public List<game_status_player> all_players { get; } = new List<game_status_player>();
        [ProtoMember(4)] public List<game_status_block> all_blocks { get; } = new List<game_status_block>();
        [ProtoMember(5)] public List<star_card> ghost_cards { get; } = new List<star_card>();
    }

    [ProtoContract]
    public class game_status_block : proto_extensible
    {
        [ProtoMember(1, IsRequired = true)] public int id { get; set; }
        [ProtoMember(2, IsRequired = true)] public long owner_user_id { get; set; }
        [ProtoMember(3, IsRequired = true)] public int current_grade { get; set; }
        [ProtoMember(4, IsRequired = true)] public long star_card_instance_id { get; set; }
        [ProtoMember(5, IsRequired = true)] public int award_count { get; set; }
        [ProtoMember(6)] public block_buff current_buff { get; set; }
        [ProtoMember(7)] public block_buff current_passive_buff { get; set; }
        [ProtoMember(8, IsRequired = true)] public int resort_visit_count { get; set; }
        [ProtoMember(9, IsRequired = true)] public int resort_power_up_count { get; set; }
        [ProtoMember(10, IsRequired = true)] public bool is_festival { get; set; }
        [ProtoMember(11, IsRequired = true)] public bool is_monopoly { get; set; }
        [ProtoMember(12, IsRequired = true)] public long ghostcity_owner_id { get; set; }
        [ProtoMember(13, IsRequired = true)] public long ghostcity_star_card_instance_id { get; set; }
        [ProtoMember(14, IsRequired = true)] public int ghostcity_grade { get; set; }
    }

    [ProtoContract]
    public class game_status_global : proto_extensible
    {
        [ProtoMember(1, IsRequired = true)] public int game_turn_no { get; set; }
        [ProtoMember(2, IsRequired = true)] public long turn_user_id { get; set; }
        [ProtoMember(3, IsRequired = true)] public long tax_bank_money { get; set; }
        [ProtoMember(4, IsRequired = true)] public int tax_bank_pay_count { get; set; }
        [ProtoMember(5, IsRequired = true)] public int tax_free_chance_stage_dice_no { get; set; }
        [ProtoMember(6, IsRequired = true)] public long minigame_attacker { get; set; }
        [ProtoMember(7, IsRequired = true)] public long minigame_defenser { get; set; }
        [ProtoMember(8, IsRequired = true)] public long minigame_money { get; set; }
    }

    [ProtoContract]
    public class game_status_player : proto_extensible
    {
        [ProtoMember(1, IsRequired = true)] public long user_id { get; set; }
        [ProtoMember(2, IsRequired = true)] public int team_color { get; set; }
        [ProtoMember(3, IsRequired = true)] public long money_total { get; set; }
        [ProtoMember(4, IsRequired = true)] public long money { get; set; }
        [ProtoMember(5, IsRequired = true)] public int current_block_id { get; set; }
        [ProtoMember(6, IsRequired = true)] public int world_tour_count { get; set; }
        [ProtoMember(7)] public List<long> hold_star_card { get; } = new List<long>();
        /// <summary>
        /// A player carries one active buff but a list of passive buffs, while a block carries one
        /// of each.
        /// </summary>
        [ProtoMember(8)] public player_buff current_buff { get; set; }
        [ProtoMember(9)] public List<player_passive_buff> current_passive_buff { get; } = new List<player_passive_buff>();
        [ProtoMember(10, IsRequired = true)] public int hold_sm_card { get; set; }
        [ProtoMember(11, IsRequired = true)] public bool cancle_airplane { get; set; }
    }

    [ProtoContract]
    public class match_info : proto_extensible
    {
        [ProtoMember(1, IsRequired = true)] public long uid { get; set; }
        [ProtoMember(2)] public string ip { get; set; }
        [ProtoMember(3, IsRequired = true)] public int gameinfo_id { get; set; }
        [ProtoMember(4, IsRequired = true)] public bool is_party_match { get; set; }
        [ProtoMember(5)] public List<_element_user_list> user_list { get; } = new List<_element_user_list>();
        [ProtoMember(6, IsRequired = true)] public long matched_time { get; set; }
        [ProtoMember(7, IsRequired = true)] public long end_time { get; set; }
        [ProtoMember(8)] public string start_snapshot { get; set; }
        [ProtoMember(9)] public string result_snapshot { get; set; }
        [ProtoMember(10)] public string game_analytics { get; set; }

        /// <summary>
        /// Nested only in C#. On the wire, each element is just its own message under tag 5.
        /// </summary>
        [ProtoContract]
        public class _element_user_list : proto_extensible
        {
            [ProtoMember(1, IsRequired = true)] public long user_id { get; set; }
            [ProtoMember(2, IsRequired = true)] public int team_color { get; set; }
        }
    }

    /// <summary>
    /// Has the same tags and types as star_card._element_options, so the two encode to the same
    /// bytes.
    /// </summary>
    [ProtoContract]
    public class pair_option_value : proto_extensible
    {
        [ProtoMember(1, IsRequired = true)] public int option { get; set; }
        [ProtoMember(2, IsRequired = true)] public int value { get; set; }
    }

    /// <summary>
    /// Tags 1 to 5 match block_buff, but tag 6 is an int trigger_rate here and a long starcard_uid
    /// there, so the two messages are not interchangeable.
    /// </summary>
    [ProtoContract]
    public class player_buff : proto_extensible
    {
        [ProtoMember(1, IsRequired = true)] public long caster_id { get; set; }
        [ProtoMember(2, IsRequired = true)] public int buff_id { get; set; }
        [ProtoMember(3, IsRequired = true)] public int buff_grade { get; set; }
        [ProtoMember(4, IsRequired = true)] public int parameter { get; set; }
        [ProtoMember(5, IsRequired = true)] public int remain_turn { get; set; }
        [ProtoMember(6, IsRequired = true)] public int trigger_rate { get; set; }
    }

    [ProtoContract]
    public class player_passive_buff : proto_extensible
    {
        [ProtoMember(1, IsRequired = true)] public int buff_id { get; set; }
        [ProtoMember(2, IsRequired = true)] public int parameter { get; set; }
        [ProtoMember(3, IsRequired = true)] public int host_block_id { get; set; }
    }

    [ProtoContract]
    public class star_card : proto_extensible
    {
        [ProtoMember(1, IsRequired = true)] public long id_instance { get; set; }
        [ProtoMember(2, IsRequired = true)] public int id_db { get; set; }
        [ProtoMember(3, IsRequired = true)] public int grade { get; set; }
        [ProtoMember(4)] public List<_element_options> options { get; } = new List<_element_options>();
        [ProtoMember(5, IsRequired = true)] public int remain_cool_turn_active_skill { get; set; }

        [ProtoContract]
        public class _element_options : proto_extensible
        {
            [ProtoMember(1, IsRequired = true)] public int option { get; set; }
            [ProtoMember(2, IsRequired = true)] public int value { get; set; }
        }
    }
}

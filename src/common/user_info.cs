/*
 * Holds one player's state as a protobuf-net message, so it can be turned into protocol buffer
 * bytes and read back by any peer that uses the same field numbers. Scalar values sit in private
 * backing fields behind get/set properties. The repeated sections are read-only lists created with
 * the object, and the serializer fills them by adding items. Every scalar member is marked
 * IsRequired, so its value is written even when it equals the type default. Fields this class does
 * not declare are kept in an extension store when read, so they survive a read-then-write round
 * trip.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
namespace common
{
    namespace dto
    {

        /// <summary>
        /// ProtoContract makes protobuf-net map this class by the numbers in each ProtoMember
        /// attribute, not by property names. Renaming a property keeps the wire format, but
        /// changing or reusing a number breaks exchange with anything built against the old
        /// numbering.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class user_info : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The serializer uses this parameterless constructor to create an instance before it
            /// sets members. Every list field is initialised in its declaration, so a new object
            /// starts with empty, non-null lists.
            /// </summary>
            public user_info() {}

            private long _account_uid;
            /// <summary>
            /// TwosComplement writes the value as a plain varint. Small non-negative numbers take
            /// one or two bytes, but a negative value always costs ten bytes, so negative values in
            /// any of these int or long fields are expensive on the wire. Because IsRequired is
            /// set, a zero is still written rather than left out.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long account_uid
            {
                get { return _account_uid; }
                set { _account_uid = value; }
            }
            private int _account_exp;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int account_exp
            {
                get { return _account_exp; }
                set { _account_exp = value; }
            }
            private string _name;
            /// <summary>
            /// Strings use the Default format, which is length-prefixed UTF-8 text, so the encoded
            /// size grows with the byte length of the text, not the character count.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            private int _mcc_code;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int mcc_code
            {
                get { return _mcc_code; }
                set { _mcc_code = value; }
            }
            private int _curr_rank;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int curr_rank
            {
                get { return _curr_rank; }
                set { _curr_rank = value; }
            }
            private int _win_count;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int win_count
            {
                get { return _win_count; }
                set { _win_count = value; }
            }
            private int _star_point;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int star_point
            {
                get { return _star_point; }
                set { _star_point = value; }
            }
            private int _team_color;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int team_color
            {
                get { return _team_color; }
                set { _team_color = value; }
            }
            private bool _bankruptcy;
            /// <summary>
            /// Booleans in the Default format are encoded as a one-byte varint of 0 or 1. With
            /// IsRequired, false is sent explicitly instead of being omitted.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool bankruptcy
            {
                get { return _bankruptcy; }
                set { _bankruptcy = value; }
            }
            private long _poly;
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long poly
            {
                get { return _poly; }
                set { _poly = value; }
            }
            private int _character_id;
            [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int character_id
            {
                get { return _character_id; }
                set { _character_id = value; }
            }
            private bool _buying_voice;
            [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool buying_voice
            {
                get { return _buying_voice; }
                set { _buying_voice = value; }
            }
            /// <summary>
            /// This repeated field has no setter, so protobuf-net reads the list through the getter
            /// and appends each decoded element. Deserialising into an object that already holds
            /// entries therefore adds to them rather than replacing them. Callers change the
            /// contents through Add or Clear on the returned list.
            /// </summary>
            private readonly List<pair_option_value> _character_options = new List<pair_option_value>();
            [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<pair_option_value> character_options
            {
                get { return _character_options; }
            }

            /// <summary>
            /// This follows the same pattern as character_options. Because the list is never null,
            /// code can iterate it without a check even when field 14 was absent from the input;
            /// that case just leaves it empty.
            /// </summary>
            private readonly List<char_item> _character_item = new List<char_item>();
            [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<char_item> character_item
            {
                get { return _character_item; }
            }
            private int _dice_id;
            [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int dice_id
            {
                get { return _dice_id; }
                set { _dice_id = value; }
            }
            private int _dice_lvl;
            [global::ProtoBuf.ProtoMember(16, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int dice_lvl
            {
                get { return _dice_lvl; }
                set { _dice_lvl = value; }
            }
            /// <summary>
            /// This field uses the same pair_option_value element type as character_options but has
            /// its own field number, so the two sets of options stay separate on the wire.
            /// </summary>
            private readonly List<pair_option_value> _dice_options = new List<pair_option_value>();
            [global::ProtoBuf.ProtoMember(17, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<pair_option_value> dice_options
            {
                get { return _dice_options; }
            }

            private readonly List<star_card> _all_star_cards = new List<star_card>();
            [global::ProtoBuf.ProtoMember(18, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<star_card> all_star_cards
            {
                get { return _all_star_cards; }
            }

            private readonly List<int> _deck_buff_list = new List<int>();
            /// <summary>
            /// Without IsPacked, each integer is written with its own tag and varint. For example,
            /// the values [5, 7, 9] become three tag-plus-value pairs rather than one
            /// length-prefixed block. Turning packing on would change the encoding that peers must
            /// accept.
            /// </summary>
            [global::ProtoBuf.ProtoMember(19, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> deck_buff_list
            {
                get { return _deck_buff_list; }
            }
 
            private int _starcard_back_id;
            [global::ProtoBuf.ProtoMember(20, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int starcard_back_id
            {
                get { return _starcard_back_id; }
                set { _starcard_back_id = value; }
            }
            private bool _is_real_user;
            [global::ProtoBuf.ProtoMember(21, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool is_real_user
            {
                get { return _is_real_user; }
                set { _is_real_user = value; }
            }
            private bool _is_auto_play;
            [global::ProtoBuf.ProtoMember(22, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool is_auto_play
            {
                get { return _is_auto_play; }
                set { _is_auto_play = value; }
            }
            private int _lose_reward_count;
            [global::ProtoBuf.ProtoMember(23, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int lose_reward_count
            {
                get { return _lose_reward_count; }
                set { _lose_reward_count = value; }
            }
            /// <summary>
            /// The value is kept as raw text, and nothing here parses or validates it, so its
            /// format is whatever the writer put in.
            /// </summary>
            private string _last_lose_reward_date;
            [global::ProtoBuf.ProtoMember(24, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string last_lose_reward_date
            {
                get { return _last_lose_reward_date; }
                set { _last_lose_reward_date = value; }
            }
            private int _exp_buff_percent;
            /// <summary>
            /// Nothing here checks the range of this field or of gold_buff_percent, so any int,
            /// including a negative one, is stored and sent as given.
            /// </summary>
            [global::ProtoBuf.ProtoMember(25, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int exp_buff_percent
            {
                get { return _exp_buff_percent; }
                set { _exp_buff_percent = value; }
            }
            private int _gold_buff_percent;
            [global::ProtoBuf.ProtoMember(26, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int gold_buff_percent
            {
                get { return _gold_buff_percent; }
                set { _gold_buff_percent = value; }
            }

            private bool _challenge_mode_activated;
            [global::ProtoBuf.ProtoMember(27, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool challenge_mode_activated
            {
                get { return _challenge_mode_activated; }
                set { _challenge_mode_activated = value; }
            }

            /// <summary>
            /// The three challenge counters below are independent fields. Nothing here keeps the
            /// play count equal to wins plus losses, so any such rule must be kept by the code that
            /// sets them.
            /// </summary>
            private int _challenge_mode_play_count;
            [global::ProtoBuf.ProtoMember(28, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int challenge_mode_play_count
            {
                get { return _challenge_mode_play_count; }
                set { _challenge_mode_play_count = value; }
            }

            private int _challenge_mode_win_count;
            [global::ProtoBuf.ProtoMember(29, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int challenge_mode_win_count
            {
                get { return _challenge_mode_win_count; }
                set { _challenge_mode_win_count = value; }
            }

            private int _challenge_mode_lose_count;
            [global::ProtoBuf.ProtoMember(30, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int challenge_mode_lose_count
            {
                get { return _challenge_mode_lose_count; }
                set { _challenge_mode_lose_count = value; }
            }

            /// <summary>
            /// This holds fields whose numbers the class does not declare. It is created lazily and
            /// stays null until the serializer needs to store such data.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// This is an explicit interface implementation, so it can be reached only through
            /// IExtensible. With createIfMissing set to true, Extensible.GetExtensionObject creates
            /// a holder and stores it in extensionObject through the ref parameter. With it set to
            /// false, the call returns whatever is already there, which may be null.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
}

/*
 * Declares plain message classes that do nothing beyond construction and copying. There are
 * request bodies for web endpoints and numbered messages grouped under the c2ch, ch2c and c2cm
 * containers. Each web request class carries a uri attribute with its path, plus request,
 * user-access and singular-transaction attributes, and holds only the values that call needs. Each
 * game message class carries a message_attribute whose number comes from its container's id enum,
 * cast to ushort. Every message class derives from header, and most pair a parameterless
 * constructor with a copy or value constructor that assigns members one at a time.
 */
using System;
using common;
using common.def;
using common.net.msg;
using common.net.msg.game;
using common.net.msg.web;
using common.net.msg.web.request;
using common.net.msg.web.response;



namespace common.net.msg.web.request
{
    /// <summary>
    /// Shop purchase request that adds a single product_id to the inherited header members. Across
    /// the shop block only the uri string differs between classes; the message, access and
    /// transaction attributes are identical.
    /// </summary>
    [uri("api/shop/buy_gold")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class buy_gold : header
    {
        /// <summary>
        /// Starts at 0, the Int32 default, so a request built with the parameterless constructor
        /// and never assigned carries product 0.
        /// </summary>
        public Int32 product_id = 0;
        /// <summary>
        /// Declared explicitly because adding the copy constructor stops the compiler from
        /// supplying a parameterless one. Without it, new buy_gold() and reflection-based creation
        /// such as Activator.CreateInstance would fail.
        /// </summary>
        public buy_gold() { }
        /// <summary>
        /// Copies only product_id from the source. The header members of the new object come from
        /// its own construction, not from value.
        /// </summary>
        public buy_gold(buy_gold value)
        {
            product_id = value.product_id;
        }
    }

    /// <summary>
    /// Same shape as buy_gold under a different uri; product_id is the whole payload.
    /// </summary>
    [uri("api/shop/buy_package")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class buy_package : header
    {
        public Int32 product_id = 0;
        public buy_package() { }
        public buy_package(buy_package value)
        {
            product_id = value.product_id;
        }
    }

    /// <summary>
    /// int and Int32 name the same System.Int32 type, so this product_id has exactly the layout of
    /// the Int32 fields in buy_gold and buy_package.
    /// </summary>
    [uri("api/shop/buy_lobby_event")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class buy_lobby_event : header
    {
        public int product_id = 0;
        public buy_lobby_event() { }
        public buy_lobby_event(buy_lobby_event value)
        {
            product_id = value.product_id;
        }
    }

    /// <summary>
    /// Same single product_id payload as the other shop requests, under the gift_box_open path.
    /// </summary>
    [uri("api/shop/gift_box_open")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class gift_box_open : header
    {
        public int product_id = 0;
        public gift_box_open() { }
        public gift_box_open(gift_box_open value)
        {
            product_id = value.product_id;
        }
    }

    /// <summary>
    /// Adds no members to header, so the uri and attributes are all that distinguish this request
    /// from the others.
    /// </summary>
    [uri("api/shop/bonus_box_open")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class bonus_box_open : header
    {
        public bonus_box_open() { }
    }

    /// <summary>
    /// Carries an item_delivery object instead of a product id. It is held in an auto-property
    /// rather than a public field, unlike the shop requests above.
    /// </summary>
    [uri("api/shop/purchase_cash")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class purchase_cash : header
    {
        public common.dto.web.item_delivery purchase_info { get; set; }
        public purchase_cash() { }
        /// <summary>
        /// Stores the given reference as passed, with no null check, so passing null leaves
        /// purchase_info null.
        /// </summary>
        public purchase_cash(common.dto.web.item_delivery purchase_info) { this.purchase_info = purchase_info; }
        /// <summary>
        /// Takes purchase_info from another purchase_cash by plain assignment.
        /// </summary>
        public purchase_cash(purchase_cash value)
        {
            purchase_info = value.purchase_info;
        }
        
    }

    /// <summary>
    /// Holds its product_id as an auto-property, unlike the field-based shop requests above. It
    /// likewise starts at 0.
    /// </summary>
    [uri("api/shop/check_buy")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class check_buy : header
    {
        public Int32 product_id { get; set; }

        public check_buy()
        {}

        /// <summary>
        /// The parameter is another check_buy despite its name; only its product_id is taken.
        /// </summary>
        public check_buy(check_buy purchase_info)
        {
            product_id = purchase_info.product_id;
        }

    }

    /// <summary>
    /// No payload beyond header; the shop path alone identifies the call.
    /// </summary>
    [uri("api/shop/admob_time_cut")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class admob_time_cut : header
    {
        public admob_time_cut() { }
    }

    /// <summary>
    /// First of the starcard requests. It adds nothing to header, so the uri is the entire request.
    /// </summary>
    [uri("api/starcard/get_list")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class starcard_get_list : header
    {
        public starcard_get_list() { }
    }

    /// <summary>
    /// Targets one card instance by uid. There is no copy constructor, only the value constructor
    /// that sets starcard_uid.
    /// </summary>
    [uri("api/starcard/upgrade")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class starcard_upgrade : header
    {
        /// <summary>
        /// A 64-bit uid, wider than the 32-bit product and card ids used by the other requests.
        /// </summary>
        public Int64 starcard_uid = 0;
        public starcard_upgrade() { }
        public starcard_upgrade(Int64 starcard_uid) { this.starcard_uid = starcard_uid; }
    }

    /// <summary>
    /// Pairs the 64-bit uid of a card instance with a 32-bit evolve_starcard_id.
    /// </summary>
    [uri("api/starcard/evolve")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class starcard_evolve : header
    {
        public int evolve_starcard_id = 0;
        public Int64 starcard_uid = 0;
        public starcard_evolve() { }
        /// <summary>
        /// Takes the uid first and evolve_starcard_id second, the reverse of field declaration
        /// order. Because an int argument widens implicitly to Int64, two ints passed in the wrong
        /// order still compile. For example, new starcard_evolve(12, 34) sets starcard_uid to 12
        /// and evolve_starcard_id to 34, whatever the caller meant.
        /// </summary>
        public starcard_evolve(Int64 starcard_uid, int evolve_starcard_id)
        {
            this.starcard_uid = starcard_uid;
            this.evolve_starcard_id = evolve_starcard_id;
        }
    }

    /// <summary>
    /// No payload beyond header, like starcard_get_list.
    /// </summary>
    [uri("api/starcard/deck_get_list")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class starcard_deck_get_list : header
    {
        public starcard_deck_get_list() { }
    }

    /// <summary>
    /// Names one card by uid together with a deck number and a slot number. The fields carry an m_
    /// prefix while the constructor parameters do not, and each parameter is assigned to its
    /// prefixed field one to one.
    /// </summary>
    [uri("api/starcard/deck_slot_update")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class starcard_deck_slot_update : header
    {
        /// <summary>
        /// Deck and slot numbers are bytes, so each is limited to 0 to 255. An int converted with
        /// an unchecked cast wraps, so (byte)256 becomes 0 and (byte)257 becomes 1.
        /// </summary>
        public byte m_deck_num = 0;
        public byte m_deck_slot_num = 0;
        public Int64 m_starcard_uid = 0;
        public starcard_deck_slot_update() { }
        /// <summary>
        /// The only way to fill all three fields at once; this class has no copy constructor.
        /// </summary>
        public starcard_deck_slot_update(byte deck_num, byte deck_slot_num, Int64 starcard_uid)
        {
            m_deck_num = deck_num;
            m_deck_slot_num = deck_slot_num;
            m_starcard_uid = starcard_uid;
        }
    }

    /// <summary>
    /// Carries a single int collection id under an m_ prefixed field. The copy constructor
    /// transfers just that value.
    /// </summary>
    [uri("api/starcard/collection_reward")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class collection_reward : header
    {
        public int m_collection_id = 0;
        public collection_reward() { }
        public collection_reward(collection_reward value)
        {
            m_collection_id = value.m_collection_id;
        }
    }

    /// <summary>
    /// Carries a byte deck number and two int buff ids. Both buff slots are always present in the
    /// object, starting at 0 when not assigned.
    /// </summary>
    [uri("api/starcard/deck_buff_update")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class deck_buff_update : header
    {
        public byte deck_num = 0;
        public int buff_id_1 = 0;
        public int buff_id_2 = 0;
        public deck_buff_update() { }
        public deck_buff_update(deck_buff_update value)
        {
            deck_num = value.deck_num;
            buff_id_1 = value.buff_id_1;
            buff_id_2 = value.buff_id_2;
        }
    }

    /// <summary>
    /// Carries two 64-bit uids, use_back_uid and prev_back_uid, and the copy constructor transfers
    /// both.
    /// </summary>
    [uri("api/starcard/use_starcard_back")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class use_starcard_back : header
    {
        public Int64 use_back_uid = 0;
        public Int64 prev_back_uid = 0;
        public use_starcard_back() { }
        public use_starcard_back(use_starcard_back value)
        {
            use_back_uid = value.use_back_uid;
            prev_back_uid = value.prev_back_uid;
        }
    }

    /// <summary>
    /// Pairs an int starcard_back_id with a price type taken from the global namespace.
    /// </summary>
    [uri("api/starcard/buy_starcard_back")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class buy_starcard_back : header
    {
        public int starcard_back_id = 0;
        /// <summary>
        /// global:: makes lookup start at the root namespace, so a GDE_PriceType declared in one of
        /// the common namespaces imported above cannot capture the name. default(...) yields that
        /// type's zero or null default.
        /// </summary>
        public global::GDE_PriceType price_type = default(global::GDE_PriceType);
        public buy_starcard_back() { }
        public buy_starcard_back(buy_starcard_back value)
        {
            starcard_back_id = value.starcard_back_id;
            price_type = value.price_type;
        }
    }

    /// <summary>
    /// Names the card by 64-bit uid and adds a signed int delta_stack_count. Nothing in this class
    /// restricts the delta's sign or size.
    /// </summary>
    [uri("api/starcard/star_dust_craft")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class star_dust_craft : header
    {
        public Int64 starcard_uid = 0;
        public int delta_stack_count = 0;
        public star_dust_craft() { }
        public star_dust_craft(star_dust_craft value)
        {
            starcard_uid = value.starcard_uid;
            delta_stack_count = value.delta_stack_count;
        }
    }

    /// <summary>
    /// Uses the same delta_stack_count as star_dust_craft but names the card by int starcard_id
    /// instead of an instance uid.
    /// </summary>
    [uri("api/starcard/starcard_craft")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class starcard_craft : header
    {
        public int starcard_id = 0;
        public int delta_stack_count = 0;
        public starcard_craft() { }
        public starcard_craft(starcard_craft value)
        {
            starcard_id = value.starcard_id;
            delta_stack_count = value.delta_stack_count;
        }
    }

    /// <summary>
    /// Payload-free request on the system path; it adds no members to header.
    /// </summary>
    [uri("api/system/ping")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class ping : header
    {
        public ping() { }
    }

    /// <summary>
    /// Carries one string coupon key, copied by the copy constructor.
    /// </summary>
    [uri("api/web_event/coupon_reward")]
    [message(message_type.request)]
    [access(permitted.user)]
    [transaction(trans.singular)]
    public class coupon_reward : header
    {
        /// <summary>
        /// Starts as an empty string rather than null, so a default-constructed request holds a
        /// non-null key. The copy constructor can still bring in null if the source's key was set
        /// to null.
        /// </summary>
        public string coupon_key = "";
        public coupon_reward() { }
        public coupon_reward(coupon_reward value)
        {
            coupon_key = value.coupon_key;
        }
    }
}

namespace common.net.msg.game
{
    /// <summary>
    /// Channel and chat request messages. Each nested class takes its number from the id enum
    /// through message_attribute. Every copy constructor in this group also copies the inherited
    /// result member, which the web request copy constructors above do not.
    /// </summary>
    public class c2ch
    {
        // message(min: 500, max: 549) request, response <<<
        public enum id : ushort
        {
            /// <summary>
            /// Values climb by one from 500, so the next message added here would be 507, staying
            /// below end.
            /// </summary>
            req_authentication = 500,
            req_enter_channel = 501,
            req_leave_channel = 502,
            req_move_channel = 503,
            req_send_message = 504,
            req_notice_message = 505,
            req_user_profile = 506,
            /// <summary>
            /// end is 550, one past the 500–549 block. It equals ch2c.id.ntf_start_authentication,
            /// so the two blocks meet without sharing any message number other than this end
            /// marker.
            /// </summary>
            end = 550
        }

        #region req_authentication
        /// <summary>
        /// The explicit cast turns id.req_authentication into the plain number 500. C# has no
        /// implicit conversion from an enum value to its underlying type, so the cast cannot be
        /// dropped.
        /// </summary>
        [message_attribute((ushort)id.req_authentication, transaction.singular)]
        public class req_authentication : header
        {
            /// <summary>
            /// Both identity values are auto-properties with no initializer, so they stay null
            /// until assigned.
            /// </summary>
            public string device_id { get; set; }
            public string web_session_id { get; set; }

            public req_authentication() { }
            /// <summary>
            /// Copies the inherited result first, then both strings.
            /// </summary>
            public req_authentication(req_authentication value)
            {
                result = value.result;
                device_id = value.device_id;
                web_session_id = value.web_session_id;
            }
        }
        //<<<
        #endregion req_authentication

        #region req_enter_channel
        [message_attribute((ushort)id.req_enter_channel, transaction.singular)]
        public class req_enter_channel : header
        {
            /// <summary>
            /// A channel is addressed by chat_group_type together with channel_uid, and
            /// web_session_id rides along with them.
            /// </summary>
            public string web_session_id { get; set; }
            /// <summary>
            /// chat_group_type.id resolves to the nested enum even though the property shares the
            /// name chat_group_type, because this position accepts only types.
            /// </summary>
            public chat_group_type.id chat_group_type { get; set; }
            public int channel_uid { get; set; }

            public req_enter_channel() { }
            public req_enter_channel(req_enter_channel value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                chat_group_type = value.chat_group_type;
                channel_uid = value.channel_uid;
            }
        }
        //<<<
        #endregion req_enter_channel

        #region req_leave_channel
        [message_attribute((ushort)id.req_leave_channel, transaction.singular)]
        public class req_leave_channel : header
        {
            /// <summary>
            /// Same three members as req_enter_channel. Only the attribute number, 502, differs.
            /// </summary>
            public string web_session_id { get; set; }
            public chat_group_type.id chat_group_type { get; set; }
            public int channel_uid { get; set; }

            public req_leave_channel() { }
            public req_leave_channel(req_leave_channel value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                chat_group_type = value.chat_group_type;
                channel_uid = value.channel_uid;
            }
        }
        //<<<
        #endregion req_leave_channel

        #region req_move_channel
        [message_attribute((ushort)id.req_move_channel, transaction.singular)]
        public class req_move_channel : header
        {
            /// <summary>
            /// Same shape as enter and leave again; its attribute number is 503.
            /// </summary>
            public string web_session_id { get; set; }
            public chat_group_type.id chat_group_type { get; set; }
            public int channel_uid { get; set; }

            public req_move_channel() { }
            public req_move_channel(req_move_channel value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                chat_group_type = value.chat_group_type;
                channel_uid = value.channel_uid;
            }
        }
        //<<<
        #endregion req_move_channel

        #region req_send_message
        [message_attribute((ushort)id.req_send_message, transaction.singular)]
        public class req_send_message : header
        {
            /// <summary>
            /// Adds chat_data_type, object_id and message_str to the session and channel. No group
            /// type is carried, only channel_uid.
            /// </summary>
            public string web_session_id { get; set; }
            public int channel_uid { get; set; }
            public chat_data_type.id chat_data_type { get; set; }
            public int object_id { get; set; }
            public string message_str { get; set; }

            public req_send_message() { }
            public req_send_message(req_send_message value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                channel_uid = value.channel_uid;
                chat_data_type = value.chat_data_type;
                object_id = value.object_id;
                message_str = value.message_str;
            }
        }
        //<<<
        #endregion req_send_message

        #region req_notice_message
        [message_attribute((ushort)id.req_notice_message, transaction.singular)]
        public class req_notice_message : header
        {
            /// <summary>
            /// Has no members of its own; the copy constructor transfers only result.
            /// </summary>
            public req_notice_message() { }
            public req_notice_message(req_notice_message value)
            {
                result = value.result;
            }
        }
        //<<<
        #endregion req_notice_message

        #region req_user_profile
        [message_attribute((ushort)id.req_user_profile, transaction.singular)]
        public class req_user_profile : header
        {
            /// <summary>
            /// Names the profile owner by 64-bit account_uid and, unlike the channel and message
            /// requests, carries no web_session_id.
            /// </summary>
            public Int64 account_uid { get; set; }

            public req_user_profile() { }
            public req_user_profile(req_user_profile value)
            {
                result = value.result;
                account_uid = value.account_uid;
            }
        }
        //<<<
        #endregion req_user_profile
    }

    public partial class ch2c
    {
        //message(min: 550, max: 599) response, push to client <<<
        public enum id : ushort
        {
            /// <summary>
            /// Ids run from 550 to 558, with end 600 one past the 550–599 block. Besides rep_
            /// entries there are ntf_ entries, which have no req_ counterpart in c2ch.
            /// </summary>
            ntf_start_authentication = 550,
            /// <summary>
            /// Each rep_ number equals its c2ch request number plus 51; for example,
            /// req_enter_channel 501 pairs with rep_enter_channel 552. Nothing links the two enums,
            /// so this offset holds only while both lists keep the same order.
            /// </summary>
            rep_authentication = 551,
            rep_enter_channel = 552,
            rep_leave_channel = 553,
            rep_move_channel = 554,
            rep_send_message = 555,
            rep_notice_message = 556,
            rep_user_profile = 557,
            ntf_notice = 558,
            end = 600
        }

        #region ntf_start_authentication
        /// <summary>
        /// Carries no members of its own beyond header.
        /// </summary>
        [message_attribute((ushort)id.ntf_start_authentication, transaction.singular)]
        public class ntf_start_authentication : header
        {
            public ntf_start_authentication() { }
            public ntf_start_authentication(ntf_start_authentication value)
            {
            }
        }
        //<<<
        #endregion ntf_start_authentication

        #region rep_authentication
        [message_attribute((ushort)id.rep_authentication, transaction.singular)]
        public class rep_authentication : header
        {
            /// <summary>
            /// Reports its outcome only through the inherited result, which the copy constructor
            /// carries over.
            /// </summary>
            public rep_authentication() { }
            public rep_authentication(rep_authentication value)
            {
                result = value.result;
            }
        }
        //<<<
        #endregion rep_authentication

        #region rep_enter_channel
        [message_attribute((ushort)id.rep_enter_channel, transaction.singular)]
        public class rep_enter_channel : header
        {
            /// <summary>
            /// Plain fields with explicit defaults rather than auto-properties: channel 0 and group
            /// type none.
            /// </summary>
            public int channel_uid = 0;
            /// <summary>
            /// The initializer spells out the full namespace because a bare chat_group_type in this
            /// expression would name the field itself rather than the type.
            /// </summary>
            public chat_group_type.id chat_group_type = common.net.msg.game.chat_group_type.id.none;

            public rep_enter_channel() { }
            public rep_enter_channel(rep_enter_channel value)
            {
                result = value.result;
                channel_uid = value.channel_uid;
                chat_group_type = value.chat_group_type;
            }
        }
        //<<<
        #endregion rep_enter_channel

        #region rep_leave_channel
        [message_attribute((ushort)id.rep_leave_channel, transaction.singular)]
        public class rep_leave_channel : header
        {
            /// <summary>
            /// Same two fields and defaults as rep_enter_channel, again with the fully qualified
            /// initializer for the group type.
            /// </summary>
            public int channel_uid = 0;
            public chat_group_type.id chat_group_type = common.net.msg.game.chat_group_type.id.none;

            public rep_leave_channel() { }
            public rep_leave_channel(rep_leave_channel value)
            {
                result = value.result;
                channel_uid = value.channel_uid;
                chat_group_type = value.chat_group_type;
            }
        }
        //<<<
        #endregion rep_leave_channel

        #region rep_move_channel
        [message_attribute((ushort)id.rep_move_channel, transaction.singular)]
        public class rep_move_channel : header
        {
            /// <summary>
            /// Returns only channel_uid, without the group type that rep_enter_channel and
            /// rep_leave_channel include.
            /// </summary>
            public int channel_uid = 0;

            public rep_move_channel() { }
            public rep_move_channel(rep_move_channel value)
            {
                result = value.result;
                channel_uid = value.channel_uid;
            }
        }
        //<<<
        #endregion rep_move_channel

        #region rep_send_message
        [message_attribute((ushort)id.rep_send_message, transaction.singular)]
        public class rep_send_message : header
        {
            /// <summary>
            /// Has the same chat fields as req_send_message, but replaces web_session_id with
            /// account_uid and nickname.
            /// </summary>
            public int channel_uid { get; set; }
            public Int64 account_uid { get; set; }
            public string nickname { get; set; }
            public chat_data_type.id chat_data_type { get; set; }
            public int object_id { get; set; }
            public string message_str { get; set; }

            public rep_send_message() { }
            public rep_send_message(rep_send_message value)
            {
                result = value.result;
                channel_uid = value.channel_uid;
                account_uid = value.account_uid;
                nickname = value.nickname;
                chat_data_type = value.chat_data_type;
                object_id = value.object_id;
                message_str = value.message_str;
            }
        }
        //<<<
        #endregion rep_send_message

        #region rep_notice_message
        [message_attribute((ushort)id.rep_notice_message, transaction.singular)]
        public class rep_notice_message : header
        {
            /// <summary>
            /// Pairs a common.def.notice_type with a list of notice strings.
            /// </summary>
            public common.def.notice_type type { get; set; }
            public System.Collections.Generic.List<String> notice_msg_List { get; set; }

            public rep_notice_message() { }
            public rep_notice_message(rep_notice_message value)
            {
                result = value.result;
                type = value.type;
                // Assigns the same List instance, so adding or removing strings through the copy
                // also changes the source's list. Build a new list from it if the two must
                // diverge.
                notice_msg_List = value.notice_msg_List;
            }
        }
        //<<<
        #endregion rep_notice_message

        #region rep_user_profile
        [message_attribute((ushort)id.rep_user_profile, transaction.singular)]
        public class rep_user_profile : header
        {
            /// <summary>
            /// Bundles account, character and starcard list for the target account. club_mark_id is
            /// a plain field defaulting to 0, unlike the three properties.
            /// </summary>
            public common.dto.web.ACCOUNT target_account_info { get; set; }
            public common.dto.web.CHARACTER target_user_character_info { get; set; }
            public System.Collections.Generic.List<common.dto.web.STARCARD> starcard_list { get; set; }
            public int club_mark_id = 0;

            public rep_user_profile() { }
            public rep_user_profile(rep_user_profile value)
            {
                result = value.result;
                target_account_info = value.target_account_info;
                target_user_character_info = value.target_user_character_info;
                club_mark_id = value.club_mark_id;
                // The copy ends up holding the same List instance as the source, so later changes
                // to the card list show through both messages.
                starcard_list = value.starcard_list;
            }
        }
        //<<<
        #endregion rep_user_profile
    }

    /// <summary>
    /// Another message set with its own id block, 400 to 419 below end 450. It repeats several c2ch
    /// request shapes under different numbers and adds friend, present and party messages. Each
    /// copy constructor here copies result as well.
    /// </summary>
    public  class c2cm
    {
        // C2CM 
        public enum id : ushort
        {
            /// <summary>
            /// Numbers climb by one from 400. req_send_message is 401 here, while the identically
            /// shaped c2ch class is 504, so only the attribute number tells them apart.
            /// </summary>
            req_authentication = 400,
            req_send_message = 401,
            req_notice_message = 402,
            req_user_profile = 403,
            req_friend_is_online = 404,
            req_friend_search = 405,
            req_request_friend = 406,
            req_delete_friend = 407,
            req_accept_friend = 408,
            req_reject_friend = 409,
            req_recommend_friend_list = 410,
            req_present = 411,
            req_all_present = 412,
            req_reward_dia = 413,
            /// <summary>
            /// Ids 414 to 417 include rep_ and ntf_ names, so in this enum those messages share one
            /// numbering with the req_ ones.
            /// </summary>
            req_make_party = 414,
            rep_make_party = 415,
            ntf_cancel_party = 416,
            ntf_destroy_party = 417,
            req_join_party_match = 418,
            req_cancel_party_match = 419,
            /// <summary>
            /// end is 450 although the last id is 419, leaving 420 to 449 unused in this block.
            /// </summary>
            end = 450
        }

        #region req_authentication
        /// <summary>
        /// Same members as c2ch.req_authentication but tagged 400.
        /// </summary>
        [message_attribute((ushort)id.req_authentication, transaction.singular)]
        public class req_authentication : header
        {
            public string device_id { get; set; }
            public string web_session_id { get; set; }

            public req_authentication() { }
            public req_authentication(req_authentication value)
            {
                result = value.result;
                device_id = value.device_id;
                web_session_id = value.web_session_id;
            }
        }
        //<<<
        #endregion req_authentication

        #region req_send_message
        [message_attribute((ushort)id.req_send_message, transaction.singular)]
        public class req_send_message : header
        {
            /// <summary>
            /// Same five members as c2ch.req_send_message, including a channel_uid, under number
            /// 401.
            /// </summary>
            public string web_session_id { get; set; }
            public int channel_uid { get; set; }
            public chat_data_type.id chat_data_type { get; set; }
            public int object_id { get; set; }
            public string message_str { get; set; }

            public req_send_message() { }
            public req_send_message(req_send_message value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                channel_uid = value.channel_uid;
                chat_data_type = value.chat_data_type;
                object_id = value.object_id;
                message_str = value.message_str;
            }
        }
        //<<<
        #endregion req_send_message

        #region req_notice_message
        [message_attribute((ushort)id.req_notice_message, transaction.singular)]
        public class req_notice_message : header
        {
            /// <summary>
            /// Member-less like its c2ch namesake; only result is copied.
            /// </summary>
            public req_notice_message() { }
            public req_notice_message(req_notice_message value)
            {
                result = value.result;
            }
        }
        //<<<
        #endregion req_notice_message

        #region req_user_profile
        [message_attribute((ushort)id.req_user_profile, transaction.singular)]
        public class req_user_profile : header
        {
            /// <summary>
            /// Same single account_uid as c2ch.req_user_profile, under number 403.
            /// </summary>
            public Int64 account_uid { get; set; }

            public req_user_profile() { }
            public req_user_profile(req_user_profile value)
            {
                result = value.result;
                account_uid = value.account_uid;
            }
        }
        //<<<
        #endregion req_user_profile


        #region req_friend_is_online
        [message_attribute((ushort)id.req_friend_is_online, transaction.singular)]
        public class req_friend_is_online : header
        {
            /// <summary>
            /// Carries only web_session_id; no friend is named in the request.
            /// </summary>
            public string web_session_id { get; set; }

            public req_friend_is_online() { }
            public req_friend_is_online(req_friend_is_online value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
            }
        }
        //<<<
        #endregion req_friend_is_online


        #region req_friend_search
        [message_attribute((ushort)id.req_friend_search, transaction.singular)]
        public class req_friend_search : header
        {
            /// <summary>
            /// Looks up by a nickname string rather than by a uid.
            /// </summary>
            public string web_session_id { get; set; }
            public string friend_nickname { get; set; }

            public req_friend_search() { }
            public req_friend_search(req_friend_search value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                friend_nickname = value.friend_nickname;
            }
        }
        //<<<
        #endregion req_friend_search


        #region req_request_friend
        [message_attribute((ushort)id.req_request_friend, transaction.singular)]
        public class req_request_friend : header
        {
            /// <summary>
            /// This request and the accept, reject, delete, present and reward_dia requests all
            /// carry the same pair: the session id plus a 64-bit friend_account_uid.
            /// </summary>
            public string web_session_id { get; set; }
            public Int64 friend_account_uid { get; set; }

            public req_request_friend() { }
            public req_request_friend(req_request_friend value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                friend_account_uid = value.friend_account_uid;
            }
        }
        //<<<
        #endregion req_request_friend


        #region req_recommend_friend_list
        [message_attribute((ushort)id.req_recommend_friend_list, transaction.singular)]
        public class req_recommend_friend_list : header
        {
            /// <summary>
            /// Session id only, like req_friend_is_online.
            /// </summary>
            public string web_session_id { get; set; }

            public req_recommend_friend_list() { }
            public req_recommend_friend_list(req_recommend_friend_list value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
            }
        }
        //<<<
        #endregion req_recommend_friend_list


        #region req_accept_friend
        [message_attribute((ushort)id.req_accept_friend, transaction.singular)]
        public class req_accept_friend : header
        {
            /// <summary>
            /// Classes appear in the file in a different order from the enum, which lists delete
            /// 407, accept 408 and reject 409. Position in the file has no effect on a class's
            /// number.
            /// </summary>
            public string web_session_id { get; set; }
            public Int64 friend_account_uid { get; set; }

            public req_accept_friend() { }
            public req_accept_friend(req_accept_friend value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                friend_account_uid = value.friend_account_uid;
            }
        }
        //<<<
        #endregion req_accept_friend


        #region req_reject_friend
        [message_attribute((ushort)id.req_reject_friend, transaction.singular)]
        public class req_reject_friend : header
        {
            public string web_session_id { get; set; }
            public Int64 friend_account_uid { get; set; }

            public req_reject_friend() { }
            public req_reject_friend(req_reject_friend value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                friend_account_uid = value.friend_account_uid;
            }
        }
        //<<<
        #endregion req_reject_friend


        #region req_delete_friend
        [message_attribute((ushort)id.req_delete_friend, transaction.singular)]
        public class req_delete_friend : header
        {
            public string web_session_id { get; set; }
            public Int64 friend_account_uid { get; set; }

            public req_delete_friend() { }
            public req_delete_friend(req_delete_friend value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                friend_account_uid = value.friend_account_uid;
            }
        }
        //<<<
        #endregion req_delete_friend


        #region req_present
        [message_attribute((ushort)id.req_present, transaction.singular)]
        public class req_present : header
        {
            /// <summary>
            /// Names one friend by uid.
            /// </summary>
            public string web_session_id { get; set; }
            public Int64 friend_account_uid { get; set; }

            public req_present() { }
            public req_present(req_present value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                friend_account_uid = value.friend_account_uid;
            }
        }
        //<<<
        #endregion req_present


        #region req_all_present
        [message_attribute((ushort)id.req_all_present, transaction.singular)]
        public class req_all_present : header
        {
            /// <summary>
            /// Session id only, unlike req_present, which names one friend.
            /// </summary>
            public string web_session_id { get; set; }

            public req_all_present() { }
            public req_all_present(req_all_present value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
            }
        }
        //<<<
        #endregion req_all_present


        #region req_reward_dia
        [message_attribute((ushort)id.req_reward_dia, transaction.singular)]
        public class req_reward_dia : header
        {
            /// <summary>
            /// Same session id plus friend uid pair as the friend requests above.
            /// </summary>
            public string web_session_id { get; set; }
            public Int64 friend_account_uid { get; set; }

            public req_reward_dia() { }
            public req_reward_dia(req_reward_dia value)
            {
                result = value.result;
                web_session_id = value.web_session_id;
                friend_account_uid = value.friend_account_uid;
            }
        }
        //<<<
        #endregion req_reward_dia

        #region req_make_party
        [message_attribute((ushort)id.req_make_party, transaction.singular)]
        public class req_make_party : header
        {
            /// <summary>
            /// Unlike the friend requests, carries no web_session_id. It has friend_account_uid
            /// plus a response time and an accept flag.
            /// </summary>
            public Int64 friend_account_uid { get; set; }
            /// <summary>
            /// The field initializer runs on every construction, so a new request is stamped with
            /// the current UTC time. The copy constructor then overwrites it with the source's
            /// value, so a request stamped at time T and copied five seconds later still reads T.
            /// </summary>
            public DateTime response_time = DateTime.UtcNow;
            /// <summary>
            /// Starts false, so a request built with the parameterless constructor carries no
            /// acceptance until set.
            /// </summary>
            public bool make_party_accept = false;

            public req_make_party() { }
            public req_make_party(req_make_party value)
            {
                result = value.result;
                friend_account_uid = value.friend_account_uid;
                response_time = value.response_time;
                make_party_accept = value.make_party_accept;
            }
        }
        //<<<
        #endregion req_make_party

        #region rep_make_party
        [message_attribute((ushort)id.rep_make_party, transaction.singular)]
        public class rep_make_party : header
        {
            /// <summary>
            /// Carries the friend uid with a bool accept property, while req_make_party uses a
            /// separately named make_party_accept field.
            /// </summary>
            public Int64 friend_account_uid { get; set; }
            public bool accept { get; set; }

            public rep_make_party() { }
            public rep_make_party(rep_make_party value)
            {
                result = value.result;
                friend_account_uid = value.friend_account_uid;
                accept = value.accept;
            }
        }
        //<<<
        #endregion rep_make_party

        #region ntf_cancel_party
        [message_attribute((ushort)id.ntf_cancel_party, transaction.singular)]
        public class ntf_cancel_party : header
        {
            /// <summary>
            /// Carries only the friend uid on top of result.
            /// </summary>
            public Int64 friend_account_uid { get; set; }

            public ntf_cancel_party() { }
            public ntf_cancel_party(ntf_cancel_party value)
            {
                result = value.result;
                friend_account_uid = value.friend_account_uid;
            }
        }
        //<<<
        #endregion ntf_cancel_party

        #region ntf_destroy_party
        [message_attribute((ushort)id.ntf_destroy_party, transaction.singular)]
        public class ntf_destroy_party : header
        {
            /// <summary>
            /// Same single friend uid as ntf_cancel_party, under its own number 417.
            /// </summary>
            public Int64 friend_account_uid { get; set; }

            public ntf_destroy_party() { }
            public ntf_destroy_party(ntf_destroy_party value)
            {
                result = value.result;
                friend_account_uid = value.friend_account_uid;
            }
        }
        //<<<
        #endregion ntf_destroy_party

        #region req_join_party_match
        [message_attribute((ushort)id.req_join_party_match, transaction.singular)]
        public class req_join_party_match : header
        {
            /// <summary>
            /// Holds a quick_matching flag and an Int32 game_info_id, with no session id or friend
            /// uid.
            /// </summary>
            public bool quick_matching { get; set; }
            public Int32 game_info_id { get; set; }

            public req_join_party_match() { }
            public req_join_party_match(req_join_party_match value)
            {
                result = value.result;                
                quick_matching = value.quick_matching;
                game_info_id = value.game_info_id;
            }
        }
        //<<<
        #endregion req_join_party_match

        #region req_cancel_party_match
        [message_attribute((ushort)id.req_cancel_party_match, transaction.singular)]
        public class req_cancel_party_match : header
        {
            /// <summary>
            /// Has no members of its own; the copy constructor transfers only result.
            /// </summary>
            public req_cancel_party_match() { }
            public req_cancel_party_match(req_cancel_party_match value)
            {
                result = value.result;
            }
        }
        //<<<
        #endregion req_cancel_party_match

    }
}

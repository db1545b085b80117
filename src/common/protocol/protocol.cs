#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace common.protocol
{

    [global::ProtoBuf.ProtoContract()]
    public partial class local : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Holds any fields read from a payload that this contract doesn't declare, so protobuf-net
      /// can write them back on serialization. It stays null until something asks for it with
      /// createIfMissing set.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Implemented explicitly, so the store is reachable only through IExtensible.
      /// Extensible.GetExtensionObject allocates into the ref field only when createIfMissing is
      /// true; otherwise it hands back whatever is already there, which may be null.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      [global::ProtoBuf.ProtoContract()]
      public partial class internal_connected : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Carries nothing but its id, so an empty serialized body decodes to a complete instance
        /// whose msg_id is local_internal_connected.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The initializer tags each instance. Field 1 is optional and its DefaultValue equals this
        /// value, so protobuf-net leaves the field out of the payload while it is unchanged, and
        /// the reading side's constructor puts the same value back.
        /// </summary>
        private message_id _msg_id = message_id.local_internal_connected;

        /// <summary>
        /// TwosComplement writes the enum's int value as a plain varint. For example, 1001 needs
        /// two bytes after the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.local_internal_connected)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      [global::ProtoBuf.ProtoContract()]
      public partial class internal_session_closed : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// No initializer, so a new instance holds 0 until reason is set.
        /// </summary>
        private int _reason;
        private global::ProtoBuf.IExtension extensionObject;
        private message_id _msg_id = message_id.local_internal_session_closed;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.local_internal_session_closed)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }

        /// <summary>
        /// Because IsRequired is true, field 2 is written even when reason is 0, unlike msg_id,
        /// which is skipped at its default. Under TwosComplement a negative reason is sign-extended
        /// to 64 bits, so -1 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reason
        {
          get { return _reason; }
          set { _reason = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      [global::ProtoBuf.ProtoContract()]
      public partial class internal_error_occurred : global::ProtoBuf.IExtensible
      {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Like internal_connected, it holds only its id. Nothing else about the error is carried
        /// in this message.
        /// </summary>
        private message_id _msg_id = message_id.local_internal_error_occurred;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.local_internal_error_occurred)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

    }
}


namespace common.protocol
{

    [global::ProtoBuf.ProtoContract()]
    public partial class c2m : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      [global::ProtoBuf.ProtoContract()]
      public partial class req_authentication : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Backs field 2. It is optional with DefaultValue 0, so a result of 0 is left off the wire
        /// and reads back as 0, while any nonzero value is written.
        /// </summary>
        private int _result = default(int);

        /// <summary>
        /// Reference fields like this start null. The class itself checks nothing before
        /// serializing.
        /// </summary>
        private string _device_id;

        private string _web_session_id;

        private bool _team_game;
        private global::ProtoBuf.IExtension extensionObject;
        private message_id _msg_id = message_id.c2m_req_authentication;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.c2m_req_authentication)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }

        /// <summary>
        /// Fields 3 to 5 are required, so they are written even at their defaults. For example, a
        /// team_game of false still takes a tag and one byte for field 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
          get { return _device_id; }
          set { _device_id = value; }
        }

        /// <summary>
        /// DataFormat.Default on a string means a length-prefixed UTF-8 value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"web_session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string web_session_id
        {
          get { return _web_session_id; }
          set { _web_session_id = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"team_game", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool team_game
        {
          get { return _team_game; }
          set { _team_game = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      [global::ProtoBuf.ProtoContract()]
      public partial class req_join_match : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Same optional result pattern as in req_authentication: 0 is omitted and any other value
        /// is written.
        /// </summary>
        private int _result = default(int);

        private bool _quick_matching;

        private int _game_info_id;
        private global::ProtoBuf.IExtension extensionObject;
        private message_id _msg_id = message_id.c2m_req_join_match;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.c2m_req_join_match)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }

        /// <summary>
        /// Both fields 3 and 4 are required, so a join request carries them even when
        /// quick_matching is false and game_info_id is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"quick_matching", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool quick_matching
        {
          get { return _quick_matching; }
          set { _quick_matching = value; }
        }

        /// <summary>
        /// A plain int varint. For instance, game_info_id 5 costs one byte after the tag, while a
        /// negative id costs ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"game_info_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int game_info_id
        {
          get { return _game_info_id; }
          set { _game_info_id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      [global::ProtoBuf.ProtoContract()]
      public partial class req_cancel_match : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Holds only the id and the optional result. A default instance therefore serializes to an
        /// empty body, because both fields sit at their declared defaults.
        /// </summary>
        private int _result = default(int);
        private global::ProtoBuf.IExtension extensionObject;
        private message_id _msg_id = message_id.c2m_req_cancel_match;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.c2m_req_cancel_match)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

    }
}


namespace common.protocol
{

    [global::ProtoBuf.ProtoContract()]
    public partial class m2c : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Same role as the extension holder on local: an unknown-field store that is created only on
      /// demand.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      [global::ProtoBuf.ProtoContract()]
      public partial class ntf_start_authentication : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Only msg_id and result, both optional. A default instance serializes to nothing, and a
        /// result of 0 is not distinguishable from an absent one.
        /// </summary>
        private int _result = default(int);
        private global::ProtoBuf.IExtension extensionObject;
        private message_id _msg_id = message_id.m2c_ntf_start_authentication;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.m2c_ntf_start_authentication)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      [global::ProtoBuf.ProtoContract()]
      public partial class rep_authentication : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Result stays optional here too. Only auth_token below is forced onto the wire.
        /// </summary>
        private int _result = default(int);

        private string _auth_token;
        private global::ProtoBuf.IExtension extensionObject;
        private message_id _msg_id = message_id.m2c_rep_authentication;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.m2c_rep_authentication)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }

        /// <summary>
        /// Required string field 3, length-prefixed UTF-8. It is written whenever the message is
        /// serialized, whatever the result value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"auth_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string auth_token
        {
          get { return _auth_token; }
          set { _auth_token = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      [global::ProtoBuf.ProtoContract()]
      public partial class rep_join_match : global::ProtoBuf.IExtensible
      {
        private int _result = default(int);

        /// <summary>
        /// A 64-bit value with no initializer, so it starts at 0.
        /// </summary>
        private long _estimate_time;
        private global::ProtoBuf.IExtension extensionObject;
        private message_id _msg_id = message_id.m2c_rep_join_match;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.m2c_rep_join_match)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }

        /// <summary>
        /// Required long in TwosComplement. For example, 300 encodes in two varint bytes, while any
        /// negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"estimate_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long estimate_time
        {
          get { return _estimate_time; }
          set { _estimate_time = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      [global::ProtoBuf.ProtoContract()]
      public partial class rep_cancel_match : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Same shape as req_cancel_match: id plus optional result. The two are told apart only by
        /// id, 302 for the request and 353 for this reply.
        /// </summary>
        private int _result = default(int);
        private global::ProtoBuf.IExtension extensionObject;
        private message_id _msg_id = message_id.m2c_rep_cancel_match;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.m2c_rep_cancel_match)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      [global::ProtoBuf.ProtoContract()]
      public partial class ntf_cancel_match : global::ProtoBuf.IExtensible
      {
        private int _result = default(int);
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Has exactly the fields of rep_cancel_match. With msg_id and result at their defaults,
        /// both serialize to an empty body, so the bytes alone don't tell 353 from 354 and the
        /// target type must be known when deserializing.
        /// </summary>
        private message_id _msg_id = message_id.m2c_ntf_cancel_match;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.m2c_ntf_cancel_match)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      [global::ProtoBuf.ProtoContract()]
      public partial class ntf_succeed_match : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// The optional result is again omitted at 0. The three connection fields below are all
        /// required.
        /// </summary>
        private int _result = default(int);

        /// <summary>
        /// The address is carried as a string in field 3, not as packed bytes.
        /// </summary>
        private string _ip;

        private int _port;

        private long _stage_uid;
        private global::ProtoBuf.IExtension extensionObject;
        private message_id _msg_id = message_id.m2c_ntf_succeed_match;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(message_id.m2c_ntf_succeed_match)]
        public message_id msg_id
        {
          get { return _msg_id; }
          set { _msg_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ip
        {
          get { return _ip; }
          set { _ip = value; }
        }

        /// <summary>
        /// A plain int varint. For example, 7000 takes two bytes after the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int port
        {
          get { return _port; }
          set { _port = value; }
        }

        /// <summary>
        /// Required long in TwosComplement, written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"stage_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long stage_uid
        {
          get { return _stage_uid; }
          set { _stage_uid = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

    }
}


namespace common.protocol
{

    /// <summary>
    /// Zero is the unknown member, so an int that was never set maps to MarketType_unknown. The
    /// other members run from 1 to 14 without gaps. A serialized or stored value holds these
    /// numbers, not the names, so renumbering changes the meaning of saved data.
    /// </summary>
    public enum MarketType
    {
      MarketType_unknown = 0,
      Google_GooglePlay = 1,
      Apple_Appstore = 2,
      SKT_Tstore = 3,
      KT_OllehMarket = 4,
      LGUplus_OzStore = 5,
      Samsung_Apps = 6,
      Com2us_Lebi = 7,
      ChinaMobile_MobileMarket = 8,
      Sina_WeiboPoint = 9,
      Qihu_360Point = 10,
      Momo_MomoPoint = 11,
      DeNA_MobagePoint = 12,
      Naver_NaverAppStore = 13,
      Amazon_Amazon = 14,
    }

    /// <summary>
    /// Same convention as MarketType: 0 is unknown and 1 to 4 are the named entries. A value
    /// outside that range still casts to the enum without error, just as with any C# enum.
    /// </summary>
    public enum PlatformType
    {
      PlatformType_unknown = 0,
      Android = 1,
      IOS = 2,
      Bada = 3,
      Windows = 4,
    }

    /// <summary>
    /// Ids are grouped by direction into ranges: 1–94, 100–260, 300–302, 350–355, 1001–1003 and
    /// 10001–10009. The numbers are what msg_id carries, so renumbering an entry changes what
    /// existing peers decode.
    /// </summary>
    public enum message_id
    {
      /// <summary>
      /// Zero is reserved as none, which is what an unassigned message_id reads as. The message
      /// classes in this file never rely on it, because each one initializes msg_id to its own
      /// entry.
      /// </summary>
      none = 0,

      // -- from client to game(c2g)
      c2g_req_authentication = 1,
      c2g_req_join_stage = 2,
      c2g_req_enter_room = 3,
      c2g_rep_player_action = 4,
      c2g_req_auto_play = 5,
      c2g_req_emoticon = 6,
      /// <summary>
      /// Numbers jump here: 6 to 20, then 60, then 90 to 94. A new entry in this block has to avoid
      /// the listed values and stay below 100, where the next block begins.
      /// </summary>
      c2g_req_exit_game = 20,
      c2g_req_ping = 60,
      c2g_req_cheat_open = 90,
      c2g_req_cheat_addcmd = 91,
      c2g_req_cheat_close = 92,
      c2g_req_reenter_stage = 93,
      c2g_req_validate_stage = 94,

      // -- from game to client(g2c)
      g2c_ntf_start_authentication = 100,
      /// <summary>
      /// Entries 100 to 106 are contiguous, and the block resumes at 200.
      /// </summary>
      g2c_rep_authentication = 101,
      g2c_rep_validate_stage = 102,
      g2c_ntf_join_stage = 103, 
      g2c_rep_join_stage = 104,
      g2c_ntf_start_game_reenter = 105,
      g2c_rep_reenter_stage = 106,

      /// <summary>
      /// Entries 200 to 222 run without gaps up to the system message ids.
      /// </summary>
      g2c_rep_enter_room = 200,
      g2c_ntf_enter_room = 201,
      g2c_ntf_cheat_list = 202,
      g2c_ntf_loading_wait = 203,
      g2c_ntf_ready_game = 204,
      g2c_ntf_show_all_player = 205,
      g2c_ntf_select_player_turn_order = 206,
      g2c_ntf_select_player_turn_order_result = 207,
      g2c_ntf_start_game = 208,
      g2c_ntf_user_bankruptcy = 209,
      g2c_req_player_action = 210,
      g2c_rep_player_action_result = 211,
      g2c_ntf_player_action = 212,
      g2c_ntf_player_action_result = 213,
      g2c_ntf_auto_play = 214,
      g2c_ntf_emoticon = 215,
      g2c_ntf_exit_game = 216,
      g2c_ntf_game_operation = 217,
      g2c_ntf_game_reward = 218,
      g2c_ntf_verify_gamestatus = 219,
      g2c_ntf_system_message = 220,
      g2c_ntf_system_message_cheat = 221,
      g2c_ntf_system_message_error = 222,
      // -- ping
      g2c_rep_pong = 260,

      // -- from client to match(c2m)
      c2m_req_authentication = 300,
      /// <summary>
      /// These three values, 300 to 302, are the initializers of the three c2m classes, so changing
      /// one here changes the default tag of that class as well.
      /// </summary>
      c2m_req_join_match = 301,
      c2m_req_cancel_match = 302,

      // -- from match to client(m2c)
      m2c_ntf_start_authentication = 350,
      /// <summary>
      /// Together with 350 above, the range 350 to 355 covers exactly the six m2c classes, one id
      /// each.
      /// </summary>
      m2c_rep_authentication = 351,
      m2c_rep_join_match = 352,
      m2c_rep_cancel_match = 353,
      m2c_ntf_cancel_match = 354,
      m2c_ntf_succeed_match = 355,


      // -- for local-memory communications(local)
      // -- local internal event
      local_internal_connected = 1001,
      /// <summary>
      /// The ids 1001 to 1003 match the three classes nested in local, which initialize msg_id from
      /// them.
      /// </summary>
      local_internal_session_closed = 1002,
      local_internal_error_occurred = 1003,

      // -- client network system events
      client_internal_ntf_connect = 10001,
      /// <summary>
      /// These run 10001 to 10003, and the error entry skips to 10009. No class in this file
      /// initializes msg_id from any of them.
      /// </summary>
      client_internal_ntf_connected = 10002,
      client_internal_ntf_disconnected = 10003,
      client_internal_ntf_error = 10009,
    } // end of enum message_id

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

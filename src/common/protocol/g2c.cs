/*
 * Declares the protobuf-net wire contracts for a set of messages, each as a class nested inside
 * g2c and serialized by tag number rather than by property name. Every nested class puts msg_id at
 * tag 1, preset by its field initializer to the message_id value matching that class, and an int
 * result at tag 2, with any payload of its own at tag 3 and above. A sender fills the properties,
 * appending to list properties because they have no setters, and hands the object to protobuf-net.
 * A receiver gets a new instance whose initializers have already set these defaults before wire
 * values overwrite them. Tags a class does not declare are kept in its extensionObject, so they
 * survive a read followed by a rewrite.
 */
namespace common.protocol {
  using ProtoBuf;
  using System.Collections.Generic;
  
  [global::ProtoBuf.ProtoContract()]
  public class g2c : ProtoBuf.IExtensible {
    
    /// <summary>
    /// Holds fields read from the wire whose tags g2c does not declare. g2c declares no ProtoMember
    /// of its own, so anything deserialized directly as g2c ends up here.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to fetch the unknown-field store. With createIfMissing false it
    /// returns null until something unknown has been read. With true it creates the store on first
    /// use and saves it through the ref to extensionObject.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_start_authentication : ProtoBuf.IExtensible {
      /// <summary>
      /// The initializer gives every new instance this class's own message_id, so a sender need not
      /// set msg_id. A reader also starts from this value before any wire data is applied.
      /// </summary>
      private message_id _msg_id = message_id.g2c_ntf_start_authentication;
      
      private int _result;
      
      /// <summary>
      /// The DefaultValue equals the initializer, so protobuf-net leaves tag 1 out whenever msg_id
      /// is unchanged. Example: with msg_id untouched and result at 0, both tags equal their
      /// defaults and the serialized message is zero bytes long.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_start_authentication)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      /// <summary>
      /// TwosComplement writes a plain varint. A result of 0 is omitted because of the
      /// DefaultValue; 1 costs two bytes (key 0x10, value 0x01); -1 costs eleven bytes, because a
      /// negative int is sign-extended to ten varint bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Per-instance store for tags this class does not declare. Re-serializing a received
      /// instance writes those tags back out instead of dropping them.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class rep_authentication : ProtoBuf.IExtensible {
      /// <summary>
      /// The layout is field-for-field the same as ntf_start_authentication; only the preset
      /// message_id differs. While msg_id stays at its default it is not written, so both classes
      /// with the same result serialize to identical bytes.
      /// </summary>
      private message_id _msg_id = message_id.g2c_rep_authentication;
      
      private int _result;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_rep_authentication)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      /// <summary>
      /// The only payload here is this int. When it is 0 nothing but the omitted defaults remains,
      /// so the encoded message is empty.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_join_stage : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_join_stage;
      
      private int _result;
      
      /// <summary>
      /// Has no initializer, so it starts at 0 until the sender sets it.
      /// </summary>
      private long _stage_uid;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_join_stage)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// IsRequired makes protobuf-net write stage_uid even when it is 0, as key 0x18 followed by
      /// 0x00. A zero id therefore still shows up on the wire, unlike a zero result at tag 2.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long stage_uid {
        get { return _stage_uid; }
        set { _stage_uid = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class rep_join_stage : ProtoBuf.IExtensible {
      /// <summary>
      /// Two-field reply with the same shape as rep_authentication; only the preset message_id
      /// differs.
      /// </summary>
      private message_id _msg_id = message_id.g2c_rep_join_stage;
      
      private int _result;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_rep_join_stage)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class rep_enter_room : ProtoBuf.IExtensible {
      /// <summary>
      /// Carries nothing beyond msg_id and result. Its meaning rests on which message_id it holds
      /// and the result value.
      /// </summary>
      private message_id _msg_id = message_id.g2c_rep_enter_room;
      
      private int _result;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_rep_enter_room)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_enter_room : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_enter_room;
      
      private int _result;
      
      /// <summary>
      /// Readonly and exposed without a setter, so the list object itself can never be swapped.
      /// Callers fill it with Add, and on deserialize protobuf-net appends incoming elements to
      /// this same list.
      /// </summary>
      private readonly System.Collections.Generic.List<long> _all_users = new System.Collections.Generic.List<long>();
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_enter_room)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// No IsPacked is given, so each id is written as its own tag-3 entry. Example: three ids
      /// cost three 0x18 keys plus three varints. An empty list writes nothing and reads back as an
      /// empty list, not null.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<long> all_users {
        get { return _all_users; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_cheat_list : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_cheat_list;
      
      private int _result;
      
      /// <summary>
      /// Commands and examples are kept in two independent lists. Nothing in this class keeps their
      /// lengths equal or pairs element i of one with element i of the other.
      /// </summary>
      private readonly System.Collections.Generic.List<string> _all_cheat_commands = new System.Collections.Generic.List<string>();
      
      private readonly System.Collections.Generic.List<string> _all_cheat_examples = new System.Collections.Generic.List<string>();
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_cheat_list)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Strings use the Default format: each one is written length-prefixed under key 0x1A (tag 3,
      /// wire type 2), one entry per element, in list order.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<string> all_cheat_commands {
        get { return _all_cheat_commands; }
      }
      
      /// <summary>
      /// Same encoding as all_cheat_commands, but under key 0x22 (tag 4, wire type 2), so the two
      /// lists stay separable when read back.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<string> all_cheat_examples {
        get { return _all_cheat_examples; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_loading_wait : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_loading_wait;
      
      private int _result;
      
      /// <summary>
      /// No initializer, so it is 0 until set. As a required field that 0 is still sent.
      /// </summary>
      private long _wait_start_time;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_loading_wait)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Encoded as a varint long: values up to 127 take one byte, and each further 7 bits adds a
      /// byte. Example: 300 is written as 0xAC 0x02 after the 0x18 key.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long wait_start_time {
        get { return _wait_start_time; }
        set { _wait_start_time = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_show_all_player : ProtoBuf.IExtensible {
      /// <summary>
      /// Holds only the two shared fields; nothing else is carried.
      /// </summary>
      private message_id _msg_id = message_id.g2c_ntf_show_all_player;
      
      private int _result;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_show_all_player)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_ready_game : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_ready_game;
      
      private int _result;
      
      /// <summary>
      /// Each element is a whole common.dto.user_info object, not an id. The readonly list follows
      /// the same append-only rule as the id lists.
      /// </summary>
      private readonly System.Collections.Generic.List<common.dto.user_info> _all_users = new System.Collections.Generic.List<common.dto.user_info>();
      
      private int _map_index;
      
      private bool _is_team_game;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_ready_game)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Each user_info is written as its own length-prefixed sub-message under key 0x1A, in list
      /// order. A reader rebuilds them in that same order.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<common.dto.user_info> all_users {
        get { return _all_users; }
      }
      
      /// <summary>
      /// Always written because of IsRequired. A map_index of 0 is sent as 0x20 0x00 and is not
      /// confused with an absent field.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int map_index {
        get { return _map_index; }
        set { _map_index = value; }
      }
      
      /// <summary>
      /// A bool with the Default format is a one-byte varint. Because it is required, false is
      /// still written as key 0x28 followed by 0x00.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool is_team_game {
        get { return _is_team_game; }
        set { _is_team_game = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_select_player_turn_order : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_select_player_turn_order;
      
      private int _result;
      
      /// <summary>
      /// Plain id field with no initializer; it is written even at 0.
      /// </summary>
      private long _user;
      
      private int _card_no;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_select_player_turn_order)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Required long at tag 3, encoded the same way as the other id fields: key 0x18, then a
      /// varint.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long user {
        get { return _user; }
        set { _user = value; }
      }
      
      /// <summary>
      /// Required int at tag 4 with key 0x20. A negative card_no would take ten value bytes under
      /// TwosComplement.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int card_no {
        get { return _card_no; }
        set { _card_no = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_select_player_turn_order_result : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_select_player_turn_order_result;
      
      private int _result;
      
      /// <summary>
      /// List order is the only thing that carries position here. The wire keeps element order, so
      /// index 0 read back is the first element the sender added.
      /// </summary>
      private readonly System.Collections.Generic.List<long> _user_order = new System.Collections.Generic.List<long>();
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_select_player_turn_order_result)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Unpacked repeated longs: one 0x18 key per element. Two ids, 5 and 9, encode as 0x18 0x05
      /// 0x18 0x09.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<long> user_order {
        get { return _user_order; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_start_game : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_start_game;
      
      private int _result;
      
      /// <summary>
      /// Required long, so a start time of 0 is still sent.
      /// </summary>
      private long _game_start_time_utc;
      
      /// <summary>
      /// Nested contract object; no instance is created by this class, so it stays null until a
      /// sender assigns one or protobuf-net reads one.
      /// </summary>
      private common.dto.game_status _game_status;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_start_game)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long game_start_time_utc {
        get { return _game_start_time_utc; }
        set { _game_start_time_utc = value; }
      }
      
      /// <summary>
      /// A set game_status is written as a length-prefixed sub-message under key 0x22. If all its
      /// own fields are omitted, that is just 0x22 0x00.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public common.dto.game_status game_status {
        get { return _game_status; }
        set { _game_status = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_user_bankruptcy : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_user_bankruptcy;
      
      private int _result;
      
      /// <summary>
      /// Identifies one user with a required long at tag 3.
      /// </summary>
      private long _user_id;
      
      /// <summary>
      /// Ints, not longs. Each element is its own tag-4 varint entry with key 0x20, and
      /// protobuf-net appends to this readonly list when reading.
      /// </summary>
      private readonly System.Collections.Generic.List<int> _own_block_list = new System.Collections.Generic.List<int>();
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_user_bankruptcy)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long user_id {
        get { return _user_id; }
        set { _user_id = value; }
      }
      
      /// <summary>
      /// An empty own_block_list adds no bytes, while user_id at tag 3 is still always present.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<int> own_block_list {
        get { return _own_block_list; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_start_game_reenter : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_start_game_reenter;
      
      private int _result;
      
      /// <summary>
      /// Unlike ntf_start_game, this message carries no start time, only the nested status object
      /// at tag 3.
      /// </summary>
      private common.dto.game_status _game_status;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_start_game_reenter)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Sub-message under key 0x1A here, because it sits at tag 3 instead of tag 4 as in
      /// ntf_start_game.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public common.dto.game_status game_status {
        get { return _game_status; }
        set { _game_status = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class rep_reenter_stage : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_rep_reenter_stage;
      
      private int _result;
      
      /// <summary>
      /// Two independent required timestamps at tags 3 and 4. The class does not relate them, and
      /// each is written even when 0.
      /// </summary>
      private long _game_start_time_utc;
      
      private long _game_current_time_utc;
      
      /// <summary>
      /// List of whole game_operation objects, each written as its own length-prefixed entry under
      /// tag 5 (key 0x2A), in list order.
      /// </summary>
      private readonly System.Collections.Generic.List<common.dto.game_operation> _recent_gameoperations = new System.Collections.Generic.List<common.dto.game_operation>();
      
      private common.dto.game_status _game_status;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_rep_reenter_stage)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long game_start_time_utc {
        get { return _game_start_time_utc; }
        set { _game_start_time_utc = value; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long game_current_time_utc {
        get { return _game_current_time_utc; }
        set { _game_current_time_utc = value; }
      }
      
      /// <summary>
      /// Zero elements write nothing. The reader then finds an empty list, and game_status at tag 6
      /// still follows.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<common.dto.game_operation> recent_gameoperations {
        get { return _recent_gameoperations; }
      }
      
      /// <summary>
      /// The nested status comes last by tag number, after the operations list. protobuf-net reads
      /// by tag, not by position, so the order of these declarations does not matter on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public common.dto.game_status game_status {
        get { return _game_status; }
        set { _game_status = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class req_player_action : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_req_player_action;
      
      private int _result;
      
      /// <summary>
      /// Required long at tag 3, sent even when 0.
      /// </summary>
      private long _action_expired_time_utc;
      
      /// <summary>
      /// Required int at tag 4, sent even when 0. ntf_player_action and rep_player_action_result
      /// carry an action_id of the same type.
      /// </summary>
      private int _action_id;
      
      /// <summary>
      /// Readonly and without a setter; appended to when filled or read.
      /// </summary>
      private readonly System.Collections.Generic.List<long> _user_choice_list = new System.Collections.Generic.List<long>();
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_req_player_action)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long action_expired_time_utc {
        get { return _action_expired_time_utc; }
        set { _action_expired_time_utc = value; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int action_id {
        get { return _action_id; }
        set { _action_id = value; }
      }
      
      /// <summary>
      /// Unpacked repeated longs under key 0x28 (tag 5, varint), one key per choice. An empty list
      /// adds no bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<long> user_choice_list {
        get { return _user_choice_list; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class rep_player_action_result : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_rep_player_action_result;
      
      private int _result;
      
      /// <summary>
      /// The only payload is this id, at tag 3 here rather than tag 4 as in req_player_action, so
      /// the two messages are not interchangeable at the byte level.
      /// </summary>
      private int _action_id;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_rep_player_action_result)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Required, so an action_id of 0 is written as 0x18 0x00.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int action_id {
        get { return _action_id; }
        set { _action_id = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_player_action : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_player_action;
      
      private int _result;
      
      /// <summary>
      /// Required id at tag 3; the action fields follow at tags 4 and 5, matching req_player_action
      /// from tag 4 on.
      /// </summary>
      private long _user_id;
      
      private int _action_id;
      
      /// <summary>
      /// Same readonly, append-on-read list pattern as in req_player_action.
      /// </summary>
      private readonly System.Collections.Generic.List<long> _user_choice_list = new System.Collections.Generic.List<long>();
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_player_action)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long user_id {
        get { return _user_id; }
        set { _user_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int action_id {
        get { return _action_id; }
        set { _action_id = value; }
      }
      
      /// <summary>
      /// Written as one 0x28-keyed varint per element, in list order.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<long> user_choice_list {
        get { return _user_choice_list; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_player_action_result : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_player_action_result;
      
      private int _result;
      
      /// <summary>
      /// Same tags 3 and 4 as ntf_player_action, without the choice list.
      /// </summary>
      private long _user_id;
      
      private int _action_id;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_player_action_result)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long user_id {
        get { return _user_id; }
        set { _user_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int action_id {
        get { return _action_id; }
        set { _action_id = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_auto_play : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_auto_play;
      
      private int _result;
      
      private long _user_id;
      
      /// <summary>
      /// No initializer, so it starts false. As a required bool it is still sent as 0x20 0x00.
      /// </summary>
      private bool _bAuto;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_auto_play)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long user_id {
        get { return _user_id; }
        set { _user_id = value; }
      }
      
      /// <summary>
      /// A bool at tag 4 with the Default format; true encodes as 0x20 0x01.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool bAuto {
        get { return _bAuto; }
        set { _bAuto = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_emoticon : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_emoticon;
      
      private int _result;
      
      private long _user_id;
      
      /// <summary>
      /// Int identifier with no initializer; 0 is still written.
      /// </summary>
      private int _emoticon_id;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_emoticon)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long user_id {
        get { return _user_id; }
        set { _user_id = value; }
      }
      
      /// <summary>
      /// Required int at tag 4; 0 is sent as 0x20 0x00.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int emoticon_id {
        get { return _emoticon_id; }
        set { _emoticon_id = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_exit_game : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_exit_game;
      
      private int _result;
      
      /// <summary>
      /// The single payload field of this notice.
      /// </summary>
      private long _user_id;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_exit_game)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Required long; a user_id of 0 is still written.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long user_id {
        get { return _user_id; }
        set { _user_id = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_game_operation : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_game_operation;
      
      private int _result;
      
      /// <summary>
      /// Single nested object holding the whole payload. It is not created here, so a sender must
      /// assign it.
      /// </summary>
      private common.dto.game_operation _game_operation;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_game_operation)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Written as a length-prefixed sub-message under key 0x1A whenever set.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public common.dto.game_operation game_operation {
        get { return _game_operation; }
        set { _game_operation = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_system_message : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_system_message;
      
      private int _result;
      
      /// <summary>
      /// The name differs from the user_id used by the sibling classes, though it is encoded the
      /// same way at tag 3.
      /// </summary>
      private long _player_id;
      
      /// <summary>
      /// Required int at tag 4, sent even when 0.
      /// </summary>
      private int _system_message_id;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_system_message)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long player_id {
        get { return _player_id; }
        set { _player_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int system_message_id {
        get { return _system_message_id; }
        set { _system_message_id = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_game_reward : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_game_reward;
      
      private int _result;
      
      /// <summary>
      /// The reward message declares 33 ProtoMembers, tags 1 to 35 with no gaps, including three
      /// lists.
      /// </summary>
      private long _account_uid;
      
      private int _reward_character_exp;
      
      private int _reward_character_add_exp;
      
      private long _reward_poly;
      
      private long _reward_gold;
      
      private long _reward_add_gold;
      
      private int _reward_dia;
      
      private int _reward_item_id;
      
      private int _reward_item_grade;
      
      private int _reward_item_count;
      
      private int _reward_starcard_db_id;
      
      private int _reward_starcard_stack_count;
      
      private long _tour_profit_poly;
      
      private long _tour_start_poly;
      
      private long _loan_poly;
      
      private long _extra_poly_line_monopoly_count;
      
      private long _extra_poly_resort_count;
      
      private long _extra_poly_global_tv_owner;
      
      private long _extra_poly_award_count;
      
      private long _extra_poly_game_bonus;
      
      private long _extra_poly_monopoly_3;
      
      private long _extra_poly_monopoly_resort;
      
      private long _extra_poly_dome_6;
      
      /// <summary>
      /// WinnerList and MoneyList are separate readonly lists. Nothing in this class ties their
      /// lengths together or makes index i of one correspond to index i of the other.
      /// </summary>
      private readonly System.Collections.Generic.List<long> _WinnerList = new System.Collections.Generic.List<long>();
      
      private readonly System.Collections.Generic.List<long> _MoneyList = new System.Collections.Generic.List<long>();
      
      /// <summary>
      /// Int list, unlike the two long lists above; each element is a tag-28 varint entry.
      /// </summary>
      private readonly System.Collections.Generic.List<int> _ConcertList = new System.Collections.Generic.List<int>();
      
      private int _endgametype;
      
      private int _trophy;
      
      private int _challenge_mode_play_count;
      
      private int _challenge_mode_lose_count;
      
      private int _challenge_mode_win_count;
      
      private bool _is_challenge_mode;
      
      private int _new_mail_count;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_game_reward)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Every member from here through tag 25, and 29 through 35, is required. A fresh instance
      /// therefore serializes to 77 bytes: 13 two-byte entries for tags 3-15 plus 17 three-byte
      /// entries for tags 16-25 and 29-35.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long account_uid {
        get { return _account_uid; }
        set { _account_uid = value; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_character_exp {
        get { return _reward_character_exp; }
        set { _reward_character_exp = value; }
      }
      
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_character_add_exp {
        get { return _reward_character_add_exp; }
        set { _reward_character_add_exp = value; }
      }
      
      /// <summary>
      /// Longs and ints are mixed across these fields. A value over the int range only fits in the
      /// long ones; setting an int property from a larger long needs an explicit cast.
      /// </summary>
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long reward_poly {
        get { return _reward_poly; }
        set { _reward_poly = value; }
      }
      
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long reward_gold {
        get { return _reward_gold; }
        set { _reward_gold = value; }
      }
      
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long reward_add_gold {
        get { return _reward_add_gold; }
        set { _reward_add_gold = value; }
      }
      
      [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_dia {
        get { return _reward_dia; }
        set { _reward_dia = value; }
      }
      
      [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_item_id {
        get { return _reward_item_id; }
        set { _reward_item_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_item_grade {
        get { return _reward_item_grade; }
        set { _reward_item_grade = value; }
      }
      
      [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_item_count {
        get { return _reward_item_count; }
        set { _reward_item_count = value; }
      }
      
      [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_starcard_db_id {
        get { return _reward_starcard_db_id; }
        set { _reward_starcard_db_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_starcard_stack_count {
        get { return _reward_starcard_stack_count; }
        set { _reward_starcard_stack_count = value; }
      }
      
      [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long tour_profit_poly {
        get { return _tour_profit_poly; }
        set { _tour_profit_poly = value; }
      }
      
      /// <summary>
      /// From tag 16 on every key takes two bytes. Example: tag 16 as a varint is 128, written as
      /// 0x80 0x01, while tag 15 is 120, a single byte 0x78.
      /// </summary>
      [global::ProtoBuf.ProtoMember(16, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long tour_start_poly {
        get { return _tour_start_poly; }
        set { _tour_start_poly = value; }
      }
      
      [global::ProtoBuf.ProtoMember(17, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long loan_poly {
        get { return _loan_poly; }
        set { _loan_poly = value; }
      }
      
      [global::ProtoBuf.ProtoMember(18, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long extra_poly_line_monopoly_count {
        get { return _extra_poly_line_monopoly_count; }
        set { _extra_poly_line_monopoly_count = value; }
      }
      
      [global::ProtoBuf.ProtoMember(19, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long extra_poly_resort_count {
        get { return _extra_poly_resort_count; }
        set { _extra_poly_resort_count = value; }
      }
      
      [global::ProtoBuf.ProtoMember(20, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long extra_poly_global_tv_owner {
        get { return _extra_poly_global_tv_owner; }
        set { _extra_poly_global_tv_owner = value; }
      }
      
      [global::ProtoBuf.ProtoMember(21, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long extra_poly_award_count {
        get { return _extra_poly_award_count; }
        set { _extra_poly_award_count = value; }
      }
      
      [global::ProtoBuf.ProtoMember(22, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long extra_poly_game_bonus {
        get { return _extra_poly_game_bonus; }
        set { _extra_poly_game_bonus = value; }
      }
      
      [global::ProtoBuf.ProtoMember(23, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long extra_poly_monopoly_3 {
        get { return _extra_poly_monopoly_3; }
        set { _extra_poly_monopoly_3 = value; }
      }
      
      [global::ProtoBuf.ProtoMember(24, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long extra_poly_monopoly_resort {
        get { return _extra_poly_monopoly_resort; }
        set { _extra_poly_monopoly_resort = value; }
      }
      
      [global::ProtoBuf.ProtoMember(25, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long extra_poly_dome_6 {
        get { return _extra_poly_dome_6; }
        set { _extra_poly_dome_6 = value; }
      }
      
      /// <summary>
      /// Unpacked longs under tag 26, whose key is 208 and is written as 0xD0 0x01. Each element
      /// therefore costs two key bytes plus its varint.
      /// </summary>
      [global::ProtoBuf.ProtoMember(26, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<long> WinnerList {
        get { return _WinnerList; }
      }
      
      /// <summary>
      /// Tag 27, key 0xD8 0x01 per element. Each list grows only through Add on the existing
      /// readonly instance.
      /// </summary>
      [global::ProtoBuf.ProtoMember(27, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<long> MoneyList {
        get { return _MoneyList; }
      }
      
      /// <summary>
      /// Tag 28, key 0xE0 0x01 per element, with int values.
      /// </summary>
      [global::ProtoBuf.ProtoMember(28, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<int> ConcertList {
        get { return _ConcertList; }
      }
      
      /// <summary>
      /// Required int after the lists. It is written even when 0, so a reader always receives a
      /// value for it.
      /// </summary>
      [global::ProtoBuf.ProtoMember(29, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int endgametype {
        get { return _endgametype; }
        set { _endgametype = value; }
      }
      
      [global::ProtoBuf.ProtoMember(30, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int trophy {
        get { return _trophy; }
        set { _trophy = value; }
      }
      
      [global::ProtoBuf.ProtoMember(31, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int challenge_mode_play_count {
        get { return _challenge_mode_play_count; }
        set { _challenge_mode_play_count = value; }
      }
      
      [global::ProtoBuf.ProtoMember(32, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int challenge_mode_lose_count {
        get { return _challenge_mode_lose_count; }
        set { _challenge_mode_lose_count = value; }
      }
      
      [global::ProtoBuf.ProtoMember(33, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int challenge_mode_win_count {
        get { return _challenge_mode_win_count; }
        set { _challenge_mode_win_count = value; }
      }
      
      /// <summary>
      /// Required bool at tag 34. false is written as the two-byte key 0x90 0x02 followed by 0x00.
      /// </summary>
      [global::ProtoBuf.ProtoMember(34, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool is_challenge_mode {
        get { return _is_challenge_mode; }
        set { _is_challenge_mode = value; }
      }
      
      /// <summary>
      /// The highest tag in this class. A new member has to take an unused tag, such as 36, because
      /// reusing any of 1-35 would make old and new readers disagree.
      /// </summary>
      [global::ProtoBuf.ProtoMember(35, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int new_mail_count {
        get { return _new_mail_count; }
        set { _new_mail_count = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_verify_gamestatus : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_verify_gamestatus;
      
      private int _result;
      
      private long _game_current_time_utc;
      
      private common.dto.game_status _game_status;
      
      /// <summary>
      /// Required int with no initializer, sent even when 0.
      /// </summary>
      private int _opt_sequence_id;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_verify_gamestatus)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long game_current_time_utc {
        get { return _game_current_time_utc; }
        set { _game_current_time_utc = value; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public common.dto.game_status game_status {
        get { return _game_status; }
        set { _game_status = value; }
      }
      
      /// <summary>
      /// Last required field, at tag 5 with key 0x28. A negative opt_sequence_id would take ten
      /// value bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int opt_sequence_id {
        get { return _opt_sequence_id; }
        set { _opt_sequence_id = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_system_message_cheat : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_system_message_cheat;
      
      private int _result;
      
      /// <summary>
      /// Reference-typed string with no initializer, so it starts null until a sender sets it.
      /// </summary>
      private string _msg;
      
      private int _color;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_system_message_cheat)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Written length-prefixed and UTF-8 encoded under key 0x1A. Example: "ab" encodes as 0x1A
      /// 0x02 0x61 0x62.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string msg {
        get { return _msg; }
        set { _msg = value; }
      }
      
      /// <summary>
      /// Required int at tag 4; 0 is still sent as 0x20 0x00.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int color {
        get { return _color; }
        set { _color = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class ntf_system_message_error : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_ntf_system_message_error;
      
      private int _result;
      
      /// <summary>
      /// The only payload is one string; unlike ntf_system_message_cheat, this message has no color
      /// field.
      /// </summary>
      private string _msg;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_ntf_system_message_error)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Same length-prefixed string encoding under key 0x1A as ntf_system_message_cheat.msg.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string msg {
        get { return _msg; }
        set { _msg = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class rep_validate_stage : ProtoBuf.IExtensible {
      /// <summary>
      /// Two-field reply; its meaning rests on the message_id and result alone.
      /// </summary>
      private message_id _msg_id = message_id.g2c_rep_validate_stage;
      
      private int _result;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_rep_validate_stage)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class rep_pong : ProtoBuf.IExtensible {
      private message_id _msg_id = message_id.g2c_rep_pong;
      
      private int _result;
      
      /// <summary>
      /// Carried at tag 3 and copied by the copy constructor below.
      /// </summary>
      private int _seqid;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(message_id.g2c_rep_pong)]
      public message_id msg_id {
        get { return _msg_id; }
        set { _msg_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int result {
        get { return _result; }
        set { _result = value; }
      }
      
      /// <summary>
      /// Required int; a seqid of 0 is written as 0x18 0x00. A negative one would take ten value
      /// bytes under TwosComplement.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int seqid {
        get { return _seqid; }
        set { _seqid = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      /// <summary>
      /// Declaring the copy constructor removes the implicit parameterless one, so it is restored
      /// here. protobuf-net builds instances through it by default, which also runs the msg_id
      /// initializer.
      /// </summary>
      public rep_pong() {}
      /// <summary>
      /// Copies the three declared properties from value into a new instance. extensionObject is
      /// not copied, so unknown fields held by value do not carry over, and a null value throws
      /// NullReferenceException on the first property read.
      /// </summary>
      public rep_pong(g2c.rep_pong value)
      {
        // Assigned through the setter, so a msg_id read from the wire that differs from
        // g2c_rep_pong replaces the initializer's value instead of being reset.
        msg_id = value.msg_id;
        result = value.result;
        seqid = value.seqid;
      }
    }
  }
  
}

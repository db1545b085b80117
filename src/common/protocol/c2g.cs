/*
 * Defines protobuf-net message contracts nested inside c2g, one class per message. Each class puts
 * msg_id at tag 1, preset to its own message_id value, and an optional int result at tag 2. Any
 * message-specific fields follow from tag 3. A caller fills the properties and hands the object to
 * a protobuf-net serializer. When reading, the serializer constructs a fresh instance, so the
 * field initializers run before wire values overwrite them. Every class, the outer one included,
 * implements IExtensible through a private extensionObject, so fields the contract does not know
 * are kept and written back. Some classes also offer a copy constructor that duplicates the
 * declared properties but not that extension data.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace common.protocol
{
    /// <summary>
    /// c2g has no serialized members of its own; it acts as a container, so the messages are
    /// referenced as c2g.req_ping and so on. Serializing a c2g instance itself writes only whatever
    /// extension data it holds.
    /// </summary>
    [ProtoContract()]
    public class c2g: IExtensible
    {
        /// <summary>
        /// Storage for unknown fields of the outer contract; it stays null until GetExtensionObject
        /// is called with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Carries device, web session, token and gameinfo identifiers at tags 3 to 6. It declares
        /// no constructor, so only the implicit parameterless one exists.
        /// </summary>
        [ProtoContract()]
        public class req_acthentication: IExtensible
        {
            /// <summary>
            /// The initializer equals the DefaultValue below. An id left at this value may
            /// therefore be omitted on write and still read back unchanged, because the reader's
            /// new instance starts with the same initializer.
            /// </summary>
            private message_id _msg_id = message_id.c2g_req_authentication;
            /// <summary>
            /// TwosComplement writes the enum's underlying integer as a plain varint, so a negative
            /// member would take ten bytes on the wire.
            /// </summary>
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_authentication)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            /// <summary>
            /// Starts at 0, matching its DefaultValue, so a result that is never set costs nothing
            /// on the wire.
            /// </summary>
            private int _result = default(int);
            /// <summary>
            /// Not required and defaulted to 0, so result 0 is skipped on write. A value such as -1
            /// is written as a ten-byte varint under TwosComplement, where ZigZag encoding would
            /// have needed one byte.
            /// </summary>
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private string _device_id;
            /// <summary>
            /// Marked required, so the field is written even when its value matches a default; tags
            /// 3 to 5 here are all length-delimited strings.
            /// </summary>
            [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
            public string device_id
            {
                get { return _device_id; }
                set { _device_id = value; }
            }
            private string _web_session_id;
            [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]
            public string web_session_id
            {
                get { return _web_session_id; }
                set { _web_session_id = value; }
            }
            private string _auth_token;
            [ProtoMember(5, IsRequired=true, DataFormat = DataFormat.Default)]
            public string auth_token
            {
                get { return _auth_token; }
                set { _auth_token = value; }
            }
            private int _gameinfo_id;
            /// <summary>
            /// Required, so gameinfo_id 0 is still written: the key for tag 6 with varint wire type
            /// is (6 &lt;&lt; 3) | 0 = 48, one byte, followed by a single zero byte, two bytes in
            /// all.
            /// </summary>
            [ProtoMember(6, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public int gameinfo_id
            {
                get { return _gameinfo_id; }
                set { _gameinfo_id = value; }
            }
            private IExtension extensionObject;
            /// <summary>
            /// Explicit interface implementation used by protobuf-net. With createIfMissing false
            /// it returns whatever is already stored, possibly null; with true it allocates storage
            /// and stores it back through the ref argument, so later calls see the same object.
            /// </summary>
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Same device and web session fields as the authentication message, followed by a 64-bit
        /// stage_uid at tag 5. It has no explicit constructor.
        /// </summary>
        [ProtoContract()]
        public class req_join_stage: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_join_stage;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_join_stage)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private string _device_id;
            [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
            public string device_id
            {
                get { return _device_id; }
                set { _device_id = value; }
            }
            private string _web_session_id;
            [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]
            public string web_session_id
            {
                get { return _web_session_id; }
                set { _web_session_id = value; }
            }
            /// <summary>
            /// A long under TwosComplement: values from 0 to 127 take one byte after the key, while
            /// any negative value takes ten.
            /// </summary>
            private long _stage_uid;
            [ProtoMember(5, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public long stage_uid
            {
                get { return _stage_uid; }
                set { _stage_uid = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Carries only a user_id beyond the shared msg_id and result fields.
        /// </summary>
        [ProtoContract()]
        public class req_enter_room: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_enter_room;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_enter_room)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private long _user_id;
            [ProtoMember(3, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public long user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Holds an action_id and a list of 64-bit selections. Besides the parameterless
        /// constructor, it offers a copy constructor that duplicates the list contents.
        /// </summary>
        [ProtoContract()]
        public class rep_player_action: IExtensible
        {
            private message_id _msg_id = message_id.c2g_rep_player_action;
            [ProtoMember(1, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_rep_player_action)]
            public message_id msg_id
            {
                get { return _msg_id;}
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private int _action_id;
            [ProtoMember(3, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public int action_id
            {
                get { return _action_id; }
                set { _action_id = value; }
            }
            /// <summary>
            /// Read-only with no setter, so the list is never null. protobuf-net fills it through
            /// the getter, adding each element it reads to this same instance.
            /// </summary>
            private readonly List<long> _user_selection_list = new List<long>();
            /// <summary>
            /// Neither required nor packed, so each element becomes its own tag-4 record and an
            /// empty list writes nothing. Example: [5, 7] produces key 0x20, 5, key 0x20, 7, four
            /// bytes in total.
            /// </summary>
            [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
            public List<long> user_selection_list
            {
                get { return _user_selection_list; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }

            /// <summary>
            /// Declaring the copy constructor below removes the implicit parameterless one; this
            /// keeps construction without arguments available, which a deserializer building a
            /// fresh instance relies on.
            /// </summary>
            public rep_player_action()
            {
            }

            // public method
            public rep_player_action(c2g.rep_player_action value)
            {
                // A null value throws NullReferenceException here, before any field has been
                // copied.
                this.msg_id = value.msg_id;
                this.result = value.result;
                this.action_id = value.action_id;
                // AddRange appends the long values into this instance's fresh, empty list, so
                // later changes to either list do not affect the other. The source's extension
                // data is not carried over.
                this.user_selection_list.AddRange(value.user_selection_list);
            }
        }

        /// <summary>
        /// bAuto at tag 3 is the only message-specific field; a copy constructor duplicates the
        /// three declared properties.
        /// </summary>
        [ProtoContract()]
        public class req_auto_play: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_auto_play;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_auto_play)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// A required bool with the default format is written as a one-byte varint, 0 or 1, so
            /// false is still sent explicitly.
            /// </summary>
            private bool _bAuto;
            [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
            public bool bAuto
            {
                get { return _bAuto; }
                set { _bAuto = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }

            public req_auto_play()
            {
            }

            //public method
            public req_auto_play(c2g.req_auto_play value)
            {
                // Copies plain values only; a null argument throws NullReferenceException at the
                // first access.
                this.msg_id = value.msg_id;
                this.result = value.result;
                this.bAuto = value.bAuto;
            }
        }

        /// <summary>
        /// Carries an emoticon_id at tag 3 and, like its neighbours, a copy constructor for the
        /// declared properties.
        /// </summary>
        [ProtoContract()]
        public class req_emoticon: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_emoticon;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_emoticon)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private int _emoticon_id;
            [ProtoMember(3, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public int emoticon_id
            {
                get { return _emoticon_id; }
                set { _emoticon_id = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }

            public req_emoticon()
            {
            }

            //public method
            public req_emoticon(c2g.req_emoticon value)
            {
                // Direct assignments with no validation, so an emoticon_id the receiver does not
                // recognise is copied as is.
                this.msg_id = value.msg_id;
                this.result = value.result;
                this.emoticon_id = value.emoticon_id;
            }
        }

        /// <summary>
        /// Has no fields beyond msg_id and result, so with both at their defaults the serialized
        /// message can be empty.
        /// </summary>
        [ProtoContract()]
        public class req_exit_game: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_exit_game;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_exit_game)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }

            public req_exit_game()
            {
            }

            //public method
            public req_exit_game(c2g.req_exit_game value)
            {
                // Only the two shared properties exist to copy; extension data stays behind.
                this.msg_id = value.msg_id;
                this.result = value.result;
            }
        }

        /// <summary>
        /// seqid at tag 3 lets a reply be matched to the request that produced it, assuming the
        /// other side echoes the same number.
        /// </summary>
        [ProtoContract()]
        public class req_ping: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_ping;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_ping)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// Required, so seqid 0 is written explicitly rather than omitted.
            /// </summary>
            private int _seqid;
            [ProtoMember(3, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public int seqid
            {
                get { return _seqid; }
                set { _seqid = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }

            public req_ping()
            {
            }

            //public method
            public req_ping(c2g.req_ping value)
            {
                // The copy keeps the same seqid, so a copied ping is indistinguishable from the
                // original on the wire apart from extension data.
                this.msg_id = value.msg_id;
                this.result = value.result;
                this.seqid = value.seqid;
            }
        }

        /// <summary>
        /// Carries only a user_id; a copy constructor is provided.
        /// </summary>
        [ProtoContract()]
        public class req_cheat_open: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_cheat_open;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_cheat_open)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private long _user_id;
            [ProtoMember(3, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public long user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }

            public req_cheat_open()
            {
            }

            //public method
            public req_cheat_open(c2g.req_cheat_open value)
            {
                // All three copied members are value types, so the copy shares no state with the
                // source.
                this.msg_id = value.msg_id;
                this.result = value.result;
                this.user_id = value.user_id;
            }
        }

        /// <summary>
        /// Adds two required strings, cmd and parameters, to a user_id; the copy constructor
        /// duplicates all five declared properties.
        /// </summary>
        [ProtoContract()]
        public class req_cheat_addcmd: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_cheat_addcmd;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_cheat_addcmd)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private long _user_id;
            [ProtoMember(3, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public long user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            private string _cmd;
            [ProtoMember(4, IsRequired=true, DataFormat = DataFormat.Default)]
            public string cmd
            {
                get { return _cmd; }
                set { _cmd = value; }
            }
            private string _parameters;
            [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.Default)]
            public string parameters
            {
                get { return _parameters; }
                set { _parameters = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }

            public req_cheat_addcmd()
            {
            }

            //public method
            public req_cheat_addcmd(c2g.req_cheat_addcmd value)
            {
                // The assignment order differs from the tag order but has no effect, since each
                // setter only stores its own field. The strings are copied by reference, which is
                // harmless because strings are immutable.
                this.msg_id = value.msg_id;
                this.result = value.result;
                this.cmd = value.cmd;
                this.user_id = value.user_id;
                this.parameters = value.parameters;
            }
        }

        /// <summary>
        /// Same shape as the open message: a user_id at tag 3 plus the shared fields.
        /// </summary>
        [ProtoContract()]
        public class req_cheat_close: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_cheat_close;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_cheat_close)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private long _user_id;
            [ProtoMember(3, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public long user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }

            public req_cheat_close()
            {
            }

            //public method
            public req_cheat_close(c2g.req_cheat_close value)
            {
                // A null argument throws before any assignment, leaving no partly copied instance
                // visible to the caller.
                this.msg_id = value.msg_id;
                this.result = value.result;
                this.user_id = value.user_id;
            }
        }

        /// <summary>
        /// Same fields and tags as the join-stage message, plus a required is_gamescene flag at tag
        /// 6. It declares no constructor.
        /// </summary>
        [ProtoContract()]
        public class req_reenter_stage: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_reenter_stage;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_reenter_stage)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private string _device_id;
            [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
            public string device_id
            {
                get { return _device_id; }
                set { _device_id = value; }
            }
            private string _web_session_id;
            [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]
            public string web_session_id
            {
                get { return _web_session_id; }
                set { _web_session_id = value; }
            }
            private long _stage_uid;
            [ProtoMember(5, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public long stage_uid
            {
                get { return _stage_uid; }
                set { _stage_uid = value; }
            }
            /// <summary>
            /// Required bool, so is_gamescene false is sent as an explicit 0 after the tag-6 key.
            /// </summary>
            private bool _is_gamescene;
            [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.Default)]
            public bool is_gamescene
            {
                get { return _is_gamescene; }
                set { _is_gamescene = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Puts web_session_id at tag 3 and stage_uid at tag 4, one tag lower than the join and
        /// re-enter messages. Its bytes therefore cannot be read as either of those types.
        /// </summary>
        [ProtoContract()]
        public class req_validate_stage: IExtensible
        {
            private message_id _msg_id = message_id.c2g_req_validate_stage;
            [ProtoMember(1, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(message_id.c2g_req_validate_stage)]
            public message_id msg_id
            {
                get { return _msg_id; }
                set { _msg_id = value; }
            }
            private int _result = default(int);
            [ProtoMember(2, IsRequired=false, DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int result
            {
                get { return _result; }
                set { _result = value; }
            }
            private string _web_session_id;
            [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
            public string web_session_id
            {
                get { return _web_session_id; }
                set { _web_session_id = value; }
            }
            private long _stage_uid;
            [ProtoMember(4, IsRequired=true, DataFormat = DataFormat.TwosComplement)]
            public long stage_uid
            {
                get { return _stage_uid; }
                set { _stage_uid = value; }
            }
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
        /// <summary>
        /// Extension storage accessor for the outer container, which behaves like the nested ones
        /// but works on the outer extensionObject field.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}

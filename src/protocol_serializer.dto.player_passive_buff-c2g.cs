public sealed partial class protocol_serializer : global::ProtoBuf.Meta.TypeModel
{
    private static global::common.dto.player_passive_buff Read(global::common.dto.player_passive_buff value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.player_passive_buff(), source);
                        value = (global::common.dto.player_passive_buff)newObj;
                    }
                    value.buff_id = source.ReadInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.player_passive_buff(), source);
                        value = (global::common.dto.player_passive_buff)newObj;
                    }
                    value.parameter = source.ReadInt32();
                    break;
                case 3:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.player_passive_buff(), source);
                        value = (global::common.dto.player_passive_buff)newObj;
                    }
                    value.host_block_id = source.ReadInt32();
                    break;
                default:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.player_passive_buff(), source);
                        value = (global::common.dto.player_passive_buff)newObj;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            object newObj;
            global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.player_passive_buff(), source);
            value = (global::common.dto.player_passive_buff)newObj;
        }
        return value;
    }
    /// <summary>
    /// Serializes a star_card as fields 1 to 5 in ascending order, then any extension data it
    /// retained. value must be non-null, because value.GetType() throws on null before anything is
    /// written.
    /// </summary>
    private static void Write(global::common.dto.star_card value, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact star_card type is accepted. An instance of a derived type makes
        // ThrowUnexpectedSubtype throw, rather than being written with only the base members.
        if (value.GetType() != (object)typeof(global::common.dto.star_card))
        { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.dto.star_card), value.GetType()); }
        // Scalar fields are written every time, zero included, so a reader always finds fields 1,
        // 2, 3 and 5 even when they hold default values.
        long idInstance = value.id_instance;
        // A header packs the field number and wire type as (field << 3) | type. For field 1 with
        // Variant (type 0) that is the single byte 8.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(idInstance, dest);
        int idDb = value.id_db;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // Int32 values go out as plain varints, so a small grade such as 5 takes one byte. A
        // negative value is sign-extended to a ten-byte varint.
        global::ProtoBuf.ProtoWriter.WriteInt32(idDb, dest);
        int grade = value.grade;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(grade, dest);
        {
            var list = value.options;
            // A null options list writes nothing for field 4. An empty list writes nothing either,
            // so the reader cannot tell the two apart.
            if (list != null)
            {
                foreach (var item in list)
                {
                    // Each element gets its own header: field 4 with the String (length-delimited)
                    // wire type, giving the tag (4 << 3) | 2 = 34. Message elements are not
                    // packed, so three options produce three separate field-4 entries in list
                    // order.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested message so a length prefix
                    // can be placed around the bytes that Write(item, dest) emits. The two calls
                    // must stay paired, with the token from the start handed to the end.
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // Overload resolution on the element type picks the _element_options Write
                    // defined further down.
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        // Field 5 is written after the options entries, so on the wire it follows every field-4
        // entry. The reader does not depend on that order.
        int remainCoolTurnActiveSkill = value.remain_cool_turn_active_skill;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(remainCoolTurnActiveSkill, dest);
        // Unknown fields captured when this object was read are appended after the known fields. A
        // message that passes through this code therefore keeps fields it does not model.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a star_card into the given instance or a lazily created one. options is its only
    /// nested field, and each element of it is handed to the _element_options reader.
    /// </summary>
    private static global::common.dto.star_card Read(global::common.dto.star_card value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // Fields may arrive in any order and any may repeat. For scalar fields the last occurrence
        // wins, because each case simply assigns.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card(), source);
                        value = (global::common.dto.star_card)newObj;
                    }
                    // id_instance is read with ReadInt64, matching the WriteInt64 used for field 1
                    // in Write. A 32-bit read here would not hold values beyond the Int32 range.
                    value.id_instance = source.ReadInt64();
                    break;
                case 2:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card(), source);
                        value = (global::common.dto.star_card)newObj;
                    }
                    value.id_db = source.ReadInt32();
                    break;
                case 3:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card(), source);
                        value = (global::common.dto.star_card)newObj;
                    }
                    value.grade = source.ReadInt32();
                    break;
                case 4:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card(), source);
                        value = (global::common.dto.star_card)newObj;
                    }
                    {
                        // When options already holds a list, the decoded elements are appended
                        // after its existing items rather than replacing them.
                        var list = value.options ?? new global::System.Collections.Generic.List<global::common.dto.star_card._element_options>();
                        // FieldNumber is the number of the header just read, which is 4 here. It
                        // is captured so the loop keeps consuming only consecutive entries with
                        // that same number.
                        int field = source.FieldNumber;
                        // The loop condition TryReadFieldHeader(field) consumes the next header
                        // only if it carries the captured number, and otherwise leaves it for the
                        // outer loop. For example, headers 4, 4, 5 read two options here, and
                        // field 5 is then handled by its own case. A field-4 entry that arrives
                        // later, after other fields, re-enters this case and appends again.
                        do
                        {
                            // Each element is a length-delimited sub-message. StartSubItem limits
                            // the reader to that length, so the nested Read stops at its end,
                            // where ReadFieldHeader returns 0.
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the nested reader build a fresh element for every
                            // entry, so list items never share an instance.
                            var item = Read((global::common.dto.star_card._element_options)null, source);
                            // EndSubItem must receive the token from the matching StartSubItem. It
                            // moves the reader past the element before the next header is
                            // examined.
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                case 5:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card(), source);
                        value = (global::common.dto.star_card)newObj;
                    }
                    value.remain_cool_turn_active_skill = source.ReadInt32();
                    break;
                // Any number other than 1 through 5 is kept as extension data on the card, which
                // Write later emits after field 5.
                default:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card(), source);
                        value = (global::common.dto.star_card)newObj;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // An empty star_card message, where ReadFieldHeader returns 0 at once, still yields a new
        // instance, so this reader never returns null.
        if (value == null)
        {
            object newObj;
            global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card(), source);
            value = (global::common.dto.star_card)newObj;
        }
        return value;
    }
    /// <summary>
    /// Serializes one option entry as field 1 and then field 2, both as varint Int32, followed by
    /// its extension data. It is called from the star_card Write inside a sub-item whose length
    /// frames these bytes.
    /// </summary>
    private static void Write(global::common.dto.star_card._element_options value, global::ProtoBuf.ProtoWriter dest)
    {
        // The same exact-type rule as the other writers applies: a derived type throws instead of
        // being written.
        if (value.GetType() != (object)typeof(global::common.dto.star_card._element_options))
        { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.dto.star_card._element_options), value.GetType()); }
        int option = value.option;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(option, dest);
        // The member named value is read from the parameter that is also named value. optionValue
        // is only a local holding field 2.
        int optionValue = value.value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(optionValue, dest);
        // Extension data for an option is written inside its sub-item, so it stays with that
        // element and does not leak into the enclosing card.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads one option entry. When called from the star_card reader it runs inside a sub-item, so
    /// its loop ends at that sub-item's length limit and not at the end of the whole stream.
    /// </summary>
    private static global::common.dto.star_card._element_options Read(global::common.dto.star_card._element_options value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card._element_options(), source);
                        value = (global::common.dto.star_card._element_options)newObj;
                    }
                    // Field 1 fills option. A repeated field 1 inside the same entry overwrites
                    // the earlier value.
                    value.option = source.ReadInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card._element_options(), source);
                        value = (global::common.dto.star_card._element_options)newObj;
                    }
                    // Field 2 fills the member named value, which is the counterpart of the
                    // optionValue written in Write.
                    value.value = source.ReadInt32();
                    break;
                default:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card._element_options(), source);
                        value = (global::common.dto.star_card._element_options)newObj;
                    }
                    // Any number other than 1 or 2 inside an option entry is stored on that entry
                    // as extension data.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // A zero-length option sub-message still produces a new instance, so the list in star_card
        // never receives a null element from this reader.
        if (value == null)
        {
            object newObj;
            global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.star_card._element_options(), source);
            value = (global::common.dto.star_card._element_options)newObj;
        }
        return value;
    }
    /// <summary>
    /// Serializes user_info as fields 1 to 30 in ascending order. Scalar and bool fields are always
    /// written, strings only when non-null, and repeated fields once per element. Renumbering any
    /// of these calls changes the wire format that the Read below expects.
    /// </summary>
    private static void Write(global::common.dto.user_info value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != (object)typeof(global::common.dto.user_info))
        { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.dto.user_info), value.GetType()); }
        // account_uid is 64-bit and written with WriteInt64. Field 1 must be read back with
        // ReadInt64, as the reader does.
        long accountUid = value.account_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(accountUid, dest);
        int accountExp = value.account_exp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(accountExp, dest);
        {
            var name = value.name;
            // A null name emits no field 3. An empty string still emits the field with length 0,
            // so on reading, name becomes empty instead of keeping its prior value.
            if (name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(name, dest);
            }
        }
        int mccCode = value.mcc_code;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(mccCode, dest);
        int currRank = value.curr_rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(currRank, dest);
        int winCount = value.win_count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(winCount, dest);
        int starPoint = value.star_point;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(starPoint, dest);
        int teamColor = value.team_color;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(teamColor, dest);
        // Booleans go out under the Variant wire type as 0 or 1 and are read back with
        // ReadBoolean.
        bool bankruptcy = value.bankruptcy;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(bankruptcy, dest);
        // poly, like account_uid, is a 64-bit member written with WriteInt64 and read with
        // ReadInt64.
        long poly = value.poly;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(poly, dest);
        int characterId = value.character_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(characterId, dest);
        bool buyingVoice = value.buying_voice;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(buyingVoice, dest);
        {
            // The four message lists (fields 13, 14, 17 and 18) follow one pattern: skip when
            // null, otherwise write one length-delimited entry per element in list order.
            var list = value.character_options;
            if (list != null)
            {
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // This resolves to the Write overload for the element type of
                    // character_options. Fields 13 and 17 share that element type, as the reader's
                    // List<pair_option_value> shows, so both use the same element writer.
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        {
            var list = value.character_item;
            if (list != null)
            {
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // For character_item, the overload taking char_item is chosen by the element
                    // type.
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        // dice_id and dice_lvl sit between the two option lists on the wire, in field-number
        // order.
        int diceId = value.dice_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(diceId, dest);
        int diceLvl = value.dice_lvl;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(diceLvl, dest);
        {
            var list = value.dice_options;
            if (list != null)
            {
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // dice_options elements go through the same element writer as
                    // character_options, under field 17 instead of 13.
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        {
            var list = value.all_star_cards;
            if (list != null)
            {
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // Each card is written by the star_card Write above, which nests its own
                    // option sub-items inside this sub-item. The tokens therefore open and close
                    // in strict nested order.
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        {
            // deck_buff_list is written unpacked, with each int under its own field-19 header. For
            // example, [3, 7] becomes the header (19 << 3) | 0 = 152, encoded as the varint bytes
            // 0x98 0x01, then 3, then the same header again, then 7.
            var list = value.deck_buff_list;
            if (list != null)
            {
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        // Fields 20 to 30 are plain scalars and bools written unconditionally, so a default-valued
        // user_info still carries all of them.
        int starcardBackId = value.starcard_back_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(starcardBackId, dest);
        bool isRealUser = value.is_real_user;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(isRealUser, dest);
        bool isAutoPlay = value.is_auto_play;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(isAutoPlay, dest);
        int loseRewardCount = value.lose_reward_count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(loseRewardCount, dest);
        {
            // last_lose_reward_date is a string and follows the same null-skipping rule as name.
            // Its content is passed through without any parsing.
            var lastLoseRewardDate = value.last_lose_reward_date;
            if (lastLoseRewardDate != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(lastLoseRewardDate, dest);
            }
        }
        // exp_buff_percent and gold_buff_percent are plain Int32 varints. No range is enforced
        // here.
        int expBuffPercent = value.exp_buff_percent;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(expBuffPercent, dest);
        int goldBuffPercent = value.gold_buff_percent;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(goldBuffPercent, dest);
        bool challengeModeActivated = value.challenge_mode_activated;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(challengeModeActivated, dest);
        int challengeModePlayCount = value.challenge_mode_play_count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(challengeModePlayCount, dest);
        int challengeModeWinCount = value.challenge_mode_win_count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(challengeModeWinCount, dest);
        int challengeModeLoseCount = value.challenge_mode_lose_count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(challengeModeLoseCount, dest);
        // Extension data comes after field 30, so any unknown fields read into this object are
        // emitted at the end, whatever their numbers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads user_info into the given instance or a lazily created one. The thirty cases mirror the
    /// Write above field by field, and any other number goes to extension data.
    /// </summary>
    private static global::common.dto.user_info Read(global::common.dto.user_info value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
        // ends the loop. Each case consumes exactly the payload of the field it matched.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The instance is created on the first field so that a caller-supplied value
                    // is reused. NoteObject registers the new object with the reader before its
                    // fields are filled. The same guard repeats in every case because any field
                    // may arrive first.
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.account_uid = source.ReadInt64();
                    break;
                case 2:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.account_exp = source.ReadInt32();
                    break;
                case 3:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    {
                        // ReadString consumes the whole length-delimited payload of field 3, even
                        // when the result is not stored.
                        var val = source.ReadString();
                        // Only a non-null result replaces name. Otherwise the instance keeps its
                        // existing value.
                        if (val != null)
                        { value.name = val; }
                    }
                    break;
                case 4:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.mcc_code = source.ReadInt32();
                    break;
                case 5:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.curr_rank = source.ReadInt32();
                    break;
                case 6:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.win_count = source.ReadInt32();
                    break;
                case 7:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.star_point = source.ReadInt32();
                    break;
                case 8:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.team_color = source.ReadInt32();
                    break;
                case 9:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.bankruptcy = source.ReadBoolean();
                    break;
                case 10:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    // poly is read as Int64, matching the WriteInt64 of field 10.
                    value.poly = source.ReadInt64();
                    break;
                case 11:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.character_id = source.ReadInt32();
                    break;
                case 12:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.buying_voice = source.ReadBoolean();
                    break;
                case 13:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    {
                        // Fields 13 and 17 are both lists of pair_option_value and share one
                        // element reader. When the member already holds a list, new entries are
                        // appended to it.
                        var list = value.character_options ?? new global::System.Collections.Generic.List<global::common.dto.pair_option_value>();
                        int field = source.FieldNumber;
                        do
                        {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null builds a new pair_option_value for each entry, inside
                            // the length limit set by StartSubItem.
                            var item = Read((global::common.dto.pair_option_value)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                case 14:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    {
                        // character_item entries use the same do/while pattern, consuming
                        // consecutive field-14 headers one sub-item at a time.
                        var list = value.character_item ?? new global::System.Collections.Generic.List<global::common.dto.char_item>();
                        int field = source.FieldNumber;
                        do
                        {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each char_item comes from its own overload of Read, chosen by the
                            // null argument's cast type.
                            var item = Read((global::common.dto.char_item)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                case 15:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.dice_id = source.ReadInt32();
                    break;
                case 16:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.dice_lvl = source.ReadInt32();
                    break;
                case 17:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    {
                        var list = value.dice_options ?? new global::System.Collections.Generic.List<global::common.dto.pair_option_value>();
                        int field = source.FieldNumber;
                        do
                        {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read((global::common.dto.pair_option_value)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                case 18:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    {
                        // Each card is read by the star_card reader above inside its own sub-item,
                        // and that reader in turn reads nested option sub-items.
                        var list = value.all_star_cards ?? new global::System.Collections.Generic.List<global::common.dto.star_card>();
                        int field = source.FieldNumber;
                        do
                        {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read((global::common.dto.star_card)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                case 19:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    {
                        // deck_buff_list accepts both encodings of a repeated int: one varint
                        // entry per value, as the Write above produces, or a single packed
                        // length-delimited block.
                        var list = value.deck_buff_list ?? new global::System.Collections.Generic.List<int>();
                        // The wire type of the header just read picks the branch: anything other
                        // than String is treated as an individual varint, and String means a
                        // packed block.
                        if (source.WireType != global::ProtoBuf.WireType.String)
                        {
                            // On the unpacked path, [3, 7] arrives as two field-19 entries. The
                            // first value is read here, then TryReadFieldHeader(19) consumes the
                            // second header so 7 is read, and the loop stops at the next different
                            // field number.
                            int field = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(field));
                        }
                        else
                        {
                            // On the packed path, the block is one sub-item holding bare varints
                            // with no headers between them.
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue reports whether bytes remain inside the block. For
                            // example, a block of length 2 holding the bytes 3 and 7 gives two
                            // reads and then false.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            // EndSubItem closes the block with the token from StartSubItem, so the
                            // outer loop resumes at the header after it.
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        }
                    }
                    break;
                case 20:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.starcard_back_id = source.ReadInt32();
                    break;
                case 21:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.is_real_user = source.ReadBoolean();
                    break;
                case 22:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.is_auto_play = source.ReadBoolean();
                    break;
                case 23:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.lose_reward_count = source.ReadInt32();
                    break;
                case 24:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    {
                        // The same rule as for name applies: a non-null string replaces
                        // last_lose_reward_date, and otherwise the old value stays.
                        var val = source.ReadString();
                        if (val != null)
                        { value.last_lose_reward_date = val; }
                    }
                    break;
                case 25:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.exp_buff_percent = source.ReadInt32();
                    break;
                case 26:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.gold_buff_percent = source.ReadInt32();
                    break;
                case 27:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    // Field 27 is a bool and field 28 onward are Int32 counters. Each is assigned
                    // directly, so a repeated field keeps the last value seen.
                    value.challenge_mode_activated = source.ReadBoolean();
                    break;
                case 28:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.challenge_mode_play_count = source.ReadInt32();
                    break;
                case 29:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.challenge_mode_win_count = source.ReadInt32();
                    break;
                case 30:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    value.challenge_mode_lose_count = source.ReadInt32();
                    break;
                // Any number other than 1 through 30 is kept as extension data, which the Write
                // above appends after field 30.
                default:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
                        value = (global::common.dto.user_info)newObj;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // An empty user_info message still returns a new instance, never null.
        if (value == null)
        {
            object newObj;
            global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.dto.user_info(), source);
            value = (global::common.dto.user_info)newObj;
        }
        return value;
    }
    /// <summary>
    /// c2g has no mapped fields in this serializer, so writing it emits only the extension data it
    /// holds.
    /// </summary>
    private static void Write(global::common.protocol.c2g value, global::ProtoBuf.ProtoWriter dest)
    {
        // An exact-type check like the other writers: a derived c2g instance throws instead of
        // being written.
        if (value.GetType() != (object)typeof(global::common.protocol.c2g))
        { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::common.protocol.c2g), value.GetType()); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Every field of c2g goes to extension data, so a c2g read here and written by the Write above
    /// carries its fields through without interpreting them.
    /// </summary>
    private static global::common.protocol.c2g Read(global::common.protocol.c2g value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // The switch has only a default branch. Each header is handed to
                // AppendExtensionData, which consumes that field's payload so the loop can reach
                // the next header.
                default:
                    if (value == null)
                    {
                        object newObj;
                        global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.protocol.c2g(), source);
                        value = (global::common.protocol.c2g)newObj;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // A c2g with no fields at all still produces a registered new instance.
        if (value == null)
        {
            object newObj;
            global::ProtoBuf.ProtoReader.NoteObject(newObj = new global::common.protocol.c2g(), source);
            value = (global::common.protocol.c2g)newObj;
        }
        // The returned object is the caller's instance when one was passed in, or otherwise the
        // single instance created above.
        return value;
    }
}

/*
 * Converts a set of game-state and match data objects to and from the protobuf wire format using
 * protobuf-net's low-level ProtoWriter and ProtoReader, as Write and Read overloads on a partial
 * TypeModel class. Each Write emits its type's known fields in ascending field-number order, then
 * any stored unknown fields. Nested messages such as buffs and match user entries are written by
 * calling the matching Write overload between StartSubItem and EndSubItem, which frame them with a
 * length prefix. Each Read loops over field headers until the current message or sub-item ends,
 * creating its object lazily, and for nested fields it calls the matching Read overload inside the
 * same StartSubItem/EndSubItem framing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class protocol_serializer : TypeModel {

    /// <summary>
    /// Writes all eight fields as varints under numbers 1 to 8, including zero values, because no
    /// field is skipped for holding its default. Each header is the field number shifted left three
    /// bits with wire type 0 in the low bits, so field 3 gives the single byte 0x18 and field 8
    /// gives 0x40.
    /// </summary>
    private static void Write(common.dto.game_status_global instance, ProtoBuf.ProtoWriter dest) {
        // Exact type match is required: a subclass instance is rejected through
        // ThrowUnexpectedSubtype instead of being written with only the base fields. A null
        // instance fails on GetType with a NullReferenceException, so callers must pass a non-null
        // object.
        if (instance.GetType() != typeof (common.dto.game_status_global))
            TypeModel.ThrowUnexpectedSubtype(typeof (common.dto.game_status_global), instance.GetType());
        int gameTurnNo = instance.game_turn_no;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(gameTurnNo, dest);
        // User ids and money amounts use int64 while counters and numbers use int32. The Read case
        // for each number uses the same width, so a change of type here must be made on both
        // sides.
        long turnUserId = instance.turn_user_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(turnUserId, dest);
        long taxBankMoney = instance.tax_bank_money;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt64(taxBankMoney, dest);
        int taxBankPayCount = instance.tax_bank_pay_count;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(taxBankPayCount, dest);
        int taxFreeChanceStageDiceNo = instance.tax_free_chance_stage_dice_no;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(taxFreeChanceStageDiceNo, dest);
        // The two minigame participants are written as separate int64 fields 6 and 7, with the
        // amount as field 8. All three are sent even when no minigame is active, as plain zeros or
        // whatever the object holds.
        long minigameAttacker = instance.minigame_attacker;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt64(minigameAttacker, dest);
        long minigameDefenser = instance.minigame_defenser;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt64(minigameDefenser, dest);
        long minigameMoney = instance.minigame_money;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt64(minigameMoney, dest);
        // Unknown fields captured by Read are re-emitted here, after field 8, so they survive a
        // read-then-write round trip, though their original position among the known fields is not
        // kept.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges fields from the reader into instance, or into a new object when instance is null, and
    /// returns that object. Because every case simply assigns, a field that appears twice in the
    /// input keeps its last value.
    /// </summary>
    private static common.dto.game_status_global Read(common.dto.game_status_global instance, ProtoBuf.ProtoReader source) {
        int field;
        // ReadFieldHeader returns 0 at the end of the message; inside a nested read it also stops
        // at the length boundary set by StartSubItem, which is what ends this loop for
        // sub-messages.
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    // The object is created only once a field arrives, and NoteObject registers it
                    // with the reader so reference tracking sees this same instance. Every case
                    // repeats this guard because any field number may come first in the input.
                    if (instance == null) {
                        common.dto.game_status_global gameStatusGlobal = new common.dto.game_status_global();
                        ProtoReader.NoteObject(gameStatusGlobal, source);
                        instance = gameStatusGlobal;
                    }
                    int gameTurnNo = source.ReadInt32();
                    instance.game_turn_no = gameTurnNo;
                    continue;
                case 2:
                    if (instance == null) {
                        common.dto.game_status_global gameStatusGlobal = new common.dto.game_status_global();
                        ProtoReader.NoteObject(gameStatusGlobal, source);
                        instance = gameStatusGlobal;
                    }
                    long turnUserId = source.ReadInt64();
                    instance.turn_user_id = turnUserId;
                    continue;
                case 3:
                    if (instance == null) {
                        common.dto.game_status_global gameStatusGlobal = new common.dto.game_status_global();
                        ProtoReader.NoteObject(gameStatusGlobal, source);
                        instance = gameStatusGlobal;
                    }
                    long taxBankMoney = source.ReadInt64();
                    instance.tax_bank_money = taxBankMoney;
                    continue;
                case 4:
                    if (instance == null) {
                        common.dto.game_status_global gameStatusGlobal = new common.dto.game_status_global();
                        ProtoReader.NoteObject(gameStatusGlobal, source);
                        instance = gameStatusGlobal;
                    }
                    int taxBankPayCount = source.ReadInt32();
                    instance.tax_bank_pay_count = taxBankPayCount;
                    continue;
                case 5:
                    if (instance == null) {
                        common.dto.game_status_global gameStatusGlobal = new common.dto.game_status_global();
                        ProtoReader.NoteObject(gameStatusGlobal, source);
                        instance = gameStatusGlobal;
                    }
                    int taxFreeChanceStageDiceNo = source.ReadInt32();
                    instance.tax_free_chance_stage_dice_no = taxFreeChanceStageDiceNo;
                    continue;
                case 6:
                    if (instance == null) {
                        common.dto.game_status_global gameStatusGlobal = new common.dto.game_status_global();
                        ProtoReader.NoteObject(gameStatusGlobal, source);
                        instance = gameStatusGlobal;
                    }
                    long minigameAttacker = source.ReadInt64();
                    instance.minigame_attacker = minigameAttacker;
                    continue;
                case 7:
                    if (instance == null) {
                        common.dto.game_status_global gameStatusGlobal = new common.dto.game_status_global();
                        ProtoReader.NoteObject(gameStatusGlobal, source);
                        instance = gameStatusGlobal;
                    }
                    long minigameDefenser = source.ReadInt64();
                    instance.minigame_defenser = minigameDefenser;
                    continue;
                case 8:
                    if (instance == null) {
                        common.dto.game_status_global gameStatusGlobal = new common.dto.game_status_global();
                        ProtoReader.NoteObject(gameStatusGlobal, source);
                        instance = gameStatusGlobal;
                    }
                    long minigameMoney = source.ReadInt64();
                    instance.minigame_money = minigameMoney;
                    continue;
                // Field numbers not listed above are not discarded: they are stored on the
                // instance as extension data, which Write appends back after the known fields.
                default:
                    if (instance == null) {
                        common.dto.game_status_global gameStatusGlobal = new common.dto.game_status_global();
                        ProtoReader.NoteObject(gameStatusGlobal, source);
                        instance = gameStatusGlobal;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Reached when the input held no fields at all and no instance was passed in, so an empty
        // message still returns a fresh object with default values rather than null.
        if (instance == null) {
            common.dto.game_status_global gameStatusGlobal = new common.dto.game_status_global();
            ProtoReader.NoteObject(gameStatusGlobal, source);
            instance = gameStatusGlobal;
        }
        return instance;
    }

    /// <summary>
    /// Mixes scalar fields, a repeated int64 in field 7, an optional nested buff in field 8 and a
    /// repeated nested passive buff in field 9. A null list or a null buff is simply left out of
    /// the output.
    /// </summary>
    private static void Write(common.dto.game_status_player instance, ProtoBuf.ProtoWriter dest) {
        // Same exact-type rule as the other Write overloads: subclasses are refused and a null
        // instance throws on GetType.
        if (instance.GetType() != typeof (common.dto.game_status_player))
            TypeModel.ThrowUnexpectedSubtype(typeof (common.dto.game_status_player), instance.GetType());
        long userId = instance.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(userId, dest);
        int teamColor = instance.team_color;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(teamColor, dest);
        long moneyTotal = instance.money_total;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt64(moneyTotal, dest);
        long money = instance.money;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt64(money, dest);
        int currentBlockId = instance.current_block_id;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(currentBlockId, dest);
        int worldTourCount = instance.world_tour_count;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(worldTourCount, dest);
        // hold_star_card is written unpacked: the header byte 0x38 (7 << 3 | 0) precedes every
        // value, so three cards cost three headers. A null list writes nothing, which produces the
        // same bytes as an empty list.
        List<long> holdStarCard = instance.hold_star_card;
        if (holdStarCard != null) {
            int index = 0;
            // The count is read once before the loop, so the list must not be changed by other
            // code while it is being written.
            for (int count = holdStarCard.Count; index < count; ++index) {
                long starCard = holdStarCard[index];
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt64(starCard, dest);
            }
        }
        // The buff is length-delimited with header 0x42 (8 << 3 | 2). StartSubItem reserves room
        // for the length prefix and EndSubItem fills it in after the nested Write, so these three
        // calls must stay paired and in this order.
        common.dto.player_buff currentBuff = instance.current_buff;
        if (currentBuff != null) {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(currentBuff, dest);
            protocol_serializer.Write(currentBuff, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        List<common.dto.player_passive_buff> currentPassiveBuff = instance.current_passive_buff;
        if (currentPassiveBuff != null) {
            int index = 0;
            for (int count = currentPassiveBuff.Count; index < count; ++index) {
                // Each passive buff gets its own header 0x4A (9 << 3 | 2) and its own length
                // prefix. Elements must be non-null, since the nested Write calls GetType on its
                // argument.
                common.dto.player_passive_buff propteryValue = currentPassiveBuff[index];
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(propteryValue, dest);
                protocol_serializer.Write(propteryValue, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // hold_sm_card is a single int32 count, unlike the int64 list of star cards in field 7.
        int holdSmCard = instance.hold_sm_card;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteInt32(holdSmCard, dest);
        // The bool goes out as a one-byte varint, 0 for false or 1 for true.
        bool cancleAirplane = instance.cancle_airplane;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(cancleAirplane, dest);
        // Extension data follows field 11, so unknown fields read earlier come after all known
        // ones.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Scalar fields overwrite, the two list fields fill lists taken from the instance, and field 8
    /// merges into any buff the instance already holds.
    /// </summary>
    private static common.dto.game_status_player Read(common.dto.game_status_player instance, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    long userId = source.ReadInt64();
                    instance.user_id = userId;
                    continue;
                case 2:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    int teamColor = source.ReadInt32();
                    instance.team_color = teamColor;
                    continue;
                case 3:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    long moneyTotal = source.ReadInt64();
                    instance.money_total = moneyTotal;
                    continue;
                case 4:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    long money = source.ReadInt64();
                    instance.money = money;
                    continue;
                case 5:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    int currentBlockId = source.ReadInt32();
                    instance.current_block_id = currentBlockId;
                    continue;
                case 6:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    int worldTourCount = source.ReadInt32();
                    instance.world_tour_count = worldTourCount;
                    continue;
                case 7:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    // Uses the list already in hold_star_card, or a new list when that is null,
                    // and accepts both encodings of a repeated varint, chosen by the wire type of
                    // the header just read.
                    List<long> holdStarCard = instance.hold_star_card ?? new List<long>();
                    if (source.WireType != WireType.String) {
                        // Unpacked form: the value follows its header directly, and
                        // TryReadFieldHeader consumes any further field-7 headers that come right
                        // after, so a run of entries is read in one pass. For example, bytes 38 05
                        // 38 07 add 5 and then 7.
                        do {
                            long starCard = source.ReadInt64();
                            holdStarCard.Add(starCard);
                        }
                        while (source.TryReadFieldHeader(field));
                    }
                    else {
                        // Packed form, header 0x3A (7 << 3 | 2): one length prefix covers all
                        // values, and HasSubValue keeps reading varints until that length is used
                        // up. For example, bytes 3A 02 05 07 add 5 and 7.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                            long starCard = source.ReadInt64();
                            holdStarCard.Add(starCard);
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                case 8:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    // Passes the existing buff so the nested Read merges into it instead of
                    // replacing it; only the fields present in the sub-message change.
                    common.dto.player_buff existingBuff = instance.current_buff;
                    // StartSubItem reads the length prefix and limits the nested Read to it;
                    // EndSubItem then restores the outer message's bounds before the outer loop
                    // continues.
                    SubItemToken buffToken = ProtoReader.StartSubItem(source);
                    common.dto.player_buff player_buff = protocol_serializer.Read(existingBuff, source);
                    ProtoReader.EndSubItem(buffToken, source);
                    common.dto.player_buff currentBuff = player_buff;
                    if (currentBuff != null)
                        instance.current_buff = currentBuff;
                    continue;
                case 9:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    // Uses the list already in current_passive_buff, or a new list when that is
                    // null. Unlike field 8, each passive buff is read from null into a new object
                    // and appended, so reading twice into one instance adds entries rather than
                    // merging them.
                    List<common.dto.player_passive_buff> playerPassiveBuffList = instance.current_passive_buff ?? new List<common.dto.player_passive_buff>();
                    // The do-while consumes consecutive field-9 entries in one pass; an entry
                    // separated from the others by a different field re-enters this case and
                    // appends again.
                    do {
                        List<common.dto.player_passive_buff> passiveBuffs = playerPassiveBuffList;
                        SubItemToken passiveBuffToken = ProtoReader.StartSubItem(source);
                        common.dto.player_passive_buff player_passive_buff = protocol_serializer.Read((common.dto.player_passive_buff) null, source);
                        ProtoReader.EndSubItem(passiveBuffToken, source);
                        passiveBuffs.Add(player_passive_buff);
                    }
                    while (source.TryReadFieldHeader(field));
                    continue;
                case 10:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    // Field 10 is read as int32 to match the width Write uses for hold_sm_card.
                    int holdSmCard = source.ReadInt32();
                    instance.hold_sm_card = holdSmCard;
                    continue;
                case 11:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    bool flag = source.ReadBoolean();
                    instance.cancle_airplane = flag;
                    continue;
                default:
                    if (instance == null) {
                        common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
                        ProtoReader.NoteObject(gameStatusPlayer, source);
                        instance = gameStatusPlayer;
                    }
                    // As in the other Read overloads, unknown numbers are kept as extension data
                    // on this object.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Returns a fresh default object for an empty message when no instance was supplied.
        if (instance == null) {
            common.dto.game_status_player gameStatusPlayer = new common.dto.game_status_player();
            ProtoReader.NoteObject(gameStatusPlayer, source);
            instance = gameStatusPlayer;
        }
        return instance;
    }

    /// <summary>
    /// Writes the numeric fields always, and the four string fields ip, start_snapshot,
    /// result_snapshot and game_analytics only when they are non-null, as length-delimited strings.
    /// </summary>
    private static void Write(common.dto.match_info instance, ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof (common.dto.match_info))
            TypeModel.ThrowUnexpectedSubtype(typeof (common.dto.match_info), instance.GetType());
        long uid = instance.uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(uid, dest);
        // A null ip is left out entirely, while an empty string still writes header 0x12 (2 << 3 |
        // 2) followed by a zero length, so the reader can tell the two apart.
        string ip = instance.ip;
        if (ip != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(ip, dest);
        }
        int gameinfoId = instance.gameinfo_id;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(gameinfoId, dest);
        // is_party_match is always written, as a one-byte varint 0 or 1.
        bool isPartyMatch = instance.is_party_match;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(isPartyMatch, dest);
        // Each user entry is a nested message under field 5, header 0x2A (5 << 3 | 2), written
        // through the entry type's own Write overload inside a length-prefixed sub-item.
        List<common.dto.match_info._element_user_list> userList = instance.user_list;
        if (userList != null) {
            int index = 0;
            for (int count = userList.Count; index < count; ++index) {
                common.dto.match_info._element_user_list propteryValue = userList[index];
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(propteryValue, dest);
                protocol_serializer.Write(propteryValue, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // matched_time and end_time are plain int64 varints; no unit conversion or validation is
        // applied here.
        long matchedTime = instance.matched_time;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt64(matchedTime, dest);
        long endTime = instance.end_time;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt64(endTime, dest);
        // The snapshot and analytics fields are opaque strings to this code; they are written as
        // they are, with no size check.
        string startSnapshot = instance.start_snapshot;
        if (startSnapshot != null) {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(startSnapshot, dest);
        }
        string resultSnapshot = instance.result_snapshot;
        if (resultSnapshot != null) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            ProtoWriter.WriteString(resultSnapshot, dest);
        }
        string gameAnalytics = instance.game_analytics;
        if (gameAnalytics != null) {
            ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
            ProtoWriter.WriteString(gameAnalytics, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Strings absent from the input keep whatever the passed instance already held, which matches
    /// Write leaving out null strings. A present string replaces the old value.
    /// </summary>
    private static common.dto.match_info Read(common.dto.match_info instance, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    long uid = source.ReadInt64();
                    instance.uid = uid;
                    continue;
                case 2:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    string ip = source.ReadString();
                    if (ip != null)
                        instance.ip = ip;
                    continue;
                case 3:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    int gameinfoId = source.ReadInt32();
                    instance.gameinfo_id = gameinfoId;
                    continue;
                case 4:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    bool flag = source.ReadBoolean();
                    instance.is_party_match = flag;
                    continue;
                case 5:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    // Uses the list already in user_list, or a new list when that is null, and
                    // appends each entry in input order.
                    List<common.dto.match_info._element_user_list> elementUserListList = instance.user_list ?? new List<common.dto.match_info._element_user_list>();
                    do {
                        List<common.dto.match_info._element_user_list> propteryValue = elementUserListList;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Always reads into a new entry, so duplicate user ids in the input
                        // produce duplicate entries rather than merging.
                        common.dto.match_info._element_user_list elementUserList = protocol_serializer.Read((common.dto.match_info._element_user_list) null, source);
                        ProtoReader.EndSubItem(token, source);
                        propteryValue.Add(elementUserList);
                    }
                    while (source.TryReadFieldHeader(field));
                    continue;
                case 6:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    long matchedTime = source.ReadInt64();
                    instance.matched_time = matchedTime;
                    continue;
                case 7:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    long endTime = source.ReadInt64();
                    instance.end_time = endTime;
                    continue;
                case 8:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    string startSnapshot = source.ReadString();
                    if (startSnapshot != null)
                        instance.start_snapshot = startSnapshot;
                    continue;
                case 9:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    string resultSnapshot = source.ReadString();
                    if (resultSnapshot != null)
                        instance.result_snapshot = resultSnapshot;
                    continue;
                case 10:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    string gameAnalytics = source.ReadString();
                    if (gameAnalytics != null)
                        instance.game_analytics = gameAnalytics;
                    continue;
                default:
                    if (instance == null) {
                        common.dto.match_info matchInfo = new common.dto.match_info();
                        ProtoReader.NoteObject(matchInfo, source);
                        instance = matchInfo;
                    }
                    // Field numbers above 10, or any not handled here, are stored as extension
                    // data for Write to re-emit.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty match message with no instance passed in still yields a new object with default
        // values.
        if (instance == null) {
            common.dto.match_info matchInfo = new common.dto.match_info();
            ProtoReader.NoteObject(matchInfo, source);
            instance = matchInfo;
        }
        return instance;
    }

    /// <summary>
    /// Two-field entry, user_id as field 1 (int64) and team_color as field 2 (int32), then
    /// extension data. It is called from match_info's Write inside a sub-item, so its bytes are
    /// counted in that item's length prefix.
    /// </summary>
    private static void Write(common.dto.match_info._element_user_list instance, ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof (common.dto.match_info._element_user_list))
            TypeModel.ThrowUnexpectedSubtype(typeof (common.dto.match_info._element_user_list), instance.GetType());
        long userId = instance.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(userId, dest);
        // A negative team_color is sign-extended to a ten-byte varint, as standard protobuf int32
        // encoding requires.
        int teamColor = instance.team_color;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(teamColor, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Called with null from match_info's Read, so it builds a new entry each time. The loop ends
    /// at the sub-item boundary set by the caller's StartSubItem.
    /// </summary>
    private static common.dto.match_info._element_user_list Read(common.dto.match_info._element_user_list instance, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) {
                        common.dto.match_info._element_user_list elementUserList = new common.dto.match_info._element_user_list();
                        ProtoReader.NoteObject(elementUserList, source);
                        instance = elementUserList;
                    }
                    long userId = source.ReadInt64();
                    instance.user_id = userId;
                    continue;
                case 2:
                    if (instance == null) {
                        common.dto.match_info._element_user_list elementUserList = new common.dto.match_info._element_user_list();
                        ProtoReader.NoteObject(elementUserList, source);
                        instance = elementUserList;
                    }
                    int teamColor = source.ReadInt32();
                    instance.team_color = teamColor;
                    continue;
                default:
                    if (instance == null) {
                        common.dto.match_info._element_user_list elementUserList = new common.dto.match_info._element_user_list();
                        ProtoReader.NoteObject(elementUserList, source);
                        instance = elementUserList;
                    }
                    // Unknown fields inside a user entry are kept on that entry, not on the
                    // enclosing match_info.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) {
            common.dto.match_info._element_user_list elementUserList = new common.dto.match_info._element_user_list();
            ProtoReader.NoteObject(elementUserList, source);
            instance = elementUserList;
        }
        return instance;
    }

    /// <summary>
    /// Option/value pair as fields 1 and 2, both int32 and always written, so a pair of zeros still
    /// costs four bytes: 08 00 10 00.
    /// </summary>
    private static void Write(common.dto.pair_option_value instance, ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof (common.dto.pair_option_value))
            TypeModel.ThrowUnexpectedSubtype(typeof (common.dto.pair_option_value), instance.GetType());
        int option = instance.option;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(option, dest);
        int optionValue = instance.value;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(optionValue, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Same lazy-creation pattern as the other Read overloads; if option appears twice, the later
    /// value wins.
    /// </summary>
    private static common.dto.pair_option_value Read(common.dto.pair_option_value instance, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) {
                        common.dto.pair_option_value pairOptionValue = new common.dto.pair_option_value();
                        ProtoReader.NoteObject(pairOptionValue, source);
                        instance = pairOptionValue;
                    }
                    int option = source.ReadInt32();
                    instance.option = option;
                    continue;
                case 2:
                    if (instance == null) {
                        common.dto.pair_option_value pairOptionValue = new common.dto.pair_option_value();
                        ProtoReader.NoteObject(pairOptionValue, source);
                        instance = pairOptionValue;
                    }
                    int optionValue = source.ReadInt32();
                    instance.value = optionValue;
                    continue;
                default:
                    if (instance == null) {
                        common.dto.pair_option_value pairOptionValue = new common.dto.pair_option_value();
                        ProtoReader.NoteObject(pairOptionValue, source);
                        instance = pairOptionValue;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty pair message yields a new object whose option and value hold their defaults.
        if (instance == null) {
            common.dto.pair_option_value pairOptionValue = new common.dto.pair_option_value();
            ProtoReader.NoteObject(pairOptionValue, source);
            instance = pairOptionValue;
        }
        return instance;
    }

    /// <summary>
    /// Writes six fields in number order: caster_id as int64, then five int32 fields. It is used
    /// for game_status_player field 8 inside a length-prefixed sub-item.
    /// </summary>
    private static void Write(common.dto.player_buff instance, ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof (common.dto.player_buff))
            TypeModel.ThrowUnexpectedSubtype(typeof (common.dto.player_buff), instance.GetType());
        long casterId = instance.caster_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(casterId, dest);
        int buffId = instance.buff_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(buffId, dest);
        int buffGrade = instance.buff_grade;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(buffGrade, dest);
        int parameter = instance.parameter;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(parameter, dest);
        int remainTurn = instance.remain_turn;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(remainTurn, dest);
        // trigger_rate is sent as the raw int32 stored on the object; no scaling or range check
        // happens here.
        int triggerRate = instance.trigger_rate;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(triggerRate, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// When called from field 8 of game_status_player, instance may be an existing buff. Fields
    /// absent from the sub-message keep their old values, so an incoming buff carrying only
    /// remain_turn 2 leaves buff_id, buff_grade and the rest unchanged.
    /// </summary>
    private static common.dto.player_buff Read(common.dto.player_buff instance, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) {
                        common.dto.player_buff playerBuff = new common.dto.player_buff();
                        ProtoReader.NoteObject(playerBuff, source);
                        instance = playerBuff;
                    }
                    long casterId = source.ReadInt64();
                    instance.caster_id = casterId;
                    continue;
                case 2:
                    if (instance == null) {
                        common.dto.player_buff playerBuff = new common.dto.player_buff();
                        ProtoReader.NoteObject(playerBuff, source);
                        instance = playerBuff;
                    }
                    int buffId = source.ReadInt32();
                    instance.buff_id = buffId;
                    continue;
                case 3:
                    if (instance == null) {
                        common.dto.player_buff playerBuff = new common.dto.player_buff();
                        ProtoReader.NoteObject(playerBuff, source);
                        instance = playerBuff;
                    }
                    int buffGrade = source.ReadInt32();
                    instance.buff_grade = buffGrade;
                    continue;
                case 4:
                    if (instance == null) {
                        common.dto.player_buff playerBuff = new common.dto.player_buff();
                        ProtoReader.NoteObject(playerBuff, source);
                        instance = playerBuff;
                    }
                    int parameter = source.ReadInt32();
                    instance.parameter = parameter;
                    continue;
                case 5:
                    if (instance == null) {
                        common.dto.player_buff playerBuff = new common.dto.player_buff();
                        ProtoReader.NoteObject(playerBuff, source);
                        instance = playerBuff;
                    }
                    // remain_turn is stored exactly as received; any negative or zero value passes
                    // through unchanged.
                    int remainTurn = source.ReadInt32();
                    instance.remain_turn = remainTurn;
                    continue;
                case 6:
                    if (instance == null) {
                        common.dto.player_buff playerBuff = new common.dto.player_buff();
                        ProtoReader.NoteObject(playerBuff, source);
                        instance = playerBuff;
                    }
                    int triggerRate = source.ReadInt32();
                    instance.trigger_rate = triggerRate;
                    continue;
                default:
                    if (instance == null) {
                        common.dto.player_buff playerBuff = new common.dto.player_buff();
                        ProtoReader.NoteObject(playerBuff, source);
                        instance = playerBuff;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // With an existing buff passed in, this block is skipped and that same object is returned,
        // which the caller then stores back on current_buff.
        if (instance == null) {
            common.dto.player_buff playerBuff = new common.dto.player_buff();
            ProtoReader.NoteObject(playerBuff, source);
            instance = playerBuff;
        }
        return instance;
    }

    /// <summary>
    /// Three int32 fields, buff_id (1), parameter (2) and host_block_id (3), written once for each
    /// element of game_status_player's field 9, each inside its own sub-item.
    /// </summary>
    private static void Write(common.dto.player_passive_buff instance, ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof (common.dto.player_passive_buff))
            TypeModel.ThrowUnexpectedSubtype(typeof (common.dto.player_passive_buff), instance.GetType());
        int buffId = instance.buff_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(buffId, dest);
        int parameter = instance.parameter;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(parameter, dest);
        int hostBlockId = instance.host_block_id;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(hostBlockId, dest);
        // Unknown fields stored on the passive buff are written after host_block_id, inside the
        // same sub-item, so they count toward its length prefix.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}

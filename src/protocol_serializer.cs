/*
 * Converts the common.dto message types to and from the protobuf wire format using protobuf-net's
 * low-level ProtoWriter and ProtoReader, with one static Write and one Read overload per type.
 * Each Write rejects subclasses, emits its fields in ascending field-number order, and then
 * re-emits any unknown fields kept from an earlier read. Each Read loops over field headers until
 * the reader reports the end of the current message. It creates the target object lazily, or
 * merges into one that is passed in. Nested messages are framed with StartSubItem and EndSubItem,
 * and game_status and game_status_block recurse into the other overloads for their children.
 */
#pragma warning disable CS1591
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
public sealed partial class protocol_serializer : TypeModel {
	private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>();
	/// <summary>
	/// Writes block_buff's six scalar fields as varints under field numbers 1 to 6. Each scalar is
	/// written even when it is zero, so the output carries all six headers before any extension
	/// data.
	/// </summary>
	private static void Write(global::common.dto.block_buff obj, ProtoWriter dest) {
		Type effectiveType = obj.GetType();
		// Only the exact type is accepted. The fixed field list below would silently drop the
		// extra members of a derived instance, so such an instance throws instead.
		if(effectiveType != typeof(global::common.dto.block_buff)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::common.dto.block_buff), effectiveType);
		}
		System.Int64 casterId = obj.caster_id;
		// The header for field 1 with the varint wire type is the single byte (1 << 3) | 0 = 8. A
		// caster_id of 300 then follows as 0xAC 0x02, giving 0x08 0xAC 0x02 on the wire.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(casterId, dest);
		System.Int32 buffId = obj.buff_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(buffId, dest);
		System.Int32 buffGrade = obj.buff_grade;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(buffGrade, dest);
		System.Int32 parameter = obj.parameter;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(parameter, dest);
		System.Int32 remainTurn = obj.remain_turn;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(remainTurn, dest);
		System.Int64 starcardUid = obj.starcard_uid;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt64(starcardUid, dest);
		// Re-emits fields that an earlier Read stored as extension data, so unknown fields survive
		// a read-then-write round trip. Because it runs after the known fields, those bytes follow
		// them on the wire.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads a block_buff. When obj is non-null, incoming fields overwrite its values, so this
	/// doubles as a merge into an existing instance, and that same object is returned.
	/// </summary>
	private static global::common.dto.block_buff Read(global::common.dto.block_buff obj, ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
		// ends the loop. Fields may arrive in any order, and a scalar field seen twice keeps the
		// later value because each case simply assigns.
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				// The instance is created only once a field actually arrives, and NoteObject
				// registers it with the reader before any of its fields are set.
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.block_buff(), source);
				{
				long val = source.ReadInt64();
				obj.caster_id = val;
				}
				break;
			case 2:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.block_buff(), source);
				{
				int val = source.ReadInt32();
				obj.buff_id = val;
				}
				break;
			case 3:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.block_buff(), source);
				{
				int val = source.ReadInt32();
				obj.buff_grade = val;
				}
				break;
			case 4:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.block_buff(), source);
				{
				int val = source.ReadInt32();
				obj.parameter = val;
				}
				break;
			case 5:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.block_buff(), source);
				{
				int val = source.ReadInt32();
				obj.remain_turn = val;
				}
				break;
			case 6:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.block_buff(), source);
				{
				long val = source.ReadInt64();
				obj.starcard_uid = val;
				}
				break;
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::common.dto.block_buff(), source);
				// Unknown field numbers are captured into obj's extension data rather than
				// dropped, which is what lets the matching Write emit them again.
				source.AppendExtensionData(obj);
				break;
			}
		}
		// An empty message creates a default instance here, so the returned value is never null
		// even when no field was read.
		if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.block_buff(), source);
		return obj;
	}
	/// <summary>
	/// Writes char_item. Its seven numeric fields are written unconditionally, while the string in
	/// field 4 is omitted when null, so a null string (absent) and an empty string (length zero)
	/// differ on the wire.
	/// </summary>
	private static void Write(global::common.dto.char_item obj, ProtoWriter dest) {
		Type effectiveType = obj.GetType();
		if(effectiveType != typeof(global::common.dto.char_item)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::common.dto.char_item), effectiveType);
		}
		System.Int64 idInstance = obj.id_instance;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(idInstance, dest);
		System.Int32 idDb = obj.id_db;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(idDb, dest);
		System.Int32 grade = obj.grade;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(grade, dest);
		if(obj.char_only != null) {
			System.String charOnly = obj.char_only;
			// Field 4 uses the length-delimited wire type: header (4 << 3) | 2 = 34, then a varint
			// byte count and the UTF-8 bytes, so "ab" becomes 0x22 0x02 0x61 0x62.
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(charOnly, dest);
		}
		System.Int32 itemSkillType = obj.item_skill_type;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(itemSkillType, dest);
		System.Int32 itemSkillConditionType = obj.item_skill_condition_type;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(itemSkillConditionType, dest);
		System.Int32 param = obj.param;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(param, dest);
		System.Int32 prob = obj.prob;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		ProtoWriter.WriteInt32(prob, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads char_item with the same lazy-create, overwrite-per-field pattern as the block_buff
	/// reader.
	/// </summary>
	private static global::common.dto.char_item Read(global::common.dto.char_item obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.char_item(), source);
				{
				long val = source.ReadInt64();
				obj.id_instance = val;
				}
				break;
			case 2:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.char_item(), source);
				{
				int val = source.ReadInt32();
				obj.id_db = val;
				}
				break;
			case 3:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.char_item(), source);
				{
				int val = source.ReadInt32();
				obj.grade = val;
				}
				break;
			case 4:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.char_item(), source);
				{
				string val = source.ReadString();
				// A null result leaves any existing char_only untouched, while an empty string
				// present on the wire is still assigned.
				if (val != null) obj.char_only = val;
				}
				break;
			case 5:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.char_item(), source);
				{
				int val = source.ReadInt32();
				obj.item_skill_type = val;
				}
				break;
			case 6:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.char_item(), source);
				{
				int val = source.ReadInt32();
				obj.item_skill_condition_type = val;
				}
				break;
			case 7:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.char_item(), source);
				{
				int val = source.ReadInt32();
				obj.param = val;
				}
				break;
			case 8:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.char_item(), source);
				{
				int val = source.ReadInt32();
				obj.prob = val;
				}
				break;
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::common.dto.char_item(), source);
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.char_item(), source);
		return obj;
	}
	/// <summary>
	/// Writes game_operation with param_list as a repeated, unpacked int64 field that has one
	/// header per element. A null list and an empty list both produce no field 3 at all.
	/// </summary>
	private static void Write(global::common.dto.game_operation obj, ProtoWriter dest) {
		Type effectiveType = obj.GetType();
		if(effectiveType != typeof(global::common.dto.game_operation)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::common.dto.game_operation), effectiveType);
		}
		System.Int32 sequenceNo = obj.sequence_no;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(sequenceNo, dest);
		System.Int32 id = obj.id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(id, dest);
		if(obj.param_list != null) {
			foreach (var param in obj.param_list) {
				// In unpacked form, param_list [5, 300] is written as 0x18 0x05 0x18 0xAC 0x02,
				// since the varint header for field 3 is (3 << 3) | 0 = 24.
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt64(param, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads game_operation. Field 3 accepts both the packed and the unpacked encodings of the
	/// int64 list.
	/// </summary>
	private static global::common.dto.game_operation Read(global::common.dto.game_operation obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_operation(), source);
				{
				int val = source.ReadInt32();
				obj.sequence_no = val;
				}
				break;
			case 2:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_operation(), source);
				{
				int val = source.ReadInt32();
				obj.id = val;
				}
				break;
			case 3:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_operation(), source);
				// When obj already holds a list, values are added to it, so a merge appends to
				// param_list rather than replacing its contents.
				List<System.Int64> tmp = obj.param_list;
				if (tmp == null) tmp = new List<System.Int64>();
				// Wire type String here means the packed form: one length-prefixed run of varints.
				// [5, 300] arrives as 0x1A 0x03 0x05 0xAC 0x02, and HasSubValue stops once the
				// three payload bytes are used up.
				if(source.WireType == WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while(ProtoReader.HasSubValue(WireType.Variant, source))
					{
						tmp.Add(source.ReadInt64());
					}
					ProtoReader.EndSubItem(token, source);
				}
				else { int fieldNumber = source.FieldNumber;
					// In unpacked form, the value for the header already read is taken first.
					// TryReadFieldHeader then consumes the next header only if it is field 3
					// again, so a consecutive run is read here and any other header is left for
					// the outer loop. A later, non-adjacent field 3 re-enters this case and keeps
					// adding values.
					do {
						tmp.Add(source.ReadInt64());
					} while (source.TryReadFieldHeader(fieldNumber));
				}
				break;
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_operation(), source);
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_operation(), source);
		return obj;
	}
	/// <summary>
	/// Writes game_status as five length-delimited fields. Each child is written by the overload
	/// for its type inside a StartSubItem/EndSubItem frame, and a null list or a null global is
	/// omitted entirely.
	/// </summary>
	private static void Write(global::common.dto.game_status obj, ProtoWriter dest) {
		Type effectiveType = obj.GetType();
		if(effectiveType != typeof(global::common.dto.game_status)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::common.dto.game_status), effectiveType);
		}
		// One token variable is reused because each StartSubItem is closed by its EndSubItem
		// before the next one opens. The pairs must not overlap.
		SubItemToken token;
		if(obj.all_users != null) {
			foreach (var user in obj.all_users) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// StartSubItem and EndSubItem bracket the child so that its bytes go out with the
				// length prefix the String wire type requires.
				token = ProtoWriter.StartSubItem(user, dest);
				Write(user, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		if(obj.global != null) {
			global::common.dto.game_status_global gameGlobal = obj.global;
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			token = ProtoWriter.StartSubItem(gameGlobal, dest);
			Write(gameGlobal, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		if(obj.all_players != null) {
			foreach (var player in obj.all_players) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				token = ProtoWriter.StartSubItem(player, dest);
				Write(player, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		if(obj.all_blocks != null) {
			foreach (var block in obj.all_blocks) {
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				token = ProtoWriter.StartSubItem(block, dest);
				Write(block, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		if(obj.ghost_cards != null) {
			foreach (var ghostCard in obj.ghost_cards) {
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				token = ProtoWriter.StartSubItem(ghostCard, dest);
				Write(ghostCard, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads game_status. Lists are read in runs per field number, and the global sub-message is
	/// merged into any existing one.
	/// </summary>
	private static global::common.dto.game_status Read(global::common.dto.game_status obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status(), source);
				// Items go into the list obj already holds when there is one. Each element is its
				// own sub-message, read from a null target so that it gets a new instance.
				List<global::common.dto.user_info> tmp = obj.all_users;
				if (tmp == null) tmp = new List<global::common.dto.user_info>();
				int fieldNumber = source.FieldNumber;
				do {
					List<global::common.dto.user_info> list = tmp;
					// The token limits the nested Read to this element's length. Its
					// ReadFieldHeader therefore returns 0 at the element's end instead of running
					// into the next field.
					SubItemToken token = ProtoReader.StartSubItem(source);
					global::common.dto.user_info val = Read((global::common.dto.user_info)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(val);
				} while (source.TryReadFieldHeader(fieldNumber));
				break;
			case 2:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status(), source);
				{
				global::common.dto.game_status_global existingGlobal = obj.global;
				SubItemToken token = ProtoReader.StartSubItem(source);
				// Passing the existing global makes the nested Read update that object in place,
				// so fields absent from this message keep their old values.
				global::common.dto.game_status_global readGlobal = Read(existingGlobal, source);
				ProtoReader.EndSubItem(token, source);
				global::common.dto.game_status_global gameGlobal = readGlobal;
				if (gameGlobal != null) obj.@global = gameGlobal;
				}
				break;
			case 3:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status(), source);
				// Players, blocks and ghost cards follow the same run-reading pattern as the users
				// in field 1, each using the overload for its element type.
				List<global::common.dto.game_status_player> allPlayers = obj.all_players;
				if (allPlayers == null) allPlayers = new List<global::common.dto.game_status_player>();
				int playerField = source.FieldNumber;
				do {
					List<global::common.dto.game_status_player> playerList = allPlayers;
					SubItemToken playerToken = ProtoReader.StartSubItem(source);
					global::common.dto.game_status_player player = Read((global::common.dto.game_status_player)null, source);
					ProtoReader.EndSubItem(playerToken, source);
					playerList.Add(player);
				} while (source.TryReadFieldHeader(playerField));
				break;
			case 4:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status(), source);
				List<global::common.dto.game_status_block> allBlocks = obj.all_blocks;
				if (allBlocks == null) allBlocks = new List<global::common.dto.game_status_block>();
				int blockField = source.FieldNumber;
				do {
					List<global::common.dto.game_status_block> blockList = allBlocks;
					SubItemToken blockToken = ProtoReader.StartSubItem(source);
					global::common.dto.game_status_block block = Read((global::common.dto.game_status_block)null, source);
					ProtoReader.EndSubItem(blockToken, source);
					blockList.Add(block);
				} while (source.TryReadFieldHeader(blockField));
				break;
			case 5:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status(), source);
				List<global::common.dto.star_card> ghostCards = obj.ghost_cards;
				if (ghostCards == null) ghostCards = new List<global::common.dto.star_card>();
				int ghostCardField = source.FieldNumber;
				do {
					List<global::common.dto.star_card> ghostCardList = ghostCards;
					SubItemToken ghostCardToken = ProtoReader.StartSubItem(source);
					global::common.dto.star_card ghostCard = Read((global::common.dto.star_card)null, source);
					ProtoReader.EndSubItem(ghostCardToken, source);
					ghostCardList.Add(ghostCard);
				} while (source.TryReadFieldHeader(ghostCardField));
				break;
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status(), source);
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status(), source);
		return obj;
	}
	/// <summary>
	/// Writes game_status_block. The two buff sub-messages in fields 6 and 7 sit between scalar
	/// fields and are written only when non-null, while scalar fields 1 to 5 and 8 to 14 are
	/// written unconditionally.
	/// </summary>
	private static void Write(global::common.dto.game_status_block obj, ProtoWriter dest) {
		Type effectiveType = obj.GetType();
		if(effectiveType != typeof(global::common.dto.game_status_block)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::common.dto.game_status_block), effectiveType);
		}
		System.Int32 id = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(id, dest);
		System.Int64 ownerUserId = obj.owner_user_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt64(ownerUserId, dest);
		System.Int32 currentGrade = obj.current_grade;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(currentGrade, dest);
		System.Int64 starCardInstanceId = obj.star_card_instance_id;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt64(starCardInstanceId, dest);
		System.Int32 awardCount = obj.award_count;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(awardCount, dest);
		SubItemToken token;
		if(obj.current_buff != null) {
			global::common.dto.block_buff currentBuff = obj.current_buff;
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			// The buff is written through the block_buff overload inside a length-delimited frame,
			// so block_buff subclasses are rejected here too.
			token = ProtoWriter.StartSubItem(currentBuff, dest);
			Write(currentBuff, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		if(obj.current_passive_buff != null) {
			global::common.dto.block_buff currentPassiveBuff = obj.current_passive_buff;
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			token = ProtoWriter.StartSubItem(currentPassiveBuff, dest);
			Write(currentPassiveBuff, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		System.Int32 resortVisitCount = obj.resort_visit_count;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		ProtoWriter.WriteInt32(resortVisitCount, dest);
		System.Int32 resortPowerUpCount = obj.resort_power_up_count;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
		ProtoWriter.WriteInt32(resortPowerUpCount, dest);
		bool isFestival = obj.is_festival;
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
		// Booleans travel as the varint 0 or 1 under the header (10 << 3) | 0 = 80.
		ProtoWriter.WriteBoolean(isFestival, dest);
		bool isMonopoly = obj.is_monopoly;
		ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(isMonopoly, dest);
		System.Int64 ghostcityOwnerId = obj.ghostcity_owner_id;
		ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
		ProtoWriter.WriteInt64(ghostcityOwnerId, dest);
		System.Int64 ghostcityStarCardInstanceId = obj.ghostcity_star_card_instance_id;
		ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
		ProtoWriter.WriteInt64(ghostcityStarCardInstanceId, dest);
		System.Int32 ghostcityGrade = obj.ghostcity_grade;
		ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
		ProtoWriter.WriteInt32(ghostcityGrade, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads game_status_block. The two buff fields merge into the existing buffs, and every other
	/// field overwrites its value.
	/// </summary>
	private static global::common.dto.game_status_block Read(global::common.dto.game_status_block obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				int val = source.ReadInt32();
				obj.id = val;
				}
				break;
			case 2:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				long val = source.ReadInt64();
				obj.owner_user_id = val;
				}
				break;
			case 3:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				int val = source.ReadInt32();
				obj.current_grade = val;
				}
				break;
			case 4:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				long val = source.ReadInt64();
				obj.star_card_instance_id = val;
				}
				break;
			case 5:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				int val = source.ReadInt32();
				obj.award_count = val;
				}
				break;
			case 6:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				global::common.dto.block_buff existingBuff = obj.current_buff;
				SubItemToken token = ProtoReader.StartSubItem(source);
				// The existing current_buff is passed in, so repeated occurrences of field 6 merge
				// into one block_buff, with later values winning, instead of replacing it.
				global::common.dto.block_buff readBuff = Read(existingBuff, source);
				ProtoReader.EndSubItem(token, source);
				global::common.dto.block_buff currentBuff = readBuff;
				if (currentBuff != null) obj.current_buff = currentBuff;
				}
				break;
			case 7:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				global::common.dto.block_buff existingPassiveBuff = obj.current_passive_buff;
				SubItemToken passiveBuffToken = ProtoReader.StartSubItem(source);
				// Same merge as field 6 but for the passive buff. A separate token keeps this
				// StartSubItem paired with its own EndSubItem.
				global::common.dto.block_buff readPassiveBuff = Read(existingPassiveBuff, source);
				ProtoReader.EndSubItem(passiveBuffToken, source);
				global::common.dto.block_buff currentPassiveBuff = readPassiveBuff;
				if (currentPassiveBuff != null) obj.current_passive_buff = currentPassiveBuff;
				}
				break;
			case 8:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				int val = source.ReadInt32();
				obj.resort_visit_count = val;
				}
				break;
			case 9:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				int val = source.ReadInt32();
				obj.resort_power_up_count = val;
				}
				break;
			case 10:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				bool val = source.ReadBoolean();
				obj.is_festival = val;
				}
				break;
			case 11:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				bool val = source.ReadBoolean();
				obj.is_monopoly = val;
				}
				break;
			case 12:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				long val = source.ReadInt64();
				obj.ghostcity_owner_id = val;
				}
				break;
			case 13:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				long val = source.ReadInt64();
				obj.ghostcity_star_card_instance_id = val;
				}
				break;
			case 14:
				if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				{
				int val = source.ReadInt32();
				obj.ghostcity_grade = val;
				}
				break;
			// Field numbers other than 1 to 14 are kept as extension data and written back by the
			// matching Write.
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
				source.AppendExtensionData(obj);
				break;
			}
		}
		// As with the other readers, an empty sub-message still yields a new default
		// game_status_block.
		if (obj == null) ProtoReader.NoteObject(obj = new global::common.dto.game_status_block(), source);
		return obj;
	}
}

/*
 * Converts guild-war challenge, rank, award, contribution and hero-attribute messages to and from
 * the protobuf wire format, using hand-written ProtoReader and ProtoWriter routines on a partial
 * TypeModel. Each Write checks the exact runtime type, writes scalar fields as varints in
 * ascending field-number order, and writes each list entry as its own length-prefixed sub-message
 * through the Write overload for the entry type. It then ends with any stored extension data. Each
 * Read walks the field headers, creates its target lazily and registers it with the reader,
 * decodes the known numbers, and hands every other number to the object's extension store. Nested
 * entries are decoded by the matching Read overload with a null target, and the field numbers must
 * match on both ends, or the data lands in extension data instead of the intended member.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using proto;
using ProtoBuf;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
/// <summary>
/// Reads until ReadFieldHeader returns 0, which marks the end of the message or of the enclosing
/// sub-item. A non-null obj is filled in place. When obj is null, it is created on the first field
/// seen and registered through NoteObject, so the reader knows the instance that is being built.
/// </summary>
private static m_guild_war_round2_challenge_result_tos Read(m_guild_war_round2_challenge_result_tos obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				// The same creation guard appears in every case because any field may arrive first
				// on the wire. The ReferenceEquals test makes sure the object is created only once
				// per call.
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_tos();  ProtoReader.NoteObject(obj, reader); }
				// Fields 1 to 3 and 6 are varint Int32 values. For example, the bytes 0x08 0x07
				// are header 0x08 (field 1, wire type 0) followed by 7, which gives defend_id 7. A
				// negative value arrives as a ten-byte varint and still decodes to the same int.
				int val = reader.ReadInt32();
				obj.defend_id = val;
				break;
			}
			case 2: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_tos();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.pos = val;
				break;
			}
			case 3: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_tos();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.battle_result = val;
				break;
			}
			case 4: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_tos();  ProtoReader.NoteObject(obj, reader); }
				// Repeated entries are unpacked, so each one has its own header and length prefix.
				// The do/while decodes the current entry, then TryReadFieldHeader(num) takes any
				// directly following entries with the same number without going back through the
				// switch. Entries of this field that come later, after other fields, re-enter this
				// case.
				List<p_hero_attr> list = obj.defender_hero_attr_list;
				if (list == null) list = new List<p_hero_attr>();
				int num = reader.FieldNumber;
				do {
					// StartSubItem reads the length prefix and limits the reader to that entry, so
					// the nested Read stops at its end. EndSubItem must follow before reading
					// resumes in the outer message.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					p_hero_attr newItem = Read((p_hero_attr)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(newItem);
				} while (reader.TryReadFieldHeader(num));
				break;
			}
			case 5: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_tos();  ProtoReader.NoteObject(obj, reader); }
				// Same pattern as field 4, for field 5. Both lists hold p_hero_attr entries and
				// are told apart only by their field number.
				List<p_hero_attr> list = obj.attacker_hero_attr_list;
				if (list == null) list = new List<p_hero_attr>();
				int num = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					p_hero_attr newItem = Read((p_hero_attr)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(newItem);
				} while (reader.TryReadFieldHeader(num));
				break;
			}
			// check_num has the highest number here, but on the wire it may come before or between
			// the list entries.
			case 6: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_tos();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.check_num = val;
				break;
			}
			// Unknown numbers are stored rather than dropped. A message from a wider schema
			// therefore keeps its extra fields, and a later AppendExtensionData on the write side
			// can emit them again.
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_tos();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	// An empty payload never enters the loop. This line makes the method return a new default
	// instance in that case, so callers never get null back.
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_tos();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// The exact-type check rejects subclasses, because this writer knows only the fields declared on
/// this type. Every field is written without a default-value check, so zeros are still sent; for
/// example, result 0 costs the two bytes 0x08 0x00.
/// </summary>
private static void Write(m_guild_war_round2_challenge_result_toc obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_round2_challenge_result_toc)) ThrowUnexpectedSubtype(typeof(m_guild_war_round2_challenge_result_toc), obj.GetType());
	int val = obj.result;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val, writer);
	int val2 = obj.defend_id;
	ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val2, writer);
	int val3 = obj.pos;
	ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val3, writer);
	int val4 = obj.battle_result;
	ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val4, writer);
	// Extension data captured on read goes after all known fields. Readers accept fields in any
	// order, so this placement is safe.
	ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// The numbering differs from the request type above: here result is field 1 and defend_id is field
/// 2. Each type therefore needs its own case mapping.
/// </summary>
private static m_guild_war_round2_challenge_result_toc Read(m_guild_war_round2_challenge_result_toc obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_toc();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.result = val;
				break;
			}
			case 2: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_toc();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.defend_id = val;
				break;
			}
			case 3: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_toc();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.pos = val;
				break;
			}
			case 4: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_toc();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.battle_result = val;
				break;
			}
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_toc();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_round2_challenge_result_toc();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// The type declares no fields, so the output is only whatever extension data the object carries,
/// which can be zero bytes.
/// </summary>
private static void Write(m_guild_war_rank_tos obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_rank_tos)) ThrowUnexpectedSubtype(typeof(m_guild_war_rank_tos), obj.GetType());
	ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// With no known numbers, every field on the wire goes to extension data. An empty body yields a
/// default instance.
/// </summary>
private static m_guild_war_rank_tos Read(m_guild_war_rank_tos obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_rank_tos();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_rank_tos();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// result is written first as field 1, then each rank_list entry as field 2. A null list and an
/// empty list both produce no field-2 bytes, so a reader cannot tell them apart.
/// </summary>
private static void Write(m_guild_war_rank_toc obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_rank_toc)) ThrowUnexpectedSubtype(typeof(m_guild_war_rank_toc), obj.GetType());
	int val = obj.result;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val, writer);
	List<t_guild_war_rank_one> list = obj.rank_list;
	if (list != null)
	 {
	  foreach(t_guild_war_rank_one rank_list_item in list)
	{
		// Wire type String marks a length-delimited payload. StartSubItem is given the item so the
		// length prefix can be settled at the matching EndSubItem, and each token must be closed
		// before the next entry starts.
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		SubItemToken tok = ProtoWriter.StartSubItem(rank_list_item, writer);
		// Overload resolution picks the Write method for t_guild_war_rank_one. That method writes
		// only the entry's own fields inside the sub-item.
		Write(rank_list_item, writer);
		ProtoWriter.EndSubItem(tok, writer);
	  }
	 }
	ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// Mirrors the writer: field 1 goes to result and field 2 entries are decoded one sub-message at a
/// time. Any other number goes to extension data.
/// </summary>
private static m_guild_war_rank_toc Read(m_guild_war_rank_toc obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_rank_toc();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.result = val;
				break;
			}
			case 2: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_rank_toc();  ProtoReader.NoteObject(obj, reader); }
				List<t_guild_war_rank_one> list = obj.rank_list;
				if (list == null) list = new List<t_guild_war_rank_one>();
				// FieldNumber is captured before the loop so that TryReadFieldHeader only
				// continues while the next header repeats field 2.
				int num = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					t_guild_war_rank_one newItem = Read((t_guild_war_rank_one)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(newItem);
				} while (reader.TryReadFieldHeader(num));
				break;
			}
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_rank_toc();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_rank_toc();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// Like the rank request, this type has no declared fields, so only extension data is written.
/// </summary>
private static void Write(m_guild_war_award_list_tos obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_award_list_tos)) ThrowUnexpectedSubtype(typeof(m_guild_war_award_list_tos), obj.GetType());
	ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// Every field is routed to extension data, and an empty body returns a new default instance.
/// </summary>
private static m_guild_war_award_list_tos Read(m_guild_war_award_list_tos obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_award_list_tos();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_award_list_tos();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// Same layout as the rank response: result is field 1, and each award_list entry is a
/// length-prefixed field 2 written by the t_guild_war_award_one overload. A null list writes
/// nothing for field 2.
/// </summary>
private static void Write(m_guild_war_award_list_toc obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_award_list_toc)) ThrowUnexpectedSubtype(typeof(m_guild_war_award_list_toc), obj.GetType());
	int val = obj.result;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val, writer);
	List<t_guild_war_award_one> list = obj.award_list;
	if (list != null)
	 {
	  foreach(t_guild_war_award_one award_list_item in list)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		SubItemToken tok = ProtoWriter.StartSubItem(award_list_item, writer);
		Write(award_list_item, writer);
		ProtoWriter.EndSubItem(tok, writer);
	  }
	 }
	ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// Decodes result and award_list entries. Consecutive field-2 entries are read in one pass of the
/// do/while before control returns to the header loop.
/// </summary>
private static m_guild_war_award_list_toc Read(m_guild_war_award_list_toc obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_award_list_toc();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.result = val;
				break;
			}
			case 2: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_award_list_toc();  ProtoReader.NoteObject(obj, reader); }
				List<t_guild_war_award_one> list = obj.award_list;
				if (list == null) list = new List<t_guild_war_award_one>();
				int num = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					t_guild_war_award_one newItem = Read((t_guild_war_award_one)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(newItem);
				} while (reader.TryReadFieldHeader(num));
				break;
			}
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_award_list_toc();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_award_list_toc();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// This type has no declared fields, so its output is only its extension data.
/// </summary>
private static void Write(m_guild_war_member_contribution_list_tos obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_member_contribution_list_tos)) ThrowUnexpectedSubtype(typeof(m_guild_war_member_contribution_list_tos), obj.GetType());
	ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// All incoming fields are kept as extension data for a later write.
/// </summary>
private static m_guild_war_member_contribution_list_tos Read(m_guild_war_member_contribution_list_tos obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_member_contribution_list_tos();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_member_contribution_list_tos();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// result is field 1, and member_list entries follow as repeated length-prefixed field 2 items. The
/// order of entries in the list is the order they appear on the wire.
/// </summary>
private static void Write(m_guild_war_member_contribution_list_toc obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_member_contribution_list_toc)) ThrowUnexpectedSubtype(typeof(m_guild_war_member_contribution_list_toc), obj.GetType());
	int val = obj.result;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val, writer);
	List<t_guild_war_member_contribution_one> list = obj.member_list;
	if (list != null)
	 {
	  foreach(t_guild_war_member_contribution_one member_list_item in list)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		SubItemToken tok = ProtoWriter.StartSubItem(member_list_item, writer);
		Write(member_list_item, writer);
		ProtoWriter.EndSubItem(tok, writer);
	  }
	 }
	ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// Each field-2 entry is decoded by the t_guild_war_member_contribution_one overload, starting from
/// a null target. Unknown numbers are kept as extension data.
/// </summary>
private static m_guild_war_member_contribution_list_toc Read(m_guild_war_member_contribution_list_toc obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_member_contribution_list_toc();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.result = val;
				break;
			}
			case 2: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_member_contribution_list_toc();  ProtoReader.NoteObject(obj, reader); }
				List<t_guild_war_member_contribution_one> list = obj.member_list;
				if (list == null) list = new List<t_guild_war_member_contribution_one>();
				int num = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					t_guild_war_member_contribution_one newItem = Read((t_guild_war_member_contribution_one)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(newItem);
				} while (reader.TryReadFieldHeader(num));
				break;
			}
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_member_contribution_list_toc();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_member_contribution_list_toc();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// Both ids are always written, even when zero, so the receiver sees both fields. For example,
/// player 5 with award 12 encodes as 0x08 0x05 0x10 0x0C, where 0x10 is field 2 with wire type 0.
/// </summary>
private static void Write(m_guild_war_assign_award_tos obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_assign_award_tos)) ThrowUnexpectedSubtype(typeof(m_guild_war_assign_award_tos), obj.GetType());
	int val = obj.player_id;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val, writer);
	int val2 = obj.award_id;
	ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val2, writer);
	ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// Fields 1 and 2 fill player_id and award_id. If a number appears twice, the later value
/// overwrites the earlier one.
/// </summary>
private static m_guild_war_assign_award_tos Read(m_guild_war_assign_award_tos obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_assign_award_tos();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.player_id = val;
				break;
			}
			case 2: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_assign_award_tos();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.award_id = val;
				break;
			}
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_assign_award_tos();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_assign_award_tos();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// The response puts result at field 1 and moves player_id and award_id to fields 2 and 3. Its
/// numbering is therefore one higher than the request for the same two ids.
/// </summary>
private static void Write(m_guild_war_assign_award_toc obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_assign_award_toc)) ThrowUnexpectedSubtype(typeof(m_guild_war_assign_award_toc), obj.GetType());
	int val = obj.result;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val, writer);
	int val2 = obj.player_id;
	ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val2, writer);
	int val3 = obj.award_id;
	ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val3, writer);
	ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// Decodes result, player_id and award_id as varint Int32 values. Any other number is kept in
/// extension data.
/// </summary>
private static m_guild_war_assign_award_toc Read(m_guild_war_assign_award_toc obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_assign_award_toc();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.result = val;
				break;
			}
			case 2: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_assign_award_toc();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.player_id = val;
				break;
			}
			case 3: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_assign_award_toc();  ProtoReader.NoteObject(obj, reader); }
				int val = reader.ReadInt32();
				obj.award_id = val;
				break;
			}
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_assign_award_toc();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_assign_award_toc();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// This type has no declared fields, so only extension data is written.
/// </summary>
private static void Write(m_guild_war_my_hero_attr_tos obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_my_hero_attr_tos)) ThrowUnexpectedSubtype(typeof(m_guild_war_my_hero_attr_tos), obj.GetType());
	ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// Every incoming field becomes extension data, and an empty body still yields an instance.
/// </summary>
private static m_guild_war_my_hero_attr_tos Read(m_guild_war_my_hero_attr_tos obj, ProtoReader reader) {
	int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			default: {
				if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_my_hero_attr_tos();  ProtoReader.NoteObject(obj, reader); }
				reader.AppendExtensionData(obj);
				break;
			}
		}
	}
	if (object.ReferenceEquals(obj, null)) { obj = new m_guild_war_my_hero_attr_tos();  ProtoReader.NoteObject(obj, reader); }
	return obj;
}
/// <summary>
/// result is field 1. Each hero_attr_list entry is a field-2 sub-message written by the same
/// p_hero_attr overload whose Read counterpart decodes both hero lists of the challenge request.
/// </summary>
private static void Write(m_guild_war_my_hero_attr_toc obj, ProtoWriter writer) {
	  if (obj.GetType() != typeof(m_guild_war_my_hero_attr_toc)) ThrowUnexpectedSubtype(typeof(m_guild_war_my_hero_attr_toc), obj.GetType());
	int val = obj.result;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val, writer);
	List<p_hero_attr> list = obj.hero_attr_list;
	if (list != null)
	 {
	  foreach(p_hero_attr hero_attr_list_item in list)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		SubItemToken tok = ProtoWriter.StartSubItem(hero_attr_list_item, writer);
		Write(hero_attr_list_item, writer);
		ProtoWriter.EndSubItem(tok, writer);
	  }
	 }
	ProtoWriter.AppendExtensionData(obj, writer);
}
}

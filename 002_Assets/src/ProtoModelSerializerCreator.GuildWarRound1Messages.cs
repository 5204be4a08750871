/*
 * Reads and writes protobuf wire data for a group of guild-war request and response messages, with
 * one Write and one Read overload per message type. Each Write emits the declared fields in
 * field-number order through the shared ProtoWriter and then appends any unknown fields kept from
 * an earlier read. Each Read loops over field headers from the ProtoReader, creates the instance
 * on first use, stores known fields and keeps unknown ones as extension data. Nested lists of
 * p_player, t_guild_war_round1_player_state and t_guild_war_round1_guild_hurt are written and read
 * as length-delimited sub-items by calling this class's overloads for those types, so StartSubItem
 * and EndSubItem must always be paired around each nested call.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class ProtoModelSerializerCreator : TypeModel {
	/// <summary>
	/// Writes a request with no declared fields; the instance must be non-null, because GetType is
	/// called on it first.
	/// </summary>
	private static void Write(proto.m_guild_war_get_state_tos ___instance, ProtoWriter writer) {
		// Only the exact type is accepted; a derived instance throws, since this writer knows only
		// this type's fields and would drop any others.
		if (___instance.GetType() != typeof(proto.m_guild_war_get_state_tos)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_get_state_tos), ___instance.GetType());
		// With no declared fields, the output is only the unknown fields kept from an earlier
		// read, so a message that arrived with extra fields goes back out with them.
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	/// <summary>
	/// Reads until ReadFieldHeader returns 0, which marks the end of the message or the current
	/// sub-item; every field is unknown to this type and is kept as extension data.
	/// </summary>
	private static proto.m_guild_war_get_state_tos Read(proto.m_guild_war_get_state_tos ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			default: {
				// The instance is created on the first field, and NoteObject registers it with the
				// reader so that reference tracking sees the same object.
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_get_state_tos(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		// Covers the zero-length message: the loop body never runs, so this line is what makes the
		// returned instance non-null.
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_get_state_tos(), reader);
		return ___instance;
	}
	/// <summary>
	/// Writes stage_id_list as field 1 and then in_war as field 2.
	/// </summary>
	private static void Write(proto.m_guild_war_get_state_toc ___instance, ProtoWriter writer) {
		if (___instance.GetType() != typeof(proto.m_guild_war_get_state_toc)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_get_state_toc), ___instance.GetType());
		List<int> _local = ___instance.stage_id_list;
		// Repeated ints are written unpacked, with one header per element: a list [3, 7] becomes
		// header 1, 3, header 1, 7. A null or empty list writes nothing for field 1.
		if (_local != null) { List<int>.Enumerator _locals = _local.GetEnumerator(); while (_locals.MoveNext()) {
			int _local0 = _locals.Current;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_local0, writer);
		} }
		// in_war is written even when it is 0, because no default-value check is made.
		int _local2 = ___instance.in_war;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local2, writer);
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	/// <summary>
	/// Fields may arrive in any order; each case handles one field number, and the default case
	/// keeps unknown fields as extension data.
	/// </summary>
	private static proto.m_guild_war_get_state_toc Read(proto.m_guild_war_get_state_toc ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			case 1: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_get_state_toc(), reader);
				List<int> _local1 = ___instance.stage_id_list;
				if(_local1 == null)  _local1 = new List<int>();
				// Both encodings of a repeated int are read. For a Variant wire type, one value is
				// read, then TryReadFieldHeader keeps reading while the next header has the same
				// field number. For a String wire type, the field is a packed, length-delimited
				// run of varints, read until HasSubValue reports the block is used up.
				if(reader.WireType != WireType.String) { fieldNumber = reader.FieldNumber; do { _local1.Add(reader.ReadInt32()); } while(reader.TryReadFieldHeader(fieldNumber)); }
				else { SubItemToken _local2 = ProtoReader.StartSubItem(reader); while(ProtoReader.HasSubValue(WireType.Variant, reader)) _local1.Add(reader.ReadInt32()); ProtoReader.EndSubItem(_local2, reader); }
			} break;
			case 2: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_get_state_toc(), reader);
				// If field 2 appears more than once, each occurrence overwrites the last, so the
				// final value wins.
				int _local3 = ___instance.in_war = reader.ReadInt32();
			} break;
			default: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_get_state_toc(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_get_state_toc(), reader);
		return ___instance;
	}
	/// <summary>
	/// Another request with no declared fields, handled the same way as the state request above.
	/// </summary>
	private static void Write(proto.m_guild_war_round1_player_state_tos ___instance, ProtoWriter writer) {
		if (___instance.GetType() != typeof(proto.m_guild_war_round1_player_state_tos)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round1_player_state_tos), ___instance.GetType());
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	private static proto.m_guild_war_round1_player_state_tos Read(proto.m_guild_war_round1_player_state_tos ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			default: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_player_state_tos(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_player_state_tos(), reader);
		return ___instance;
	}
	/// <summary>
	/// Writes result as field 1, then each state entry as field 2.
	/// </summary>
	private static void Write(proto.m_guild_war_round1_player_state_toc ___instance, ProtoWriter writer) {
		if (___instance.GetType() != typeof(proto.m_guild_war_round1_player_state_toc)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round1_player_state_toc), ___instance.GetType());
		int _local = ___instance.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local, writer);
		List<proto.t_guild_war_round1_player_state> _local0 = ___instance.state;
		// Each nested entry is length-delimited: StartSubItem and EndSubItem bracket the nested
		// Write so the writer can produce the length prefix. A null list writes nothing for field
		// 2.
		if (_local0 != null) { List<proto.t_guild_war_round1_player_state>.Enumerator _locals = _local0.GetEnumerator(); while (_locals.MoveNext()) {
			proto.t_guild_war_round1_player_state _local2 = _locals.Current;
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken _local3 = ProtoWriter.StartSubItem(_local2, writer);
			// Dispatches to this class's Write overload for the element type; the element itself
			// must be non-null for that call.
			ProtoModelSerializerCreator.Write(_local2, writer);
			ProtoWriter.EndSubItem(_local3, writer);
		} }
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	/// <summary>
	/// Reads result from field 1 and state entries from field 2; other field numbers are kept as
	/// extension data.
	/// </summary>
	private static proto.m_guild_war_round1_player_state_toc Read(proto.m_guild_war_round1_player_state_toc ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			case 1: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_player_state_toc(), reader);
				int _local2 = ___instance.result = reader.ReadInt32();
			} break;
			case 2: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_player_state_toc(), reader);
				List<proto.t_guild_war_round1_player_state> _local5 = ___instance.state;
				if(_local5 == null)  _local5 = new List<proto.t_guild_war_round1_player_state>();
				// Reads a run of consecutive field-2 entries in one pass; fieldNumber is reset
				// from the reader so TryReadFieldHeader compares the following headers against the
				// field just read.
				fieldNumber = reader.FieldNumber; do {
					SubItemToken _local7 = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read create a fresh element, and the
					// surrounding StartSubItem and EndSubItem limit it to that entry's bytes.
					_local5.Add(ProtoModelSerializerCreator.Read((proto.t_guild_war_round1_player_state)null, reader));
					ProtoReader.EndSubItem(_local7, reader);
				} while(reader.TryReadFieldHeader(fieldNumber));
			} break;
			default: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_player_state_toc(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_player_state_toc(), reader);
		return ___instance;
	}
	/// <summary>
	/// Challenge request with no declared fields, handled like the other empty requests.
	/// </summary>
	private static void Write(proto.m_guild_war_round1_challenge_tos ___instance, ProtoWriter writer) {
		if (___instance.GetType() != typeof(proto.m_guild_war_round1_challenge_tos)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round1_challenge_tos), ___instance.GetType());
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	private static proto.m_guild_war_round1_challenge_tos Read(proto.m_guild_war_round1_challenge_tos ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			default: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_tos(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_tos(), reader);
		return ___instance;
	}
	/// <summary>
	/// Writes three varints, result (1), time (2) and seed (3), even when they are zero, then the
	/// player_change entries as field 4.
	/// </summary>
	private static void Write(proto.m_guild_war_round1_challenge_toc ___instance, ProtoWriter writer) {
		if (___instance.GetType() != typeof(proto.m_guild_war_round1_challenge_toc)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round1_challenge_toc), ___instance.GetType());
		int _local = ___instance.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local, writer);
		int _local0 = ___instance.time;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local0, writer);
		int _local1 = ___instance.seed;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local1, writer);
		List<proto.p_player> _local2 = ___instance.player_change;
		// Each p_player goes out as its own length-delimited field-4 entry; a null list writes
		// nothing.
		if (_local2 != null) { List<proto.p_player>.Enumerator _locals = _local2.GetEnumerator(); while (_locals.MoveNext()) {
			proto.p_player _local4 = _locals.Current;
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken _local5 = ProtoWriter.StartSubItem(_local4, writer);
			ProtoModelSerializerCreator.Write(_local4, writer);
			ProtoWriter.EndSubItem(_local5, writer);
		} }
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	/// <summary>
	/// Reads result, time and seed as ints and player_change entries as nested messages; each
	/// varint field keeps its last occurrence.
	/// </summary>
	private static proto.m_guild_war_round1_challenge_toc Read(proto.m_guild_war_round1_challenge_toc ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			case 1: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_toc(), reader);
				int _local2 = ___instance.result = reader.ReadInt32();
			} break;
			case 2: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_toc(), reader);
				int _local5 = ___instance.time = reader.ReadInt32();
			} break;
			case 3: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_toc(), reader);
				int _local8 = ___instance.seed = reader.ReadInt32();
			} break;
			case 4: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_toc(), reader);
				List<proto.p_player> _local11 = ___instance.player_change;
				if(_local11 == null)  _local11 = new List<proto.p_player>();
				// Consecutive field-4 headers are consumed here in a single loop, one sub-item per
				// p_player.
				fieldNumber = reader.FieldNumber; do {
					SubItemToken _local13 = ProtoReader.StartSubItem(reader);
					_local11.Add(ProtoModelSerializerCreator.Read((proto.p_player)null, reader));
					ProtoReader.EndSubItem(_local13, reader);
				} while(reader.TryReadFieldHeader(fieldNumber));
			} break;
			default: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_toc(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_toc(), reader);
		return ___instance;
	}
	/// <summary>
	/// Writes battle_hurt as field 1 and check_num as field 2, both emitted even when zero.
	/// </summary>
	private static void Write(proto.m_guild_war_round1_challenge_result_tos ___instance, ProtoWriter writer) {
		if (___instance.GetType() != typeof(proto.m_guild_war_round1_challenge_result_tos)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round1_challenge_result_tos), ___instance.GetType());
		int _local = ___instance.battle_hurt;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local, writer);
		int _local0 = ___instance.check_num;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local0, writer);
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	/// <summary>
	/// Each case reads one int into its field; an empty payload yields a new instance with both
	/// fields left at their defaults.
	/// </summary>
	private static proto.m_guild_war_round1_challenge_result_tos Read(proto.m_guild_war_round1_challenge_result_tos ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			case 1: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_tos(), reader);
				int _local2 = ___instance.battle_hurt = reader.ReadInt32();
			} break;
			case 2: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_tos(), reader);
				int _local5 = ___instance.check_num = reader.ReadInt32();
			} break;
			default: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_tos(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_tos(), reader);
		return ___instance;
	}
	/// <summary>
	/// Writes five fields: result (1), player_change entries (2), coin (3), battle_hurt (4) and
	/// state entries (5). The state element type is field 5 here but field 2 in the round1 player
	/// state response, so the number depends on the message, not the element type.
	/// </summary>
	private static void Write(proto.m_guild_war_round1_challenge_result_toc ___instance, ProtoWriter writer) {
		if (___instance.GetType() != typeof(proto.m_guild_war_round1_challenge_result_toc)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round1_challenge_result_toc), ___instance.GetType());
		int _local = ___instance.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local, writer);
		List<proto.p_player> _local0 = ___instance.player_change;
		// Each p_player is written as a field-2 sub-item; a null list skips field 2 entirely and
		// the next field follows directly.
		if (_local0 != null) { List<proto.p_player>.Enumerator _locals = _local0.GetEnumerator(); while (_locals.MoveNext()) {
			proto.p_player _local2 = _locals.Current;
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken _local3 = ProtoWriter.StartSubItem(_local2, writer);
			ProtoModelSerializerCreator.Write(_local2, writer);
			ProtoWriter.EndSubItem(_local3, writer);
		} }
		int _local4 = ___instance.coin;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local4, writer);
		int _local5 = ___instance.battle_hurt;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local5, writer);
		List<proto.t_guild_war_round1_player_state> _local6 = ___instance.state;
		// A second enumerator serves the state list; entries are written as field-5 sub-items in
		// list order.
		if (_local6 != null) { List<proto.t_guild_war_round1_player_state>.Enumerator _locals0 = _local6.GetEnumerator(); while (_locals0.MoveNext()) {
			proto.t_guild_war_round1_player_state _local8 = _locals0.Current;
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken _local9 = ProtoWriter.StartSubItem(_local8, writer);
			ProtoModelSerializerCreator.Write(_local8, writer);
			ProtoWriter.EndSubItem(_local9, writer);
		} }
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	/// <summary>
	/// Reads fields in whatever order they arrive; the two repeated fields (2 and 5) each read a
	/// run of sub-items, and the varint fields keep the last value seen.
	/// </summary>
	private static proto.m_guild_war_round1_challenge_result_toc Read(proto.m_guild_war_round1_challenge_result_toc ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			case 1: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_toc(), reader);
				int _local2 = ___instance.result = reader.ReadInt32();
			} break;
			case 2: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_toc(), reader);
				List<proto.p_player> _local5 = ___instance.player_change;
				if(_local5 == null)  _local5 = new List<proto.p_player>();
				// The run of field-2 entries ends when TryReadFieldHeader meets a different field
				// number, which the outer loop then handles.
				fieldNumber = reader.FieldNumber; do {
					SubItemToken _local7 = ProtoReader.StartSubItem(reader);
					_local5.Add(ProtoModelSerializerCreator.Read((proto.p_player)null, reader));
					ProtoReader.EndSubItem(_local7, reader);
				} while(reader.TryReadFieldHeader(fieldNumber));
			} break;
			case 3: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_toc(), reader);
				int _local11 = ___instance.coin = reader.ReadInt32();
			} break;
			case 4: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_toc(), reader);
				int _local14 = ___instance.battle_hurt = reader.ReadInt32();
			} break;
			case 5: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_toc(), reader);
				List<proto.t_guild_war_round1_player_state> _local16 = ___instance.state;
				if(_local16 == null)  _local16 = new List<proto.t_guild_war_round1_player_state>();
				// Same pattern for field 5: each entry is bounded by its own sub-item token and
				// read into a fresh element.
				fieldNumber = reader.FieldNumber; do {
					SubItemToken _local18 = ProtoReader.StartSubItem(reader);
					_local16.Add(ProtoModelSerializerCreator.Read((proto.t_guild_war_round1_player_state)null, reader));
					ProtoReader.EndSubItem(_local18, reader);
				} while(reader.TryReadFieldHeader(fieldNumber));
			} break;
			default: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_toc(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_challenge_result_toc(), reader);
		return ___instance;
	}
	/// <summary>
	/// Hurt list request with no declared fields, handled like the other empty requests.
	/// </summary>
	private static void Write(proto.m_guild_war_round1_hurt_list_tos ___instance, ProtoWriter writer) {
		if (___instance.GetType() != typeof(proto.m_guild_war_round1_hurt_list_tos)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round1_hurt_list_tos), ___instance.GetType());
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	private static proto.m_guild_war_round1_hurt_list_tos Read(proto.m_guild_war_round1_hurt_list_tos ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			default: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_hurt_list_tos(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_hurt_list_tos(), reader);
		return ___instance;
	}
	/// <summary>
	/// Writes result as field 1, each guild_hurt_list entry as a field-2 sub-item, then rank as
	/// field 3 after the list.
	/// </summary>
	private static void Write(proto.m_guild_war_round1_hurt_list_toc ___instance, ProtoWriter writer) {
		if (___instance.GetType() != typeof(proto.m_guild_war_round1_hurt_list_toc)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round1_hurt_list_toc), ___instance.GetType());
		int _local = ___instance.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local, writer);
		List<proto.t_guild_war_round1_guild_hurt> _local0 = ___instance.guild_hurt_list;
		// A null guild_hurt_list writes nothing for field 2, so the output moves from field 1
		// straight to field 3.
		if (_local0 != null) { List<proto.t_guild_war_round1_guild_hurt>.Enumerator _locals = _local0.GetEnumerator(); while (_locals.MoveNext()) {
			proto.t_guild_war_round1_guild_hurt _local2 = _locals.Current;
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken _local3 = ProtoWriter.StartSubItem(_local2, writer);
			ProtoModelSerializerCreator.Write(_local2, writer);
			ProtoWriter.EndSubItem(_local3, writer);
		} }
		int _local4 = ___instance.rank;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(_local4, writer);
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	/// <summary>
	/// Reads result and rank as ints and guild_hurt_list entries as nested messages; unknown field
	/// numbers are kept as extension data.
	/// </summary>
	private static proto.m_guild_war_round1_hurt_list_toc Read(proto.m_guild_war_round1_hurt_list_toc ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			case 1: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_hurt_list_toc(), reader);
				int _local2 = ___instance.result = reader.ReadInt32();
			} break;
			case 2: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_hurt_list_toc(), reader);
				List<proto.t_guild_war_round1_guild_hurt> _local5 = ___instance.guild_hurt_list;
				if(_local5 == null)  _local5 = new List<proto.t_guild_war_round1_guild_hurt>();
				// Reads consecutive field-2 entries until a header with another field number
				// appears, such as rank at field 3.
				fieldNumber = reader.FieldNumber; do {
					SubItemToken _local7 = ProtoReader.StartSubItem(reader);
					// A null argument makes the nested Read build a new
					// t_guild_war_round1_guild_hurt for each entry.
					_local5.Add(ProtoModelSerializerCreator.Read((proto.t_guild_war_round1_guild_hurt)null, reader));
					ProtoReader.EndSubItem(_local7, reader);
				} while(reader.TryReadFieldHeader(fieldNumber));
			} break;
			case 3: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_hurt_list_toc(), reader);
				int _local11 = ___instance.rank = reader.ReadInt32();
			} break;
			default: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_hurt_list_toc(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_round1_hurt_list_toc(), reader);
		return ___instance;
	}
	/// <summary>
	/// Agenda request with no declared fields; the instance must be non-null for the type check.
	/// </summary>
	private static void Write(proto.m_guild_war_agenda_info_tos ___instance, ProtoWriter writer) {
		if (___instance.GetType() != typeof(proto.m_guild_war_agenda_info_tos)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_agenda_info_tos), ___instance.GetType());
		ProtoWriter.AppendExtensionData(___instance, writer);
	}
	/// <summary>
	/// Reads an agenda request: every field number goes to extension data, and a zero-length
	/// payload still returns a new instance.
	/// </summary>
	private static proto.m_guild_war_agenda_info_tos Read(proto.m_guild_war_agenda_info_tos ___instance, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) {
			default: {
				if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_agenda_info_tos(), reader);
				reader.AppendExtensionData(___instance);
			} break; }
		}
		if(___instance == null)  ProtoReader.NoteObject(___instance = new proto.m_guild_war_agenda_info_tos(), reader);
		return ___instance;
	}
}

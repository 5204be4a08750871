/*
 * Converts a set of message objects to and from the protobuf wire format through ProtoBuf's
 * ProtoWriter and ProtoReader, with one Write and one Read overload per message type. Each Write
 * emits its known fields in ascending field-number order and then appends any unknown fields kept
 * from an earlier read, so a read-then-write round trip preserves fields this code does not know.
 * Nested messages and list elements are handled by calling the matching overload for their static
 * type, bracketed by sub-item tokens that frame the nested bytes with a length. Each Read loops
 * over field headers until its message or sub-item ends, creates the target object the first time
 * it needs one, and returns a new empty instance when there is no input at all. Several message
 * types have no known fields, so their methods only carry unknown fields through.
 */
using proto;
public sealed partial class ProtoModelSerializerCreator : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes the two integer fields first, then three repeated sub-message fields, then any
	/// retained unknown fields. The reader matches fields by number, so the order here only sets
	/// the byte layout.
	/// </summary>
	private static void Write(global::proto.m_daily_activity_finish_toc @this, global::ProtoBuf.ProtoWriter dest)
	{
		// Accepts only the exact declared type. A derived instance throws, because these methods
		// write only the fields listed here and would silently drop any fields a subclass adds.
		if (@this.GetType() != typeof(global::proto.m_daily_activity_finish_toc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_daily_activity_finish_toc), @this.GetType());
		// Scalar fields are written every time, even when zero, so field 1 always appears in the
		// output. For example, result = 150 becomes header byte 0x08 ((1 << 3) | 0) followed by
		// the varint bytes 0x96 0x01. A negative value is sign-extended and takes ten varint
		// bytes.
		int val0 = @this.result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
		int val1 = @this.activity_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		// A null list writes nothing, and so does an empty one. The reader then sees the field as
		// absent. Each element gets its own field-3 header instead of one shared block, which is
		// the standard encoding for repeated messages.
		if (@this.player_change != null) {
			global::System.Collections.Generic.List<global::proto.p_player> list = @this.player_change;
			foreach (global::proto.p_player val2 in list) {
				// The String wire type marks the element as length-delimited. For field 3 the
				// header byte is (3 << 3) | 2 = 0x1A. The length that follows is not known yet;
				// StartSubItem and EndSubItem fill it in.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				// The token from StartSubItem must be passed to the matching EndSubItem after the
				// nested Write has finished. That pair sets the element's byte length, and a
				// missing or mismatched pair corrupts the framing of everything written after it.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val2, dest);
				Write(val2, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		if (@this.daily_activity_list != null) {
			global::System.Collections.Generic.List<global::proto.t_daily_activity> list = @this.daily_activity_list;
			foreach (global::proto.t_daily_activity val3 in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val3, dest);
				Write(val3, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		if (@this.daily_activity_state != null) {
			global::System.Collections.Generic.List<global::proto.t_daily_activity_state> list = @this.daily_activity_state;
			foreach (global::proto.t_daily_activity_state val4 in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val4, dest);
				Write(val4, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Re-emits fields that an earlier Read stored as extension data, so unknown fields survive
		// a round trip. They always come after the known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Fills the given instance when value is not null, or creates one when value is null. Fields
	/// present in the stream overwrite scalars on the existing object. The result is the instance
	/// that received the data.
	/// </summary>
	private static global::proto.m_daily_activity_finish_toc Read(global::proto.m_daily_activity_finish_toc value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the stream or at the end of the current
		// sub-item. That is how a nested call stops at its own boundary instead of reading into
		// the parent's fields.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				case 1:
					// The object is created only when the first field arrives. NoteObject
					// registers it with the reader before any of its fields are filled. Every case
					// repeats this check because any field number can come first.
					if (value == null) { global::proto.m_daily_activity_finish_toc newValue = new global::proto.m_daily_activity_finish_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					// If field 1 appears more than once, each occurrence overwrites the previous
					// one, so the last value in the stream wins.
					var val0 = source.ReadInt32();
					value.result = val0;
				break;
				case 2:
					if (value == null) { global::proto.m_daily_activity_finish_toc newValue = new global::proto.m_daily_activity_finish_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					var val1 = source.ReadInt32();
					value.activity_id = val1;
				break;
				case 3:
					if (value == null) { global::proto.m_daily_activity_finish_toc newValue = new global::proto.m_daily_activity_finish_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					global::System.Collections.Generic.List<global::proto.p_player> list0 = value.player_change;
					if (list0 == null) list0 = new global::System.Collections.Generic.List<global::proto.p_player>();
					// Records the current field number so the do/while loop below can read a run
					// of consecutive field-3 entries in one pass. TryReadFieldHeader consumes the
					// next header only when its number matches. Otherwise it leaves the header for
					// the outer while loop to dispatch.
					int num0 = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// A null target makes the nested Read build a fresh p_player for each
						// element, so elements never share state with objects already in the list.
						var val2 = Read((global::proto.p_player)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						list0.Add(val2);
					} while (source.TryReadFieldHeader(num0));
				break;
				case 4:
					if (value == null) { global::proto.m_daily_activity_finish_toc newValue = new global::proto.m_daily_activity_finish_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					global::System.Collections.Generic.List<global::proto.t_daily_activity> list1 = value.daily_activity_list;
					if (list1 == null) list1 = new global::System.Collections.Generic.List<global::proto.t_daily_activity>();
					// Same run-reading pattern as field 3, here for t_daily_activity elements
					// carried under field 4.
					int num1 = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						var val3 = Read((global::proto.t_daily_activity)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						list1.Add(val3);
					} while (source.TryReadFieldHeader(num1));
				break;
				case 5:
					if (value == null) { global::proto.m_daily_activity_finish_toc newValue = new global::proto.m_daily_activity_finish_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					global::System.Collections.Generic.List<global::proto.t_daily_activity_state> list2 = value.daily_activity_state;
					if (list2 == null) list2 = new global::System.Collections.Generic.List<global::proto.t_daily_activity_state>();
					// Same pattern again for field 5. Each t_daily_activity_state element is
					// framed as its own sub-item and read into a new object.
					int num2 = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						var val4 = Read((global::proto.t_daily_activity_state)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						list2.Add(val4);
					} while (source.TryReadFieldHeader(num2));
				break;
				default:
					if (value == null) { global::proto.m_daily_activity_finish_toc newValue = new global::proto.m_daily_activity_finish_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					// Any field number without a case, including numbers this code does not know,
					// is stored on the object as extension data. The matching Write appends it
					// back, which is why the object is created here as well.
					source.AppendExtensionData(value);
				break;
			}
		}
		// With empty input the loop never runs, so a new empty instance is created and registered.
		// A caller always gets an object back, never null.
		if (value == null) { global::proto.m_daily_activity_finish_toc newValue = new global::proto.m_daily_activity_finish_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
	/// <summary>
	/// Writes the single integer field 1 on every call, even when it is 0, then appends the
	/// retained unknown fields.
	/// </summary>
	private static void Write(global::proto.m_daily_activity_update_toc @this, global::ProtoBuf.ProtoWriter dest)
	{
		if (@this.GetType() != typeof(global::proto.m_daily_activity_update_toc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_daily_activity_update_toc), @this.GetType());
		int val0 = @this.has_complete;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Only field 1 is recognised. Its last occurrence wins, and every other field is kept as
	/// extension data.
	/// </summary>
	private static global::proto.m_daily_activity_update_toc Read(global::proto.m_daily_activity_update_toc value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				case 1:
					if (value == null) { global::proto.m_daily_activity_update_toc newValue = new global::proto.m_daily_activity_update_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					var val0 = source.ReadInt32();
					value.has_complete = val0;
				break;
				default:
					if (value == null) { global::proto.m_daily_activity_update_toc newValue = new global::proto.m_daily_activity_update_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { global::proto.m_daily_activity_update_toc newValue = new global::proto.m_daily_activity_update_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
	/// <summary>
	/// The message has no known fields, so Write checks the exact type and emits only the retained
	/// unknown fields. A freshly built instance therefore writes zero bytes.
	/// </summary>
	private static void Write(global::proto.m_daily_activity_state_tos @this, global::ProtoBuf.ProtoWriter dest)
	{
		if (@this.GetType() != typeof(global::proto.m_daily_activity_state_tos)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_daily_activity_state_tos), @this.GetType());
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Every header falls to the default case, so all incoming fields are kept as extension data.
	/// Empty input still yields a new instance.
	/// </summary>
	private static global::proto.m_daily_activity_state_tos Read(global::proto.m_daily_activity_state_tos value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				default:
					if (value == null) { global::proto.m_daily_activity_state_tos newValue = new global::proto.m_daily_activity_state_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { global::proto.m_daily_activity_state_tos newValue = new global::proto.m_daily_activity_state_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
	/// <summary>
	/// Writes one optional nested message under field 1, followed by the retained unknown fields.
	/// </summary>
	private static void Write(global::proto.m_daily_activity_state_toc @this, global::ProtoBuf.ProtoWriter dest)
	{
		if (@this.GetType() != typeof(global::proto.m_daily_activity_state_toc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_daily_activity_state_toc), @this.GetType());
		// A null sub-message is skipped entirely, so field 1 is absent from the output rather than
		// written as an empty nested message.
		if (@this.daily_activity_state != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(@this.daily_activity_state, dest);
			Write(@this.daily_activity_state, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Reads field 1 as a single nested message, not a list.
	/// </summary>
	private static global::proto.m_daily_activity_state_toc Read(global::proto.m_daily_activity_state_toc value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				case 1:
					if (value == null) { global::proto.m_daily_activity_state_toc newValue = new global::proto.m_daily_activity_state_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					// The existing nested object is passed into Read, so a second field-1
					// occurrence merges into the same object instead of replacing it. This follows
					// the protobuf merge rule for singular message fields.
					global::proto.t_daily_activity_state tmp0 = value.daily_activity_state;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::proto.t_daily_activity_state newValue0 = Read(tmp0, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					global::proto.t_daily_activity_state val0 = (global::proto.t_daily_activity_state)newValue0;
					// The property is assigned only when the nested Read returned an object. A
					// null result leaves whatever was already there in place.
					if (val0 != null)
					{
						value.daily_activity_state = val0;
					}
				break;
				default:
					if (value == null) { global::proto.m_daily_activity_state_toc newValue = new global::proto.m_daily_activity_state_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { global::proto.m_daily_activity_state_toc newValue = new global::proto.m_daily_activity_state_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
	/// <summary>
	/// Empty message: apart from the exact-type check, only retained unknown fields are written.
	/// </summary>
	private static void Write(global::proto.m_daily_activity_get_award_tos @this, global::ProtoBuf.ProtoWriter dest)
	{
		if (@this.GetType() != typeof(global::proto.m_daily_activity_get_award_tos)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_daily_activity_get_award_tos), @this.GetType());
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Recognises no fields, so every header is stored as extension data. The method still returns
	/// an instance when the input is empty.
	/// </summary>
	private static global::proto.m_daily_activity_get_award_tos Read(global::proto.m_daily_activity_get_award_tos value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				default:
					if (value == null) { global::proto.m_daily_activity_get_award_tos newValue = new global::proto.m_daily_activity_get_award_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { global::proto.m_daily_activity_get_award_tos newValue = new global::proto.m_daily_activity_get_award_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
	/// <summary>
	/// Writes result, then the repeated state messages under field 2, then the integer list under
	/// field 3, then the unknown fields.
	/// </summary>
	private static void Write(global::proto.m_daily_activity_get_award_toc @this, global::ProtoBuf.ProtoWriter dest)
	{
		if (@this.GetType() != typeof(global::proto.m_daily_activity_get_award_toc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_daily_activity_get_award_toc), @this.GetType());
		int val0 = @this.result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
		if (@this.daily_activity_state != null) {
			global::System.Collections.Generic.List<global::proto.t_daily_activity_state> list = @this.daily_activity_state;
			foreach (global::proto.t_daily_activity_state val1 in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
				Write(val1, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		if (@this.award_id_list != null) {
			global::System.Collections.Generic.List<int> list = @this.award_id_list;
			foreach (int val2 in list) {
				// Integers go out unpacked, with one header per value. The list [5, 7] becomes
				// 0x18 0x05 0x18 0x07, where 0x18 = (3 << 3) | 0. An empty or null list writes
				// nothing.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Reads result, a run of state messages, and an integer list that may arrive in packed or
	/// unpacked form.
	/// </summary>
	private static global::proto.m_daily_activity_get_award_toc Read(global::proto.m_daily_activity_get_award_toc value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				case 1:
					if (value == null) { global::proto.m_daily_activity_get_award_toc newValue = new global::proto.m_daily_activity_get_award_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					var val0 = source.ReadInt32();
					value.result = val0;
				break;
				case 2:
					if (value == null) { global::proto.m_daily_activity_get_award_toc newValue = new global::proto.m_daily_activity_get_award_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					global::System.Collections.Generic.List<global::proto.t_daily_activity_state> list0 = value.daily_activity_state;
					if (list0 == null) list0 = new global::System.Collections.Generic.List<global::proto.t_daily_activity_state>();
					// Consecutive field-2 headers are consumed here, and each one yields a new
					// t_daily_activity_state appended to the list.
					int num0 = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						var val1 = Read((global::proto.t_daily_activity_state)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						list0.Add(val1);
					} while (source.TryReadFieldHeader(num0));
				break;
				case 3:
					if (value == null) { global::proto.m_daily_activity_get_award_toc newValue = new global::proto.m_daily_activity_get_award_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					global::System.Collections.Generic.List<int> list1 = value.award_id_list;
					if (list1 == null) list1 = new global::System.Collections.Generic.List<int>();
					// Accepts both encodings of a repeated int, even though the Write above only
					// produces the unpacked form. The String wire type means packed: one
					// length-delimited block of varints. The list [5, 7] packed is 0x1A 0x02 0x05
					// 0x07.
					if (source.WireType == global::ProtoBuf.WireType.String) // packed
					{
						// HasSubValue returns true while varint bytes remain inside the block, so
						// the loop reads exactly the block's length. EndSubItem then returns the
						// reader to the parent's bounds.
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) list1.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					else
					{
						// Unpacked form: each value has its own header. The do/while loop reads
						// the run of consecutive field-3 values; a different field number ends the
						// run and goes back to the outer loop.
						int num1 = source.FieldNumber;
						do {
							list1.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(num1));
					}
				break;
				default:
					if (value == null) { global::proto.m_daily_activity_get_award_toc newValue = new global::proto.m_daily_activity_get_award_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { global::proto.m_daily_activity_get_award_toc newValue = new global::proto.m_daily_activity_get_award_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
	/// <summary>
	/// Empty message: the only output is the retained unknown fields after the exact-type check.
	/// </summary>
	private static void Write(global::proto.m_day_login_state_tos @this, global::ProtoBuf.ProtoWriter dest)
	{
		if (@this.GetType() != typeof(global::proto.m_day_login_state_tos)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_day_login_state_tos), @this.GetType());
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Every field is kept as extension data. An instance is returned even when no fields were
	/// read.
	/// </summary>
	private static global::proto.m_day_login_state_tos Read(global::proto.m_day_login_state_tos value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				default:
					if (value == null) { global::proto.m_day_login_state_tos newValue = new global::proto.m_day_login_state_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { global::proto.m_day_login_state_tos newValue = new global::proto.m_day_login_state_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
	/// <summary>
	/// Three integers are always written under fields 1 to 3, even when they are zero. They are
	/// followed by one field-4 sub-item per non-null entry in the gift-state list, and then the
	/// unknown fields.
	/// </summary>
	private static void Write(global::proto.m_day_login_state_toc @this, global::ProtoBuf.ProtoWriter dest)
	{
		if (@this.GetType() != typeof(global::proto.m_day_login_state_toc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_day_login_state_toc), @this.GetType());
		int val0 = @this.day;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
		int val1 = @this.charge_gold;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		int val2 = @this.today_end_time;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
		if (@this.gift_state != null) {
			global::System.Collections.Generic.List<global::proto.t_day_login_gift_state> list = @this.gift_state;
			foreach (global::proto.t_day_login_gift_state val3 in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val3, dest);
				Write(val3, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Fields 1 to 3 overwrite scalars, with the last occurrence winning. Field 4 reads a run of
	/// nested gift-state messages. Unknown fields are kept.
	/// </summary>
	private static global::proto.m_day_login_state_toc Read(global::proto.m_day_login_state_toc value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				case 1:
					if (value == null) { global::proto.m_day_login_state_toc newValue = new global::proto.m_day_login_state_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					var val0 = source.ReadInt32();
					value.day = val0;
				break;
				case 2:
					if (value == null) { global::proto.m_day_login_state_toc newValue = new global::proto.m_day_login_state_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					var val1 = source.ReadInt32();
					value.charge_gold = val1;
				break;
				case 3:
					if (value == null) { global::proto.m_day_login_state_toc newValue = new global::proto.m_day_login_state_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					var val2 = source.ReadInt32();
					value.today_end_time = val2;
				break;
				case 4:
					if (value == null) { global::proto.m_day_login_state_toc newValue = new global::proto.m_day_login_state_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					global::System.Collections.Generic.List<global::proto.t_day_login_gift_state> list0 = value.gift_state;
					if (list0 == null) list0 = new global::System.Collections.Generic.List<global::proto.t_day_login_gift_state>();
					// Each consecutive field-4 entry is framed as a sub-item and read into a new
					// t_day_login_gift_state.
					int num0 = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						var val3 = Read((global::proto.t_day_login_gift_state)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						list0.Add(val3);
					} while (source.TryReadFieldHeader(num0));
				break;
				default:
					if (value == null) { global::proto.m_day_login_state_toc newValue = new global::proto.m_day_login_state_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { global::proto.m_day_login_state_toc newValue = new global::proto.m_day_login_state_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
	/// <summary>
	/// Writes the single integer field 1 on every call, then the unknown fields.
	/// </summary>
	private static void Write(global::proto.m_day_login_get_gift_tos @this, global::ProtoBuf.ProtoWriter dest)
	{
		if (@this.GetType() != typeof(global::proto.m_day_login_get_gift_tos)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_day_login_get_gift_tos), @this.GetType());
		int val0 = @this.day;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Field 1 sets day, with the last occurrence winning. Any other field is kept as extension
	/// data.
	/// </summary>
	private static global::proto.m_day_login_get_gift_tos Read(global::proto.m_day_login_get_gift_tos value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				case 1:
					if (value == null) { global::proto.m_day_login_get_gift_tos newValue = new global::proto.m_day_login_get_gift_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					var val0 = source.ReadInt32();
					value.day = val0;
				break;
				default:
					if (value == null) { global::proto.m_day_login_get_gift_tos newValue = new global::proto.m_day_login_get_gift_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { global::proto.m_day_login_get_gift_tos newValue = new global::proto.m_day_login_get_gift_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
	/// <summary>
	/// Writes result as field 1, then one field-2 sub-item per p_player in the list when the list
	/// is not null, then the unknown fields.
	/// </summary>
	private static void Write(global::proto.m_day_login_get_gift_toc @this, global::ProtoBuf.ProtoWriter dest)
	{
		if (@this.GetType() != typeof(global::proto.m_day_login_get_gift_toc)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_day_login_get_gift_toc), @this.GetType());
		int val0 = @this.result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
		if (@this.player_change != null) {
			global::System.Collections.Generic.List<global::proto.p_player> list = @this.player_change;
			foreach (global::proto.p_player val1 in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
				Write(val1, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Mirrors the Write above. Field 1 is a scalar, and field 2 is a run of nested p_player
	/// messages, each read into a new object.
	/// </summary>
	private static global::proto.m_day_login_get_gift_toc Read(global::proto.m_day_login_get_gift_toc value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				case 1:
					if (value == null) { global::proto.m_day_login_get_gift_toc newValue = new global::proto.m_day_login_get_gift_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					var val0 = source.ReadInt32();
					value.result = val0;
				break;
				case 2:
					if (value == null) { global::proto.m_day_login_get_gift_toc newValue = new global::proto.m_day_login_get_gift_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					global::System.Collections.Generic.List<global::proto.p_player> list0 = value.player_change;
					if (list0 == null) list0 = new global::System.Collections.Generic.List<global::proto.p_player>();
					int num0 = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						var val1 = Read((global::proto.p_player)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						list0.Add(val1);
					} while (source.TryReadFieldHeader(num0));
				break;
				default:
					if (value == null) { global::proto.m_day_login_get_gift_toc newValue = new global::proto.m_day_login_get_gift_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { global::proto.m_day_login_get_gift_toc newValue = new global::proto.m_day_login_get_gift_toc(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
	/// <summary>
	/// Empty message: Write checks the exact type and emits only the retained unknown fields.
	/// </summary>
	private static void Write(global::proto.m_lucky_wheel_state_tos @this, global::ProtoBuf.ProtoWriter dest)
	{
		if (@this.GetType() != typeof(global::proto.m_lucky_wheel_state_tos)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_lucky_wheel_state_tos), @this.GetType());
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, dest);
	}
	/// <summary>
	/// Stores every field it reads as extension data and returns a new empty instance when the
	/// input has no fields.
	/// </summary>
	private static global::proto.m_lucky_wheel_state_tos Read(global::proto.m_lucky_wheel_state_tos value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber) {
				default:
					if (value == null) { global::proto.m_lucky_wheel_state_tos newValue = new global::proto.m_lucky_wheel_state_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
					source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { global::proto.m_lucky_wheel_state_tos newValue = new global::proto.m_lucky_wheel_state_tos(); global::ProtoBuf.ProtoReader.NoteObject(newValue, source); value = newValue; }
		return value;
	}
}

/*
 * Converts a set of message types to and from the protobuf wire format, with one static Write and
 * one Read overload per type on this partial TypeModel. Each Write rejects derived instances,
 * emits known fields in ascending field number, and finishes with the object's stored extension
 * data. Each Read loops over field headers until the reader reports none left, creates the
 * instance on the first field, and sends unmatched fields into extension data. Nested list
 * elements are passed to the element types' Write/Read overloads as length-delimited sub-items,
 * bracketed by Start/EndSubItem tokens. The writer and reader belong to the caller, and these
 * methods keep no state of their own.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
	/// <summary>
	/// Writes field 1 as a varint and each element of guild_info as its own field 2 entry. value
	/// must not be null, because GetType() is called on it before anything is written.
	/// </summary>
	private static void Write(proto.m_guild_change_notice_toc value, ProtoWriter writer)
	{
		// The exact-type test makes a derived instance throw instead of being written with only
		// the fields this method knows.
		if (value.GetType() != typeof(proto.m_guild_change_notice_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_notice_toc), value.GetType());
		}
		// result has no default check, so it is always written: a value of 0 still costs two
		// bytes, tag 0x08 (field 1 << 3 | wire type 0) then 0x00. Under protobuf int32 encoding, a
		// negative value becomes a ten-byte varint.
		int i = value.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(i, writer);
		List<proto.t_guild_info> guild_info = value.guild_info;
		// A null list writes nothing. On the wire, null and empty lists look the same, because
		// either way no field 2 appears.
		if (guild_info != null)
		{
			List<proto.t_guild_info> list = guild_info;
			// The write walks the list with List's own enumerator, so the list must not be changed
			// during the write; List<T> throws InvalidOperationException if it is.
			using (List<proto.t_guild_info>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					proto.t_guild_info current = enumerator.Current;
					// Tag 0x12 (field 2 << 3 | wire type 2). Each element is a separate
					// length-delimited entry rather than a packed block, so the header repeats per
					// item: three guilds produce three 0x12 headers.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					// StartSubItem opens the element's length-delimited body. The matching
					// EndSubItem must get this same token after the nested Write has emitted the
					// element's fields.
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					ProtoModelSerializerCreator.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Extension data holds fields that were unrecognised when the object was read. Appending
		// it last carries those fields through a read-then-write round trip, placed after the
		// known fields.
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads headers until ReadFieldHeader returns 0, which marks the end of the message or
	/// sub-item. A non-null instance is merged into; otherwise one is created on the first field. A
	/// repeated field 1 overwrites result, so the last occurrence wins.
	/// </summary>
	private static proto.m_guild_change_notice_toc Read(proto.m_guild_change_notice_toc instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				// NoteObject registers the new object with the reader as soon as it exists, before
				// any of its fields are stored.
				if (instance == null)
				{
					instance = new proto.m_guild_change_notice_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.result = reader.ReadInt32();
				continue;
			case 2:
				if (instance == null)
				{
					instance = new proto.m_guild_change_notice_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				List<proto.t_guild_info> guild_info = instance.guild_info;
				if (guild_info == null)
				{
					guild_info = new List<proto.t_guild_info>();
				}
				// The outer loop has already consumed the first field-2 header, so the do/while
				// body runs once for it. TryReadFieldHeader(num) then consumes the next header
				// only if it is field 2 again. With three consecutive entries, the body runs three
				// times and the fourth header goes back to the outer loop.
				int num = reader.FieldNumber;
				do
				{
					List<proto.t_guild_info> list = guild_info;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// A null instance is passed, so the element Read builds a new element for each
					// entry instead of merging into one.
					proto.t_guild_info item = ProtoModelSerializerCreator.Read((proto.t_guild_info)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(num));
				continue;
			}
			// Reached only for field numbers the switch lacks. Such a field still creates the
			// instance, and it is stored as extension data rather than dropped, which lets Write
			// re-emit it.
			if (instance == null)
			{
				instance = new proto.m_guild_change_notice_toc();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		// A message with no fields at all still yields a new instance, so this method does not
		// return null.
		if (instance == null)
		{
			instance = new proto.m_guild_change_notice_toc();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// This type has no known fields, so the only output is its extension data; an instance without
	/// any encodes to zero bytes.
	/// </summary>
	private static void Write(proto.m_guild_list_tos value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_list_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_list_tos), value.GetType());
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// No field number is recognised here, so every header that arrives is kept as extension data
	/// on the instance.
	/// </summary>
	private static proto.m_guild_list_tos Read(proto.m_guild_list_tos instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new proto.m_guild_list_tos();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		// Zero bytes of input still produce an object, matching what Write emits for an instance
		// with no extension data.
		if (instance == null)
		{
			instance = new proto.m_guild_list_tos();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// This response has no int field: the repeated elements use field 1, so each one is tagged
	/// 0x0A (1 &lt;&lt; 3 | wire type 2).
	/// </summary>
	private static void Write(proto.m_guild_list_toc value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_list_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_list_toc), value.GetType());
		}
		// A null guild_list writes nothing, like an empty one.
		List<proto.t_guild_list_one> guild_list = value.guild_list;
		if (guild_list != null)
		{
			List<proto.t_guild_list_one> list = guild_list;
			using (List<proto.t_guild_list_one>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					proto.t_guild_list_one current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					ProtoModelSerializerCreator.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Extension data follows the list entries, so re-emitted unknown fields come after every
		// field-1 entry.
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Follows the same loop as the change-notice Read, but the repeated elements sit under field 1
	/// and there is no int field.
	/// </summary>
	private static proto.m_guild_list_toc Read(proto.m_guild_list_toc instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (instance == null)
				{
					instance = new proto.m_guild_list_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				List<proto.t_guild_list_one> guild_list = instance.guild_list;
				if (guild_list == null)
				{
					guild_list = new List<proto.t_guild_list_one>();
				}
				// num is 1 here, so the do/while keeps consuming entries only while the next
				// header is also field 1.
				int num = reader.FieldNumber;
				do
				{
					List<proto.t_guild_list_one> list = guild_list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					proto.t_guild_list_one item = ProtoModelSerializerCreator.Read((proto.t_guild_list_one)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(num));
				continue;
			}
			// Headers other than field 1 still create the instance and are kept as extension data.
			if (instance == null)
			{
				instance = new proto.m_guild_list_toc();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_guild_list_toc();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// search_str is optional. Null writes nothing, while an empty string still writes tag 0x0A
	/// followed by a zero length byte.
	/// </summary>
	private static void Write(proto.m_guild_search_tos value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_search_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_search_tos), value.GetType());
		}
		string s = value.search_str;
		if (s != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(s, writer);
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads the single string field; any other field number is kept as extension data.
	/// </summary>
	private static proto.m_guild_search_tos Read(proto.m_guild_search_tos instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (instance == null)
				{
					instance = new proto.m_guild_search_tos();
					ProtoReader.NoteObject(instance, reader);
				}
				// If ReadString yields null, search_str is left as it was, so an instance being
				// merged into keeps its earlier value.
				string str = reader.ReadString();
				if (str != null)
				{
					instance.search_str = str;
				}
				continue;
			}
			}
			if (instance == null)
			{
				instance = new proto.m_guild_search_tos();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_guild_search_tos();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes the string as field 1, then the elements as repeated field 2. Each is null-checked on
	/// its own, so either may be absent without the other.
	/// </summary>
	private static void Write(proto.m_guild_search_toc value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_search_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_search_toc), value.GetType());
		}
		string s = value.search_str;
		if (s != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(s, writer);
		}
		// Entries follow the string, each as a separate 0x12-tagged, length-delimited sub-item.
		List<proto.t_guild_list_one> guild_list = value.guild_list;
		if (guild_list != null)
		{
			List<proto.t_guild_list_one> list = guild_list;
			using (List<proto.t_guild_list_one>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					proto.t_guild_list_one current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					ProtoModelSerializerCreator.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Each header is dispatched separately, so string and list entries may be interleaved. A field
	/// 1 arriving between list entries ends the do/while; case 1 runs, and later field-2 entries
	/// start a new do/while.
	/// </summary>
	private static proto.m_guild_search_toc Read(proto.m_guild_search_toc instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (instance == null)
				{
					instance = new proto.m_guild_search_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				string str = reader.ReadString();
				if (str != null)
				{
					// With several field 1 entries, the last non-null string wins.
					instance.search_str = str;
				}
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					instance = new proto.m_guild_search_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				List<proto.t_guild_list_one> guild_list = instance.guild_list;
				if (guild_list == null)
				{
					guild_list = new List<proto.t_guild_list_one>();
				}
				// num is 2 here; a header for any other field ends the batch and goes back to the
				// outer loop.
				int num = reader.FieldNumber;
				do
				{
					List<proto.t_guild_list_one> list = guild_list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					proto.t_guild_list_one item = ProtoModelSerializerCreator.Read((proto.t_guild_list_one)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(num));
				continue;
			}
			}
			// Unknown field numbers create the instance if needed and are stored as extension
			// data.
			if (instance == null)
			{
				instance = new proto.m_guild_search_toc();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_guild_search_toc();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// This type has no known fields, so only stored extension data is written.
	/// </summary>
	private static void Write(proto.m_guild_member_list_tos value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_member_list_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_member_list_tos), value.GetType());
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Every field is unrecognised here and goes into extension data; empty input still returns a
	/// new object.
	/// </summary>
	private static proto.m_guild_member_list_tos Read(proto.m_guild_member_list_tos instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new proto.m_guild_member_list_tos();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_guild_member_list_tos();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Same layout as the change-notice response: field 1 is an always-written varint, and field 2
	/// holds t_guild_member_one elements.
	/// </summary>
	private static void Write(proto.m_guild_member_list_toc value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_member_list_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_member_list_toc), value.GetType());
		}
		int i = value.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(i, writer);
		List<proto.t_guild_member_one> member_list = value.member_list;
		if (member_list != null)
		{
			List<proto.t_guild_member_one> list = member_list;
			using (List<proto.t_guild_member_one>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					proto.t_guild_member_one current = enumerator.Current;
					// Each member gets its own 0x12 header and length-delimited body; members are
					// written in list order.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					ProtoModelSerializerCreator.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 sets result, last one winning. Runs of field 2 fill member entries through the
	/// do/while, which stops at the first header for another field.
	/// </summary>
	private static proto.m_guild_member_list_toc Read(proto.m_guild_member_list_toc instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (instance == null)
				{
					instance = new proto.m_guild_member_list_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.result = reader.ReadInt32();
				continue;
			case 2:
				if (instance == null)
				{
					instance = new proto.m_guild_member_list_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				List<proto.t_guild_member_one> member_list = instance.member_list;
				if (member_list == null)
				{
					member_list = new List<proto.t_guild_member_one>();
				}
				// num is 2; consecutive field-2 headers are consumed inside the do/while without a
				// return to the switch.
				int num = reader.FieldNumber;
				do
				{
					List<proto.t_guild_member_one> list = member_list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					proto.t_guild_member_one item = ProtoModelSerializerCreator.Read((proto.t_guild_member_one)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(num));
				continue;
			}
			if (instance == null)
			{
				instance = new proto.m_guild_member_list_toc();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_guild_member_list_toc();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Only stored extension data is written, because this type has no known fields.
	/// </summary>
	private static void Write(proto.m_guild_event_list_tos value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_event_list_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_event_list_tos), value.GetType());
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Every incoming field is kept as extension data on a lazily created instance.
	/// </summary>
	private static proto.m_guild_event_list_tos Read(proto.m_guild_event_list_tos instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new proto.m_guild_event_list_tos();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_guild_event_list_tos();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Same layout as the other result-plus-list responses, with t_guild_event_one elements as
	/// repeated field 2.
	/// </summary>
	private static void Write(proto.m_guild_event_list_toc value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_event_list_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_event_list_toc), value.GetType());
		}
		int i = value.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(i, writer);
		List<proto.t_guild_event_one> event_list = value.event_list;
		if (event_list != null)
		{
			List<proto.t_guild_event_one> list = event_list;
			using (List<proto.t_guild_event_one>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					proto.t_guild_event_one current = enumerator.Current;
					// One 0x12 header per event, each followed by its length-prefixed body.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					ProtoModelSerializerCreator.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads result from field 1 and event entries from runs of field 2; unknown fields go into
	/// extension data.
	/// </summary>
	private static proto.m_guild_event_list_toc Read(proto.m_guild_event_list_toc instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (instance == null)
				{
					instance = new proto.m_guild_event_list_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.result = reader.ReadInt32();
				continue;
			case 2:
				if (instance == null)
				{
					instance = new proto.m_guild_event_list_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				List<proto.t_guild_event_one> event_list = instance.event_list;
				if (event_list == null)
				{
					event_list = new List<proto.t_guild_event_one>();
				}
				// num is 2, so only consecutive field-2 headers stay in the do/while.
				int num = reader.FieldNumber;
				do
				{
					List<proto.t_guild_event_one> list = event_list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					proto.t_guild_event_one item = ProtoModelSerializerCreator.Read((proto.t_guild_event_one)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(num));
				continue;
			}
			if (instance == null)
			{
				instance = new proto.m_guild_event_list_toc();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_guild_event_list_toc();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// auto_deal has no default check, so a 0 is sent explicitly as 0x08 0x00 rather than left out.
	/// </summary>
	private static void Write(proto.m_guild_change_auto_deal_tos value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_change_auto_deal_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_auto_deal_tos), value.GetType());
		}
		int i = value.auto_deal;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(i, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// If field 1 never arrives, auto_deal keeps whatever the instance already held. If it arrives
	/// more than once, the last value is kept.
	/// </summary>
	private static proto.m_guild_change_auto_deal_tos Read(proto.m_guild_change_auto_deal_tos instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (instance == null)
				{
					instance = new proto.m_guild_change_auto_deal_tos();
					ProtoReader.NoteObject(instance, reader);
				}
				int i = reader.ReadInt32();
				instance.auto_deal = i;
				continue;
			}
			}
			if (instance == null)
			{
				instance = new proto.m_guild_change_auto_deal_tos();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_guild_change_auto_deal_tos();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Same layout as the change-notice response: an always-written varint in field 1, then each
	/// t_guild_info element as a field 2 sub-item.
	/// </summary>
	private static void Write(proto.m_guild_change_auto_deal_toc value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_change_auto_deal_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_auto_deal_toc), value.GetType());
		}
		int i = value.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(i, writer);
		List<proto.t_guild_info> guild_info = value.guild_info;
		if (guild_info != null)
		{
			List<proto.t_guild_info> list = guild_info;
			using (List<proto.t_guild_info>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					proto.t_guild_info current = enumerator.Current;
					// Tag 0x12 again, one per element; a null list writes no field 2 at all.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					ProtoModelSerializerCreator.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Same field handling as the change-notice Read: field 1 overwrites result, field 2 runs are
	/// read in the do/while, and other fields become extension data.
	/// </summary>
	private static proto.m_guild_change_auto_deal_toc Read(proto.m_guild_change_auto_deal_toc instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (instance == null)
				{
					instance = new proto.m_guild_change_auto_deal_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.result = reader.ReadInt32();
				continue;
			case 2:
				if (instance == null)
				{
					instance = new proto.m_guild_change_auto_deal_toc();
					ProtoReader.NoteObject(instance, reader);
				}
				List<proto.t_guild_info> guild_info = instance.guild_info;
				if (guild_info == null)
				{
					guild_info = new List<proto.t_guild_info>();
				}
				// num is 2, so the do/while ends at the first header for a different field.
				int num = reader.FieldNumber;
				do
				{
					List<proto.t_guild_info> list = guild_info;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					proto.t_guild_info item = ProtoModelSerializerCreator.Read((proto.t_guild_info)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(num));
				continue;
			}
			if (instance == null)
			{
				instance = new proto.m_guild_change_auto_deal_toc();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_guild_change_auto_deal_toc();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// level_limit is always written as field 1, with 0 sent as 0x08 0x00. A negative limit becomes
	/// a ten-byte varint.
	/// </summary>
	private static void Write(proto.m_guild_change_level_limit_tos value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_change_level_limit_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_level_limit_tos), value.GetType());
		}
		int i = value.level_limit;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(i, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads level_limit from field 1, last occurrence winning; any other field is kept as
	/// extension data.
	/// </summary>
	private static proto.m_guild_change_level_limit_tos Read(proto.m_guild_change_level_limit_tos instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (instance == null)
				{
					instance = new proto.m_guild_change_level_limit_tos();
					ProtoReader.NoteObject(instance, reader);
				}
				int num = reader.ReadInt32();
				instance.level_limit = num;
				continue;
			}
			}
			if (instance == null)
			{
				instance = new proto.m_guild_change_level_limit_tos();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		// Empty input still produces an object, so the caller gets an instance even when nothing
		// was sent.
		if (instance == null)
		{
			instance = new proto.m_guild_change_level_limit_tos();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes result as an always-present field 1 varint, then each t_guild_info element as a
	/// length-delimited field 2 sub-item, then extension data.
	/// </summary>
	private static void Write(proto.m_guild_change_level_limit_toc value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(proto.m_guild_change_level_limit_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_level_limit_toc), value.GetType());
		}
		int i = value.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(i, writer);
		List<proto.t_guild_info> guild_info = value.guild_info;
		if (guild_info != null)
		{
			List<proto.t_guild_info> list = guild_info;
			using (List<proto.t_guild_info>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					proto.t_guild_info current = enumerator.Current;
					// Each element repeats the 0x12 header; writing two guilds yields two separate
					// field-2 entries.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					ProtoModelSerializerCreator.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Extension data is appended after the list, so unknown fields from an earlier read are
		// written out again.
		ProtoWriter.AppendExtensionData(value, writer);
	}
}

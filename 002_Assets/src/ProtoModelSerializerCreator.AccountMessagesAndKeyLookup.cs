/*
 * Converts account check and auth messages to and from the protobuf wire format through
 * protobuf-net, with one static Read and Write overload per message type, and maps each CLR type
 * to its registered key. Each Read loops over field headers, creates its target object only when
 * it has to, registers that object with the reader through NoteObject, and keeps unknown fields as
 * extension data. Each Write first requires the exact runtime type, then emits the known fields in
 * ascending field-number order, and finally appends any stored extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator 
	: TypeModel
{

	/// <summary>
	/// Fills m_account_check_tos from the reader. Fields 1 to 3 are the strings accid, timestamp
	/// and safecode, and fields 4 and 5 are the int32 values reconnect and server_id. A non-null
	/// value is merged into in place; a null value is replaced by a fresh instance.
	/// </summary>
	private static proto.m_account_check_tos Read(proto.m_account_check_tos value, ProtoReader r)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
		// arrive in any order or more than once, and a repeated scalar field overwrites the
		// earlier one, so the last value wins.
		while ((fieldNumber = r.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
			case 1: {
				// The object is created lazily and registered with NoteObject before any field is
				// assigned, so the reader tracks the same instance that the fields are written
				// into.
				if(value == null)
				{
					var tmp = new proto.m_account_check_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				// When ReadString gives null, the existing field is left as it was, so merging
				// into a populated object keeps its earlier string.
				if(tmp0 != null) value.accid = tmp0; 
				continue;
			}
			case 2: {
				if(value == null)
				{
					var tmp = new proto.m_account_check_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				if(tmp0 != null) value.timestamp = tmp0; 
				continue;
			}
			case 3: {
				if(value == null)
				{
					var tmp = new proto.m_account_check_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				if(tmp0 != null) value.safecode = tmp0; 
				continue;
			}
			case 4: {
				if(value == null)
				{
					var tmp = new proto.m_account_check_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				int t = r.ReadInt32(); value.reconnect = t; 
				continue;
			}
			case 5: {
				if(value == null)
				{
					var tmp = new proto.m_account_check_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				int t = r.ReadInt32(); value.server_id = t; 
				continue;
			}
			// An unrecognised field number, such as 9, is handed to AppendExtensionData so its
			// bytes stay on the object rather than being dropped. The break leaves only the
			// switch, and the while loop goes on to the next header.
			default: {
				if(value == null)
				{
					var tmp = new proto.m_account_check_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				r.AppendExtensionData(value); 
				break;
			}
			}
		}
		// Input with no fields never enters the loop, so a default instance is created here and
		// the caller never receives null.
		if (value == null) {
			var tmp = new proto.m_account_check_tos();
			ProtoReader.NoteObject(tmp, r); value = tmp;
		}
		return value;
	}

	/// <summary>
	/// Writes result as field 1 and role_id as field 2, both as varints and both even when zero.
	/// For example, result 0 and role_id 5 produce header 0x08, then 0x00, then header 0x10, then
	/// 0x05.
	/// </summary>
	private static void Write(proto.m_account_check_toc value, ProtoWriter w)
	{
		// A subclass is rejected through ThrowUnexpectedSubtype, because this writer emits only
		// the two fields declared on the exact type.
		if (value.GetType() != typeof(proto.m_account_check_toc)) ThrowUnexpectedSubtype(typeof(proto.m_account_check_toc), value.GetType());
		int tmp0 = value.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
		ProtoWriter.WriteInt32(tmp0, w);
		int tmp1 = value.role_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
		ProtoWriter.WriteInt32(tmp1, w);
		// Extension data that a Read kept is appended after the known fields.
		ProtoWriter.AppendExtensionData(value, w);
	}

	/// <summary>
	/// Uses the same field numbers as the Write above, so a written m_account_check_toc reads back
	/// into result and role_id.
	/// </summary>
	private static proto.m_account_check_toc Read(proto.m_account_check_toc value, ProtoReader r)
	{
		int fieldNumber;
		while ((fieldNumber = r.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
			case 1: {
				if(value == null)
				{
					var tmp = new proto.m_account_check_toc();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				int t = r.ReadInt32(); value.result = t; 
				continue;
			}
			case 2: {
				if(value == null)
				{
					var tmp = new proto.m_account_check_toc();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				int t = r.ReadInt32(); value.role_id = t; 
				continue;
			}
			default: {
				if(value == null)
				{
					var tmp = new proto.m_account_check_toc();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				r.AppendExtensionData(value); 
				break;
			}
			}
		}
		if (value == null) {
			var tmp = new proto.m_account_check_toc();
			ProtoReader.NoteObject(tmp, r); value = tmp;
		}
		return value;
	}

	/// <summary>
	/// Writes string fields 1, 2, 4 and 5 only when they are non-null, and always writes pid as the
	/// varint field 3.
	/// </summary>
	private static void Write(proto.m_account_auth_tos value, ProtoWriter w)
	{
		if (value.GetType() != typeof(proto.m_account_auth_tos)) ThrowUnexpectedSubtype(typeof(proto.m_account_auth_tos), value.GetType());
		string tmp0 = value.auth_info;
		// A null string produces no field at all, so a Read on the other side leaves that member
		// at whatever value it already holds.
		if (tmp0 != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, w);
			ProtoWriter.WriteString(tmp0, w);
		}
		string tmp1 = value.os;
		if (tmp1 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, w);
			ProtoWriter.WriteString(tmp1, w);
		}
		int tmp2 = value.pid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, w);
		ProtoWriter.WriteInt32(tmp2, w);
		string tmp3 = value.mac;
		if (tmp3 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, w);
			ProtoWriter.WriteString(tmp3, w);
		}
		string tmp4 = value.imei;
		if (tmp4 != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, w);
			ProtoWriter.WriteString(tmp4, w);
		}
		ProtoWriter.AppendExtensionData(value, w);
	}

	/// <summary>
	/// Mirrors the m_account_auth_tos Write: strings at 1, 2, 4 and 5 and the int32 pid at 3, with
	/// unknown numbers kept as extension data.
	/// </summary>
	private static proto.m_account_auth_tos Read(proto.m_account_auth_tos value, ProtoReader r)
	{
		int fieldNumber;
		while ((fieldNumber = r.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
			case 1: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				if(tmp0 != null) value.auth_info = tmp0; 
				continue;
			}
			case 2: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				if(tmp0 != null) value.os = tmp0; 
				continue;
			}
			case 3: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				int t = r.ReadInt32(); value.pid = t; 
				continue;
			}
			case 4: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				if(tmp0 != null) value.mac = tmp0; 
				continue;
			}
			case 5: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				if(tmp0 != null) value.imei = tmp0; 
				continue;
			}
			default: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_tos();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				r.AppendExtensionData(value); 
				break;
			}
			}
		}
		if (value == null) {
			var tmp = new proto.m_account_auth_tos();
			ProtoReader.NoteObject(tmp, r); value = tmp;
		}
		return value;
	}

	/// <summary>
	/// Writes fields 1 to 6 in order. The int32 values result (1) and zone_id (6) are always
	/// emitted, and the four strings are emitted only when they are non-null.
	/// </summary>
	private static void Write(proto.m_account_auth_toc value, ProtoWriter w)
	{
		if (value.GetType() != typeof(proto.m_account_auth_toc)) ThrowUnexpectedSubtype(typeof(proto.m_account_auth_toc), value.GetType());
		int tmp0 = value.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
		ProtoWriter.WriteInt32(tmp0, w);
		string tmp1 = value.timestamp;
		if (tmp1 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, w);
			ProtoWriter.WriteString(tmp1, w);
		}
		string tmp2 = value.safecode;
		if (tmp2 != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, w);
			ProtoWriter.WriteString(tmp2, w);
		}
		string tmp3 = value.accid;
		if (tmp3 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, w);
			ProtoWriter.WriteString(tmp3, w);
		}
		string tmp4 = value.uuid;
		if (tmp4 != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, w);
			ProtoWriter.WriteString(tmp4, w);
		}
		int tmp5 = value.zone_id;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, w);
		ProtoWriter.WriteInt32(tmp5, w);
		ProtoWriter.AppendExtensionData(value, w);
	}

	/// <summary>
	/// Mirrors the m_account_auth_toc Write field numbers, so timestamp, safecode, accid and uuid
	/// keep their prior values whenever the input omits them.
	/// </summary>
	private static proto.m_account_auth_toc Read(proto.m_account_auth_toc value, ProtoReader r)
	{
		int fieldNumber;
		while ((fieldNumber = r.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
			case 1: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_toc();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				int t = r.ReadInt32(); value.result = t; 
				continue;
			}
			case 2: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_toc();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				if(tmp0 != null) value.timestamp = tmp0; 
				continue;
			}
			case 3: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_toc();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				if(tmp0 != null) value.safecode = tmp0; 
				continue;
			}
			case 4: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_toc();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				if(tmp0 != null) value.accid = tmp0; 
				continue;
			}
			case 5: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_toc();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				var tmp0 = r.ReadString();
				if(tmp0 != null) value.uuid = tmp0; 
				continue;
			}
			case 6: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_toc();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				int t = r.ReadInt32(); value.zone_id = t; 
				continue;
			}
			default: {
				if(value == null)
				{
					var tmp = new proto.m_account_auth_toc();
					ProtoReader.NoteObject(tmp, r); value = tmp;
				}
				r.AppendExtensionData(value); 
				break;
			}
			}
		}
		if (value == null) {
			var tmp = new proto.m_account_auth_toc();
			ProtoReader.NoteObject(tmp, r); value = tmp;
		}
		return value;
	}

	/// <summary>
	/// Accepts only an exact System.Object and writes no fields, so the encoded message is empty.
	/// </summary>
	private static void Write(object value, ProtoWriter w)
	{
		if (value.GetType() != typeof(object)) ThrowUnexpectedSubtype(typeof(object), value.GetType());
	}

	/// <summary>
	/// Skips every incoming field with SkipField, so the result is always a bare object. The
	/// instance is still created and noted on the first header, or at the end if there are no
	/// headers.
	/// </summary>
	private static object Read(object value, ProtoReader r)
	{
		int fieldNumber;
		while ((fieldNumber = r.ReadFieldHeader()) > 0) {
			if(value == null)
			{
				var tmp = new object();
				ProtoReader.NoteObject(tmp, r); value = tmp;
			}
			r.SkipField();
		}
		if (value == null) {
			var tmp = new object();
			ProtoReader.NoteObject(tmp, r); value = tmp;
		}
		return value;
	}

	/// <summary>
	/// Looks the type up in knownTypes and returns its registered key, or -1 when the type has no
	/// entry.
	/// </summary>
	protected override int GetKeyImpl(Type type)
	{
		int value;
		return knownTypes.TryGetValue(type, out value) ? value : -1;
	}
}

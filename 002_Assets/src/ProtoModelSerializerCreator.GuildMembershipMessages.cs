/*
 * Converts guild membership messages to and from the protobuf wire format through overloaded
 * static Read and Write methods, one overload per message type. Each Write accepts only the exact
 * message type, emits known fields in field-number order, and appends preserved unknown fields
 * last. Each Read loops over field headers until the reader reports none, and creates the instance
 * lazily on the first field or after the loop, so an empty payload still yields an object.
 * Repeated members travel as one length-delimited sub-message per element and are handed to the
 * Read or Write overload for the element type.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Fills or creates an m_guild_apply_toc from the current message. Field 1 is read as the int32
    /// result, field 2 as repeated t_guild_info sub-messages, and any other number is kept as
    /// extension data. An instance passed in by the caller is updated in place rather than
    /// replaced.
    /// </summary>
    private static proto.m_guild_apply_toc Read(proto.m_guild_apply_toc instance, ProtoReader reader)
    {
        // Holds the number from the latest header. ReadFieldHeader returns 0 at the end of the
        // message or of the enclosing sub-item, and that ends the loop.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creation waits until a field actually arrives, so a non-null instance supplied by
            // the caller is merged into, not overwritten by a fresh object.
            if (instance == null)
            {
                instance = new proto.m_guild_apply_toc();
                // Registers the new object with the reader at once, before any field value is
                // stored into it.
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    // Plain assignment: if field 1 appears twice, the last value wins, as protobuf
                    // specifies for scalars.
                    instance.result = reader.ReadInt32();
                    break;
                case 2:
                    // When guild_info is already non-null, the decoded items are appended to it,
                    // so merging into a populated instance extends the existing list.
                    List<proto.t_guild_info> guildInfo = instance.guild_info ?? new List<proto.t_guild_info>();
                    // Captures the current field number so the loop below consumes only
                    // consecutive headers that carry this same number.
                    int fieldNumber = reader.FieldNumber;
                    // Runs at least once because the outer header already announced field 2.
                    // TryReadFieldHeader consumes the next header only when it matches and
                    // otherwise leaves it for the outer loop. Example: headers 2, 2, 1 read two
                    // items here, then field 1 on the next outer pass.
                    do
                    {
                        // StartSubItem bounds reading to this element's length prefix, so the
                        // nested Read stops at the element's end. EndSubItem then restores the
                        // outer bound. The two calls must stay paired.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read build a fresh t_guild_info for every
                        // element.
                        proto.t_guild_info item = Read((proto.t_guild_info)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        guildInfo.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    // Unknown field numbers are stored on the instance so that a later Write
                    // re-emits them through AppendExtensionData, and they round-trip unchanged.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // Reached only when the message had no fields and no instance was passed in. An empty
        // payload therefore returns a new default object, not null.
        if (instance == null)
        {
            instance = new proto.m_guild_apply_toc();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// This message has no known fields, so its output consists only of extension data captured
    /// when the object was read, which may be nothing.
    /// </summary>
    private static void Write(proto.m_guild_has_apply_toc instance, ProtoWriter writer)
    {
        // Accepts only the exact type and throws for a derived instance, because this method
        // writes only this message's own layout.
        if (instance.GetType() != typeof(proto.m_guild_has_apply_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_has_apply_toc), instance.GetType());
        }
        // Unknown fields go after the known ones, so anything read earlier is carried through to
        // the output.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// No field number is known here, so every field lands in extension data. The loop still runs
    /// so that the whole message is consumed.
    /// </summary>
    private static proto.m_guild_has_apply_toc Read(proto.m_guild_has_apply_toc instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_has_apply_toc();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new proto.m_guild_has_apply_toc();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Same shape as the m_guild_has_apply_toc writer: it checks the type, then writes extension
    /// data only.
    /// </summary>
    private static void Write(proto.m_guild_apply_list_tos instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_apply_list_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_apply_list_tos), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads an empty request: every field goes to extension data, and an object is returned even
    /// for zero bytes.
    /// </summary>
    private static proto.m_guild_apply_list_tos Read(proto.m_guild_apply_list_tos instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_apply_list_tos();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new proto.m_guild_apply_list_tos();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Field 1 is always written, even when result is zero. Example: result 0 produces bytes 0x08
    /// 0x00. The key byte is the field number shifted left three bits, combined with wire type 0
    /// for a varint.
    /// </summary>
    private static void Write(proto.m_guild_apply_list_toc instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_apply_list_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_apply_list_toc), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.result, writer);
        // A null list writes nothing for field 2, and an empty list writes nothing as well, so a
        // reader cannot tell the two apart.
        List<proto.t_guild_apply_list_one> applyList = instance.apply_list;
        if (applyList != null)
        {
            foreach (proto.t_guild_apply_list_one item in applyList)
            {
                // Each element gets its own field-2 header with the length-delimited wire type
                // (key byte 0x12). This unpacked repeated encoding is what the reader's do-while
                // loop consumes.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // StartSubItem opens the length-prefixed frame for this element, and EndSubItem
                // completes the prefix once the element's bytes are written. Every start needs its
                // matching end.
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                // Resolves to the t_guild_apply_list_one overload, which writes that element's own
                // fields inside the frame.
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads field 1 as result and field 2 as repeated t_guild_apply_list_one elements, using the
    /// same field numbers as the writer. Creation is lazy and extension data is handled as in the
    /// other readers.
    /// </summary>
    private static proto.m_guild_apply_list_toc Read(proto.m_guild_apply_list_toc instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_apply_list_toc();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.result = reader.ReadInt32();
                    break;
                case 2:
                    // When apply_list is already non-null, decoded elements are appended after its
                    // current contents.
                    List<proto.t_guild_apply_list_one> applyList = instance.apply_list ?? new List<proto.t_guild_apply_list_one>();
                    int fieldNumber = reader.FieldNumber;
                    // Each pass reads one element. Looping continues only while the next header is
                    // also field 2.
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A null argument makes the element overload allocate a new
                        // t_guild_apply_list_one for each record.
                        proto.t_guild_apply_list_one item = Read((proto.t_guild_apply_list_one)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        applyList.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new proto.m_guild_apply_list_toc();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes player_id as field 1 and deal_res as field 2, both as int32 varints, in that order.
    /// Example: player_id 5 and deal_res 1 encode as 0x08 0x05 0x10 0x01.
    /// </summary>
    private static void Write(proto.m_guild_deal_apply_tos instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_deal_apply_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_deal_apply_tos), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.player_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.deal_res, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Fields may arrive in any order. Each case only assigns its own member, so a field missing
    /// from the stream leaves that member at whatever value the instance already held.
    /// </summary>
    private static proto.m_guild_deal_apply_tos Read(proto.m_guild_deal_apply_tos instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_deal_apply_tos();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.player_id = reader.ReadInt32();
                    break;
                case 2:
                    instance.deal_res = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new proto.m_guild_deal_apply_tos();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Carries a single field, result, as field 1. It is written unconditionally, so a zero result
    /// still costs two bytes.
    /// </summary>
    private static void Write(proto.m_guild_deal_apply_toc instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_deal_apply_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_deal_apply_toc), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// With one known field, an if/else takes the place of a switch. Field 1 sets result and
    /// anything else becomes extension data.
    /// </summary>
    private static proto.m_guild_deal_apply_toc Read(proto.m_guild_deal_apply_toc instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_deal_apply_toc();
                ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                instance.result = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new proto.m_guild_deal_apply_toc();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// guild_id is always emitted. guild_name is emitted only when non-null, so a null name and an
    /// absent field look identical on the wire.
    /// </summary>
    private static void Write(proto.m_guild_apply_succ_toc instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_apply_succ_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_apply_succ_toc), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.guild_id, writer);
        string guildName = instance.guild_name;
        if (guildName != null)
        {
            // Strings use the length-delimited wire type: key byte 0x12 for field 2, then the
            // UTF-8 byte length as a varint, then the bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(guildName, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static proto.m_guild_apply_succ_toc Read(proto.m_guild_apply_succ_toc instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_apply_succ_toc();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.guild_id = reader.ReadInt32();
                    break;
                case 2:
                    // guild_name is assigned only when ReadString returns a non-null value, so the
                    // instance's current name is kept otherwise.
                    string guildName = reader.ReadString();
                    if (guildName != null)
                    {
                        instance.guild_name = guildName;
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new proto.m_guild_apply_succ_toc();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Sends only player_id, as field 1 with a varint. Example: player_id 7 encodes as 0x08 0x07.
    /// </summary>
    private static void Write(proto.m_guild_kick_tos instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_kick_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_kick_tos), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.player_id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 1 sets player_id; any other field number goes to extension data.
    /// </summary>
    private static proto.m_guild_kick_tos Read(proto.m_guild_kick_tos instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_kick_tos();
                ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                instance.player_id = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new proto.m_guild_kick_tos();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes result, then player_id. Example: result 1 and player_id 300 give 0x08 0x01 0x10 0xAC
    /// 0x02. 300 splits into the low seven bits 0x2C, marked with the continuation bit to make
    /// 0xAC, followed by 0x02.
    /// </summary>
    private static void Write(proto.m_guild_kick_toc instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_kick_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_kick_toc), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.player_id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Uses the same numbering as the writer: field 1 is result and field 2 is player_id. Changing
    /// the numbers on only one side would silently swap the two values.
    /// </summary>
    private static proto.m_guild_kick_toc Read(proto.m_guild_kick_toc instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_kick_toc();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.result = reader.ReadInt32();
                    break;
                case 2:
                    instance.player_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new proto.m_guild_kick_toc();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Nothing but extension data is written, because this message defines no fields.
    /// </summary>
    private static void Write(proto.m_guild_be_kick_toc instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_be_kick_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_be_kick_toc), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Consumes every field into extension data and always returns an instance.
    /// </summary>
    private static proto.m_guild_be_kick_toc Read(proto.m_guild_be_kick_toc instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_be_kick_toc();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new proto.m_guild_be_kick_toc();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// An empty request whose payload holds only extension data.
    /// </summary>
    private static void Write(proto.m_guild_disband_tos instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_disband_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_disband_tos), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Every incoming field is unknown and is kept for round-tripping.
    /// </summary>
    private static proto.m_guild_disband_tos Read(proto.m_guild_disband_tos instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_disband_tos();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new proto.m_guild_disband_tos();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes result, then each t_guild_info in list order as its own field-2 record. The reader
    /// appends records in the order it meets them, so element order is preserved.
    /// </summary>
    private static void Write(proto.m_guild_disband_toc instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_disband_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_disband_toc), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.result, writer);
        List<proto.t_guild_info> guildInfo = instance.guild_info;
        if (guildInfo != null)
        {
            foreach (proto.t_guild_info item in guildInfo)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 2 records need not be contiguous. If another field interrupts them, the do-while
    /// exits, and a later field-2 header enters this case again.
    /// </summary>
    private static proto.m_guild_disband_toc Read(proto.m_guild_disband_toc instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_disband_toc();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.result = reader.ReadInt32();
                    break;
                case 2:
                    // A non-null guild_info already on the instance is extended with the decoded
                    // entries, not replaced.
                    List<proto.t_guild_info> guildInfo = instance.guild_info ?? new List<proto.t_guild_info>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        proto.t_guild_info item = Read((proto.t_guild_info)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        guildInfo.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new proto.m_guild_disband_toc();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Contains no known fields, so it writes only extension data.
    /// </summary>
    private static void Write(proto.m_guild_be_disband_toc instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_be_disband_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_be_disband_toc), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Empty-message reader: unknown fields only, plus the usual fallback creation.
    /// </summary>
    private static proto.m_guild_be_disband_toc Read(proto.m_guild_be_disband_toc instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_be_disband_toc();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new proto.m_guild_be_disband_toc();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes extension data only, since this request has no fields of its own.
    /// </summary>
    private static void Write(proto.m_guild_leave_tos instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_leave_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_leave_tos), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Every field goes to extension data, and an empty payload still yields an object.
    /// </summary>
    private static proto.m_guild_leave_tos Read(proto.m_guild_leave_tos instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_leave_tos();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new proto.m_guild_leave_tos();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Field 1 is the unconditional result, and field 2 repeats once per non-null-list element.
    /// Example: result 0 with one empty t_guild_info writes 0x08 0x00 0x12 0x00, the final byte
    /// being the zero-length prefix.
    /// </summary>
    private static void Write(proto.m_guild_leave_toc instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_leave_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_leave_toc), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.result, writer);
        List<proto.t_guild_info> guildInfo = instance.guild_info;
        if (guildInfo != null)
        {
            foreach (proto.t_guild_info item in guildInfo)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Decodes result and the repeated t_guild_info records with the same logic as the other
    /// result-plus-guild-list readers.
    /// </summary>
    private static proto.m_guild_leave_toc Read(proto.m_guild_leave_toc instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_leave_toc();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.result = reader.ReadInt32();
                    break;
                case 2:
                    List<proto.t_guild_info> guildInfo = instance.guild_info ?? new List<proto.t_guild_info>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        proto.t_guild_info item = Read((proto.t_guild_info)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        guildInfo.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new proto.m_guild_leave_toc();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// notice is the only field. It is written as field 1 with the length-delimited wire type (key
    /// byte 0x0A) only when non-null, so a null notice produces a message containing extension data
    /// or nothing at all.
    /// </summary>
    private static void Write(proto.m_guild_change_notice_tos instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(proto.m_guild_change_notice_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_notice_tos), instance.GetType());
        }
        string notice = instance.notice;
        if (notice != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(notice, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 1 is decoded as a string. Any other number goes to extension data.
    /// </summary>
    private static proto.m_guild_change_notice_tos Read(proto.m_guild_change_notice_tos instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new proto.m_guild_change_notice_tos();
                ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                string notice = reader.ReadString();
                // Assigns only a non-null string, so an existing notice is kept otherwise.
                if (notice != null)
                {
                    instance.notice = notice;
                }
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new proto.m_guild_change_notice_tos();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
}

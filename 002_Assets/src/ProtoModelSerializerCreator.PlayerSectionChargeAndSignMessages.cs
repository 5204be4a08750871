/*
 * Serializes and deserializes a set of request and reply messages with protobuf-net's low-level
 * ProtoWriter and ProtoReader, through static Read and Write overloads chosen by message type.
 * Each Write rejects subclasses, emits its known fields in ascending field-number order, nests
 * sub-messages as length-prefixed items between StartSubItem and EndSubItem, and ends by
 * re-emitting captured unknown fields. Each Read loops over field headers until the reader returns
 * zero, creates the message on the first field it sees and registers it with NoteObject, and
 * stores unrecognised fields as extension data. When no fields arrive, Read still returns a fresh
 * empty instance. Nested state and player types are handed to the matching Read and Write
 * overloads, so the bytes inside each sub-item come from those overloads.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class ProtoModelSerializerCreator : TypeModel 
{
    /// <summary>
    /// This message has no known fields, so the loop has no switch. Every header read is treated as
    /// unknown and kept as extension data, which lets fields the client does not model survive a
    /// read.
    /// </summary>
    private static proto.m_player_section_charge_acc_tos Read(proto.m_player_section_charge_acc_tos message, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns zero at the end of the stream or of the enclosing sub-item,
        // which ends the loop. A positive value is the field number of the header just consumed.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                proto.m_player_section_charge_acc_tos created = new proto.m_player_section_charge_acc_tos();
                // NoteObject registers the new instance with the reader before any of its contents
                // are consumed, so the reader's object tracking sees it before any nested reads.
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // AppendExtensionData reads the current field's payload and attaches it to the
            // message. Skipping this call would leave the payload unread, and the next
            // ReadFieldHeader would misparse it.
            reader.AppendExtensionData(message);
        }
        // An empty payload produces no headers, so no instance was created in the loop. Creating
        // one here means the method returns non-null even for zero bytes of input.
        if (message == null)
        {
            proto.m_player_section_charge_acc_tos created = new proto.m_player_section_charge_acc_tos();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes one optional sub-message as field 1 and nothing else besides extension data.
    /// </summary>
    private static void Write(proto.m_player_section_charge_acc_toc message, ProtoWriter writer)
    {
        // The check compares exact runtime types, so a subclass instance throws here instead of
        // being written with only the base fields.
        if (message.GetType() != typeof(proto.m_player_section_charge_acc_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_section_charge_acc_toc), message.GetType());
        }
        proto.t_section_charge_state sec_charge_state = message.sec_charge_state;
        // A null sub-message writes no bytes at all. On the receiving side field 1 is then absent
        // and that reader keeps whatever value the target already had.
        if (sec_charge_state != null)
        {
            // For field 1 with the length-delimited wire type, the header is (1 << 3) | 2 = 10, a
            // single byte 0x0A.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem opens a length-prefixed region and returns a token. EndSubItem with
            // that same token closes it and settles the length, so the pair must wrap exactly the
            // nested Write call and must not be interleaved with another open token.
            SubItemToken token = ProtoWriter.StartSubItem(sec_charge_state, writer);
            Write(sec_charge_state, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields captured on an earlier read are written after the known fields, so a
        // message read and written back keeps them.
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 1 as a nested state message. Any other field number goes to extension data.
    /// </summary>
    private static proto.m_player_section_charge_acc_toc Read(proto.m_player_section_charge_acc_toc message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        proto.m_player_section_charge_acc_toc created = new proto.m_player_section_charge_acc_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // StartSubItem reads the length prefix and limits the reader to it. The nested
                    // Read's own ReadFieldHeader then returns zero at the end of the sub-message
                    // instead of running into the outer fields.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The current value is passed in, so if field 1 appears more than once the
                    // later occurrence merges into the same object instead of replacing it,
                    // following protobuf's merge rule for embedded messages.
                    proto.t_section_charge_state state = Read(message.sec_charge_state, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The returned object is stored only when non-null, so an existing value is
                    // never cleared by this path.
                    if (state != null)
                    {
                        message.sec_charge_state = state;
                    }
                    break;

                default:
                    if (message == null)
                    {
                        proto.m_player_section_charge_acc_toc created = new proto.m_player_section_charge_acc_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            proto.m_player_section_charge_acc_toc created = new proto.m_player_section_charge_acc_toc();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// This request carries no fields of its own. With no captured extension data, it serializes to
    /// zero bytes.
    /// </summary>
    private static void Write(proto.m_player_section_charge_acc_get_award_tos message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(proto.m_player_section_charge_acc_get_award_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_section_charge_acc_get_award_tos), message.GetType());
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Every field of this request is unknown to the code, so each one is captured as extension
    /// data, and an empty input still yields a new instance.
    /// </summary>
    private static proto.m_player_section_charge_acc_get_award_tos Read(proto.m_player_section_charge_acc_get_award_tos message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                proto.m_player_section_charge_acc_get_award_tos created = new proto.m_player_section_charge_acc_get_award_tos();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            proto.m_player_section_charge_acc_get_award_tos created = new proto.m_player_section_charge_acc_get_award_tos();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Field 1 is a result code and field 2 an optional nested state. Field 1 is written before
    /// field 2 to keep ascending order.
    /// </summary>
    private static void Write(proto.m_player_section_charge_acc_get_award_toc message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(proto.m_player_section_charge_acc_get_award_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_section_charge_acc_get_award_toc), message.GetType());
        }
        // The result is written unconditionally, with no default-value skip. A result of 0 still
        // costs two bytes, 0x08 0x00. A negative int32 as a varint is sign-extended to 64 bits and
        // takes ten payload bytes.
        int result = message.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        proto.t_section_charge_state sec_charge_state = message.sec_charge_state;
        if (sec_charge_state != null)
        {
            // The field-2 header with the length-delimited type is (2 << 3) | 2 = 18, the byte
            // 0x12.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(sec_charge_state, writer);
            Write(sec_charge_state, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Mirrors the Write above: field 1 is a varint result and field 2 is a nested state merged
    /// into any existing value.
    /// </summary>
    private static proto.m_player_section_charge_acc_get_award_toc Read(proto.m_player_section_charge_acc_get_award_toc message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        proto.m_player_section_charge_acc_get_award_toc created = new proto.m_player_section_charge_acc_get_award_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // A repeated field 1 overwrites the earlier value, so the last occurrence in
                    // the stream wins.
                    message.result = reader.ReadInt32();
                    break;

                case 2:
                    if (message == null)
                    {
                        proto.m_player_section_charge_acc_get_award_toc created = new proto.m_player_section_charge_acc_get_award_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // As with the other nested reads, the existing sign-state object is reused so
                    // repeated occurrences merge into it.
                    proto.t_section_charge_state state = Read(message.sec_charge_state, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (state != null)
                    {
                        message.sec_charge_state = state;
                    }
                    break;

                default:
                    if (message == null)
                    {
                        proto.m_player_section_charge_acc_get_award_toc created = new proto.m_player_section_charge_acc_get_award_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            proto.m_player_section_charge_acc_get_award_toc created = new proto.m_player_section_charge_acc_get_award_toc();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// An empty request. Only previously captured extension data, if any, reaches the writer.
    /// </summary>
    private static void Write(proto.m_player_sign_state_tos message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(proto.m_player_sign_state_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_sign_state_tos), message.GetType());
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Captures any incoming field as extension data. Zero input bytes still yield an empty
    /// instance.
    /// </summary>
    private static proto.m_player_sign_state_tos Read(proto.m_player_sign_state_tos message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                proto.m_player_sign_state_tos created = new proto.m_player_sign_state_tos();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            proto.m_player_sign_state_tos created = new proto.m_player_sign_state_tos();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes one optional nested sign state as field 1. A null value omits the field completely.
    /// </summary>
    private static void Write(proto.m_player_sign_state_toc message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(proto.m_player_sign_state_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_sign_state_toc), message.GetType());
        }
        proto.t_player_sign_state sign_state = message.sign_state;
        if (sign_state != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(sign_state, writer);
            // The nested overload writes the fields of the sign state inside the length-prefixed
            // region opened just before it.
            Write(sign_state, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Field 1 is decoded through the nested overload inside its own sub-item bounds. Other fields
    /// become extension data.
    /// </summary>
    private static proto.m_player_sign_state_toc Read(proto.m_player_sign_state_toc message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        proto.m_player_sign_state_toc created = new proto.m_player_sign_state_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The existing sign state is passed in so that a second field-1 record merges
                    // into it instead of discarding the first.
                    proto.t_player_sign_state state = Read(message.sign_state, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (state != null)
                    {
                        message.sign_state = state;
                    }
                    break;

                default:
                    if (message == null)
                    {
                        proto.m_player_sign_state_toc created = new proto.m_player_sign_state_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            proto.m_player_sign_state_toc created = new proto.m_player_sign_state_toc();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// An empty request with extension data only, like the other field-less requests above.
    /// </summary>
    private static void Write(proto.m_player_sign_tos message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(proto.m_player_sign_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_sign_tos), message.GetType());
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Any field received for this request is stored as extension data, and the result is never
    /// null.
    /// </summary>
    private static proto.m_player_sign_tos Read(proto.m_player_sign_tos message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                proto.m_player_sign_tos created = new proto.m_player_sign_tos();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            proto.m_player_sign_tos created = new proto.m_player_sign_tos();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Field layout: 1 is the result varint, 2 is repeated player records, 3 and 4 are int32
    /// varints, and 5 is repeated sign states. This is the same layout the old-sign reply uses.
    /// </summary>
    private static void Write(proto.m_player_sign_toc message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(proto.m_player_sign_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_sign_toc), message.GetType());
        }
        int result = message.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        List<proto.p_player> player_change = message.player_change;
        if (player_change != null)
        {
            // Each list element gets its own header and sub-item, the unpacked repeated encoding.
            // Three players produce three separate field-2 records, and an empty list writes
            // nothing, so on the wire it cannot be told apart from null.
            using (List<proto.p_player>.Enumerator enumerator = player_change.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    proto.p_player current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    // The nested overload is invoked per element, so the element's bytes land
                    // inside the region opened for that element alone.
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Fields 3 and 4 are written even when zero, each costing at least two bytes. They are
        // placed between the two repeated fields to keep field numbers ascending.
        int goods_tid = message.goods_tid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(goods_tid, writer);
        int goods_num = message.goods_num;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(goods_num, writer);
        List<proto.t_player_sign_state> sign_state = message.sign_state;
        if (sign_state != null)
        {
            using (List<proto.t_player_sign_state>.Enumerator enumeratorB = sign_state.GetEnumerator())
            {
                while (enumeratorB.MoveNext())
                {
                    proto.t_player_sign_state state = enumeratorB.Current;
                    // Field 5 with the length-delimited type gives the header (5 << 3) | 2 = 42,
                    // the byte 0x2A.
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(state, writer);
                    Write(state, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes the five-field reply. Repeated fields are gathered with an inner do-while that
    /// consumes consecutive records of the same number.
    /// </summary>
    private static proto.m_player_sign_toc Read(proto.m_player_sign_toc message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // These two locals are declared outside the switch because both repeated-field cases
            // reuse them.
            int fieldNumber;
            SubItemToken token;
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        proto.m_player_sign_toc created = new proto.m_player_sign_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // The result is read as a plain varint int32, and a later duplicate overwrites
                    // it.
                    message.result = reader.ReadInt32();
                    break;

                case 2:
                    if (message == null)
                    {
                        proto.m_player_sign_toc created = new proto.m_player_sign_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // Elements are appended to the list fetched from the message, with a new list
                    // used when the message has none yet.
                    List<proto.p_player> players = message.player_change;
                    if (players == null)
                    {
                        players = new List<proto.p_player>();
                    }
                    // The current field number is captured so TryReadFieldHeader consumes the next
                    // header only when it carries this same number. With headers 2, 2, 3, both
                    // players are read in this loop and header 3 is left for the outer switch.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // A null target is passed, so each element is decoded into a freshly
                        // created player instead of merging into an earlier one.
                        proto.p_player player = Read((proto.p_player)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        players.Add(player);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;

                case 3:
                    if (message == null)
                    {
                        proto.m_player_sign_toc created = new proto.m_player_sign_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // Fields 3 and 4 are independent int32 varints, each overwritten by any later
                    // duplicate in the stream.
                    message.goods_tid = reader.ReadInt32();
                    break;

                case 4:
                    if (message == null)
                    {
                        proto.m_player_sign_toc created = new proto.m_player_sign_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    message.goods_num = reader.ReadInt32();
                    break;

                case 5:
                    if (message == null)
                    {
                        proto.m_player_sign_toc created = new proto.m_player_sign_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    List<proto.t_player_sign_state> states = message.sign_state;
                    if (states == null)
                    {
                        states = new List<proto.t_player_sign_state>();
                    }
                    // Same run-length technique as for players: consecutive field-5 records are
                    // read here, and any other header is handed back to the outer loop.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // A fresh sign state is decoded per record, so each stays a separate list
                        // entry even when their contents are equal.
                        proto.t_player_sign_state state = Read((proto.t_player_sign_state)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        states.Add(state);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;

                default:
                    if (message == null)
                    {
                        proto.m_player_sign_toc created = new proto.m_player_sign_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            proto.m_player_sign_toc created = new proto.m_player_sign_toc();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Sends a single int32 day value as field 1. It is always written, so a day of 0 still
    /// produces 0x08 0x00.
    /// </summary>
    private static void Write(proto.m_player_sign_old_tos message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(proto.m_player_sign_old_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_sign_old_tos), message.GetType());
        }
        int day = message.day;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(day, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads the day from field 1, with the last occurrence winning. Any other field is preserved
    /// as extension data.
    /// </summary>
    private static proto.m_player_sign_old_tos Read(proto.m_player_sign_old_tos message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        proto.m_player_sign_old_tos created = new proto.m_player_sign_old_tos();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    message.day = reader.ReadInt32();
                    break;

                default:
                    if (message == null)
                    {
                        proto.m_player_sign_old_tos created = new proto.m_player_sign_old_tos();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            proto.m_player_sign_old_tos created = new proto.m_player_sign_old_tos();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Uses the same field numbers and wire types as the sign reply, so bytes produced by either
    /// Write decode with either Read.
    /// </summary>
    private static void Write(proto.m_player_sign_old_toc message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(proto.m_player_sign_old_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_sign_old_toc), message.GetType());
        }
        int result = message.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        // Players are written as repeated unpacked field-2 records, one sub-item each, and nothing
        // is written for an empty or null list.
        List<proto.p_player> player_change = message.player_change;
        if (player_change != null)
        {
            using (List<proto.p_player>.Enumerator enumerator = player_change.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    proto.p_player current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Fields 3 and 4 are emitted unconditionally as varints, between the two repeated groups.
        int goods_tid = message.goods_tid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(goods_tid, writer);
        int goods_num = message.goods_num;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(goods_num, writer);
        // Sign states follow as repeated field-5 records, preceded by header byte 0x2A.
        List<proto.t_player_sign_state> sign_state = message.sign_state;
        if (sign_state != null)
        {
            using (List<proto.t_player_sign_state>.Enumerator enumeratorB = sign_state.GetEnumerator())
            {
                while (enumeratorB.MoveNext())
                {
                    proto.t_player_sign_state state = enumeratorB.Current;
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(state, writer);
                    Write(state, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Mirrors the sign-reply reader case for case, including the inner do-while for consecutive
    /// repeated records.
    /// </summary>
    private static proto.m_player_sign_old_toc Read(proto.m_player_sign_old_toc message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int fieldNumber;
            SubItemToken token;
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        proto.m_player_sign_old_toc created = new proto.m_player_sign_old_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    message.result = reader.ReadInt32();
                    break;

                case 2:
                    if (message == null)
                    {
                        proto.m_player_sign_old_toc created = new proto.m_player_sign_old_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    List<proto.p_player> players = message.player_change;
                    if (players == null)
                    {
                        players = new List<proto.p_player>();
                    }
                    // TryReadFieldHeader only advances when the next header is field 2 again.
                    // Otherwise the outer loop sees that header unchanged on its next
                    // ReadFieldHeader call.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // Each player record is decoded into a new instance because null is passed
                        // as the target.
                        proto.p_player player = Read((proto.p_player)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        players.Add(player);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;

                case 3:
                    if (message == null)
                    {
                        proto.m_player_sign_old_toc created = new proto.m_player_sign_old_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // Scalars are assigned directly, so a duplicate field replaces the earlier
                    // value.
                    message.goods_tid = reader.ReadInt32();
                    break;

                case 4:
                    if (message == null)
                    {
                        proto.m_player_sign_old_toc created = new proto.m_player_sign_old_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    message.goods_num = reader.ReadInt32();
                    break;

                case 5:
                    if (message == null)
                    {
                        proto.m_player_sign_old_toc created = new proto.m_player_sign_old_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    List<proto.t_player_sign_state> states = message.sign_state;
                    if (states == null)
                    {
                        states = new List<proto.t_player_sign_state>();
                    }
                    // Consecutive field-5 records are drained here. A different header stops the
                    // inner loop without being consumed.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        proto.t_player_sign_state state = Read((proto.t_player_sign_state)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        states.Add(state);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;

                default:
                    if (message == null)
                    {
                        proto.m_player_sign_old_toc created = new proto.m_player_sign_old_toc();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            proto.m_player_sign_old_toc created = new proto.m_player_sign_old_toc();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Sends one int32 treasure id as field 1, written even when it is zero.
    /// </summary>
    private static void Write(proto.m_player_sign_get_treasure_tos message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(proto.m_player_sign_get_treasure_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_sign_get_treasure_tos), message.GetType());
        }
        int treasure_id = message.treasure_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(treasure_id, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 1 into the treasure id and keeps any other field as extension data. Zero input
    /// bytes yield a default instance.
    /// </summary>
    private static proto.m_player_sign_get_treasure_tos Read(proto.m_player_sign_get_treasure_tos message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        proto.m_player_sign_get_treasure_tos created = new proto.m_player_sign_get_treasure_tos();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    message.treasure_id = reader.ReadInt32();
                    break;

                default:
                    if (message == null)
                    {
                        proto.m_player_sign_get_treasure_tos created = new proto.m_player_sign_get_treasure_tos();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            proto.m_player_sign_get_treasure_tos created = new proto.m_player_sign_get_treasure_tos();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// The field numbers differ from the sign reply: 1 is the result, 2 is repeated players, 3 is
    /// repeated sign states and 4 is the treasure id. Reusing the sign-reply numbering here would
    /// misplace fields.
    /// </summary>
    private static void Write(proto.m_player_sign_get_treasure_toc message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(proto.m_player_sign_get_treasure_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_sign_get_treasure_toc), message.GetType());
        }
        int result = message.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        // Each player goes out as its own field-2 record with header byte 0x12. A null or empty
        // list produces no bytes.
        List<proto.p_player> player_change = message.player_change;
        if (player_change != null)
        {
            using (List<proto.p_player>.Enumerator enumerator = player_change.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    proto.p_player current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        List<proto.t_player_sign_state> sign_state = message.sign_state;
        if (sign_state != null)
        {
            using (List<proto.t_player_sign_state>.Enumerator enumeratorB = sign_state.GetEnumerator())
            {
                while (enumeratorB.MoveNext())
                {
                    proto.t_player_sign_state state = enumeratorB.Current;
                    // In this message sign states use field 3, so the header is (3 << 3) | 2 = 26,
                    // the byte 0x1A, and not the 0x2A of the sign reply.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(state, writer);
                    Write(state, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
        // The treasure id is written after the repeated sign states because its field number, 4,
        // is higher. It is emitted even when zero.
        int treasure_id = message.treasure_id;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(treasure_id, writer);
        // Captured unknown fields come last, after every known field has been written.
        ProtoWriter.AppendExtensionData(message, writer);
    }
}

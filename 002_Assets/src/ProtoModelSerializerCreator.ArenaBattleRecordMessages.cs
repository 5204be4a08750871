/*
 * Decodes and encodes arena protocol messages with protobuf-net, through one static Read or Write
 * overload per message type in a partial TypeModel class. Each Write rejects subclass instances,
 * then emits the known fields in ascending field-number order with their wire headers. It writes
 * each element of a repeated message field as its own length-delimited sub-item, using the element
 * type's Write overload, and ends by replaying stored extension data. Each Read loops over field
 * headers until the reader reports the end, creates its target lazily and registers it with
 * NoteObject, and dispatches on the field number. Unknown fields go to extension storage so a
 * later Write re-emits them.
 */
using System;
using System.Collections.Generic;

using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Decodes m_arena_challenge_result_toc: field 1 into result, field 2 into battle_result, each
    /// field-3 entry as a nested t_arena_state, and anything else into extension data. obj may be
    /// null; an instance is then created on the first field or, for an empty message, after the
    /// loop, so the return value is never null.
    /// </summary>
    private static proto.m_arena_challenge_result_toc Read(proto.m_arena_challenge_result_toc obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns the next field number, and zero or less ends the loop at the end
        // of this message or sub-item; for example, bytes 08 05 yield field number 1, and
        // ReadInt32 then returns 5.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The nested ifs dispatch on field number from 1 outward; the innermost branch,
            // reached for any number other than 1, 2 and 3, is the unknown-field case.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        // Every branch repeats this lazy creation so obj exists before any field
                        // is stored in it, and NoteObject registers the new instance with the
                        // reader before its contents are read.
                        if (obj == null)
                        {
                            proto.m_arena_challenge_result_toc created = new proto.m_arena_challenge_result_toc();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Unknown fields are not discarded but kept on obj as extension data,
                        // which ProtoWriter.AppendExtensionData writes out again when the object
                        // is encoded.
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            proto.m_arena_challenge_result_toc created = new proto.m_arena_challenge_result_toc();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        List<proto.t_arena_state> arena_state = obj.arena_state;
                        if (arena_state == null)
                        {
                            arena_state = new List<proto.t_arena_state>();
                        }
                        // The current field number is captured so the do-while keeps consuming
                        // entries of exactly this field; TryReadFieldHeader advances only when the
                        // next header carries the same number, otherwise the outer loop sees that
                        // header.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<proto.t_arena_state> list = arena_state;
                            // Each element is a length-delimited sub-message; StartSubItem
                            // confines reading to its bytes and EndSubItem moves past its end, so
                            // the element's Read stops at the element boundary rather than at the
                            // end of the outer message.
                            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            // The null is cast to t_arena_state so overload resolution picks that
                            // type's Read, which then creates a fresh element for every entry.
                            proto.t_arena_state item = Read((proto.t_arena_state)null, reader);
                            ProtoReader.EndSubItem(subItemToken, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        proto.m_arena_challenge_result_toc created = new proto.m_arena_challenge_result_toc();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // If field 2 appears more than once in a message, each ReadInt32 overwrites
                    // battle_result, so the last occurrence wins.
                    obj.battle_result = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    proto.m_arena_challenge_result_toc created = new proto.m_arena_challenge_result_toc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.result = reader.ReadInt32();
            }
        }
        // Reached when the message had no fields at all, such as a zero-length sub-item; a default
        // instance is still created and noted so callers never receive null.
        if (obj == null)
        {
            proto.m_arena_challenge_result_toc created = new proto.m_arena_challenge_result_toc();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes m_arena_challenge_time_reset_tos, which has no declared fields, so its entire output
    /// is whatever extension data obj carries. obj must not be null because GetType is called on
    /// it.
    /// </summary>
    private static void Write(proto.m_arena_challenge_time_reset_tos obj, ProtoWriter writer)
    {
        // The exact-type check throws for subclass instances, because this overload writes only
        // this type's layout and would drop anything a subclass adds.
        if (obj.GetType() != typeof(proto.m_arena_challenge_time_reset_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_challenge_time_reset_tos), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every field of this message is unknown to the decoder, so each goes straight into extension
    /// data; the loop still runs header by header so each payload is consumed before the next
    /// header is read.
    /// </summary>
    private static proto.m_arena_challenge_time_reset_tos Read(proto.m_arena_challenge_time_reset_tos obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                proto.m_arena_challenge_time_reset_tos created = new proto.m_arena_challenge_time_reset_tos();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            proto.m_arena_challenge_time_reset_tos created = new proto.m_arena_challenge_time_reset_tos();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes result as field 1, each arena_state element as field 2 and each player_change
    /// element as field 3, in that order, then appends extension data.
    /// </summary>
    private static void Write(proto.m_arena_challenge_time_reset_toc obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_challenge_time_reset_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_challenge_time_reset_toc), obj.GetType());
        }
        // Field 1 is written unconditionally, so a zero result still costs two bytes: tag byte
        // 0x08, which is (1 << 3) | 0 for varint, and value byte 0x00.
        int result = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        List<proto.t_arena_state> arena_state = obj.arena_state;
        // A null list and an empty list give identical output here, with no bytes at all for field
        // 2.
        if (arena_state != null)
        {
            List<proto.t_arena_state>.Enumerator enumerator = arena_state.GetEnumerator();
            while (enumerator.MoveNext())
            {
                proto.t_arena_state current = enumerator.Current;
                // Each element gets its own header, tag byte 0x12, which is (2 << 3) | 2 for
                // length-delimited, so the repeated field is written as one entry per element.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // StartSubItem opens a length-prefixed block for the element and EndSubItem closes
                // it once the element's own Write has produced its bytes; the two calls must stay
                // paired around the nested Write.
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                // Overload resolution on the static type t_arena_state selects that element type's
                // Write overload.
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<proto.p_player> player_change = obj.player_change;
        if (player_change != null)
        {
            List<proto.p_player>.Enumerator enumerator2 = player_change.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                proto.p_player current2 = enumerator2.Current;
                // Field 3 uses tag byte 0x1A, which is (3 << 3) | 2, and the p_player elements are
                // framed exactly like the arena_state ones.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
                Write(current2, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        // Extension data goes last, so unknown fields read earlier are re-emitted after fields 1
        // to 3, wherever they appeared in the original input.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the Write overload for this type: field 1 into result, field 2 entries as
    /// t_arena_state, field 3 entries as p_player, and other fields into extension data; a null obj
    /// is replaced by a new noted instance.
    /// </summary>
    private static proto.m_arena_challenge_time_reset_toc Read(proto.m_arena_challenge_time_reset_toc obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            proto.m_arena_challenge_time_reset_toc created = new proto.m_arena_challenge_time_reset_toc();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            proto.m_arena_challenge_time_reset_toc created = new proto.m_arena_challenge_time_reset_toc();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        List<proto.p_player> player_change = obj.player_change;
                        if (player_change == null)
                        {
                            player_change = new List<proto.p_player>();
                        }
                        // Field-3 entries that arrive back to back are gathered in this one pass;
                        // if another field sits between two of them, the outer loop comes back to
                        // this branch for the next run.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<proto.p_player> list = player_change;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            // Each p_player element starts from a null instance, so the p_player
                            // Read overload creates and notes it.
                            proto.p_player item = Read((proto.p_player)null, reader);
                            ProtoReader.EndSubItem(subItemToken, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        proto.m_arena_challenge_time_reset_toc created = new proto.m_arena_challenge_time_reset_toc();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<proto.t_arena_state> arena_state = obj.arena_state;
                    if (arena_state == null)
                    {
                        arena_state = new List<proto.t_arena_state>();
                    }
                    // The same run-gathering as for field 3, here applied to consecutive field-2
                    // entries holding t_arena_state elements.
                    int fieldNumber2 = reader.FieldNumber;
                    do
                    {
                        List<proto.t_arena_state> list2 = arena_state;
                        SubItemToken subItemToken2 = ProtoReader.StartSubItem(reader);
                        proto.t_arena_state item2 = Read((proto.t_arena_state)null, reader);
                        ProtoReader.EndSubItem(subItemToken2, reader);
                        list2.Add(item2);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber2));
                }
            }
            else
            {
                if (obj == null)
                {
                    proto.m_arena_challenge_time_reset_toc created = new proto.m_arena_challenge_time_reset_toc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.result = reader.ReadInt32();
            }
        }
        if (obj == null)
        {
            proto.m_arena_challenge_time_reset_toc created = new proto.m_arena_challenge_time_reset_toc();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Same shape as the time_reset_tos writer: no declared fields, output consists only of
    /// extension data, and a subclass instance throws before anything is written.
    /// </summary>
    private static void Write(proto.m_arena_challenge_times_reset_tos obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_challenge_times_reset_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_challenge_times_reset_tos), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Treats every incoming field as unknown and stores it on obj as extension data; an empty
    /// input yields a fresh default instance.
    /// </summary>
    private static proto.m_arena_challenge_times_reset_tos Read(proto.m_arena_challenge_times_reset_tos obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                proto.m_arena_challenge_times_reset_tos created = new proto.m_arena_challenge_times_reset_tos();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            proto.m_arena_challenge_times_reset_tos created = new proto.m_arena_challenge_times_reset_tos();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes result as field 1, arena_state entries as field 2, player_change entries as field 3,
    /// then extension data. For result 0, one arena_state element and no players, the output starts
    /// 08 00 12, followed by the element's length and bytes.
    /// </summary>
    private static void Write(proto.m_arena_challenge_times_reset_toc obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_challenge_times_reset_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_challenge_times_reset_toc), obj.GetType());
        }
        int result = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        List<proto.t_arena_state> arena_state = obj.arena_state;
        if (arena_state != null)
        {
            List<proto.t_arena_state>.Enumerator enumerator = arena_state.GetEnumerator();
            while (enumerator.MoveNext())
            {
                proto.t_arena_state current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<proto.p_player> player_change = obj.player_change;
        if (player_change != null)
        {
            List<proto.p_player>.Enumerator enumerator2 = player_change.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                proto.p_player current2 = enumerator2.Current;
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
                Write(current2, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes the layout written above; since dispatch happens on each header, fields may arrive
    /// in any order, and runs of field 2 or field 3 are appended in arrival order.
    /// </summary>
    private static proto.m_arena_challenge_times_reset_toc Read(proto.m_arena_challenge_times_reset_toc obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            proto.m_arena_challenge_times_reset_toc created = new proto.m_arena_challenge_times_reset_toc();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            proto.m_arena_challenge_times_reset_toc created = new proto.m_arena_challenge_times_reset_toc();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        List<proto.p_player> player_change = obj.player_change;
                        if (player_change == null)
                        {
                            player_change = new List<proto.p_player>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<proto.p_player> list = player_change;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            proto.p_player item = Read((proto.p_player)null, reader);
                            ProtoReader.EndSubItem(subItemToken, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        proto.m_arena_challenge_times_reset_toc created = new proto.m_arena_challenge_times_reset_toc();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<proto.t_arena_state> arena_state = obj.arena_state;
                    if (arena_state == null)
                    {
                        arena_state = new List<proto.t_arena_state>();
                    }
                    int fieldNumber2 = reader.FieldNumber;
                    do
                    {
                        List<proto.t_arena_state> list2 = arena_state;
                        SubItemToken subItemToken2 = ProtoReader.StartSubItem(reader);
                        proto.t_arena_state item2 = Read((proto.t_arena_state)null, reader);
                        ProtoReader.EndSubItem(subItemToken2, reader);
                        list2.Add(item2);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber2));
                }
            }
            else
            {
                if (obj == null)
                {
                    proto.m_arena_challenge_times_reset_toc created = new proto.m_arena_challenge_times_reset_toc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.result = reader.ReadInt32();
            }
        }
        if (obj == null)
        {
            proto.m_arena_challenge_times_reset_toc created = new proto.m_arena_challenge_times_reset_toc();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a request message with no declared fields; only the extension data on obj, if any,
    /// reaches the writer.
    /// </summary>
    private static void Write(proto.m_arena_battle_record_list_tos obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_battle_record_list_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_battle_record_list_tos), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes m_arena_battle_record_list_tos by moving every field into extension data, creating
    /// the instance on the first field or after the loop.
    /// </summary>
    private static proto.m_arena_battle_record_list_tos Read(proto.m_arena_battle_record_list_tos obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                proto.m_arena_battle_record_list_tos created = new proto.m_arena_battle_record_list_tos();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            proto.m_arena_battle_record_list_tos created = new proto.m_arena_battle_record_list_tos();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes battle_records as repeated field 1, each t_arena_battle_record in its own
    /// length-delimited sub-item with tag byte 0x0A, which is (1 &lt;&lt; 3) | 2; this message has
    /// no scalar result field.
    /// </summary>
    private static void Write(proto.m_arena_battle_record_list_toc obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_battle_record_list_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_battle_record_list_toc), obj.GetType());
        }
        // Elements are written in list order, one sub-item each, and the matching Read handles
        // them one at a time in arrival order.
        List<proto.t_arena_battle_record> battle_records = obj.battle_records;
        if (battle_records != null)
        {
            List<proto.t_arena_battle_record>.Enumerator enumerator = battle_records.GetEnumerator();
            while (enumerator.MoveNext())
            {
                proto.t_arena_battle_record current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 is the only known field: a run of consecutive field-1 entries is decoded in one
    /// do-while, and every other field number goes to extension data.
    /// </summary>
    private static proto.m_arena_battle_record_list_toc Read(proto.m_arena_battle_record_list_toc obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    proto.m_arena_battle_record_list_toc created = new proto.m_arena_battle_record_list_toc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    proto.m_arena_battle_record_list_toc created = new proto.m_arena_battle_record_list_toc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<proto.t_arena_battle_record> battle_records = obj.battle_records;
                if (battle_records == null)
                {
                    battle_records = new List<proto.t_arena_battle_record>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<proto.t_arena_battle_record> list = battle_records;
                    SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                    // Each entry is decoded as a fresh t_arena_battle_record through that type's
                    // Read overload, bounded by the surrounding sub-item.
                    proto.t_arena_battle_record item = Read((proto.t_arena_battle_record)null, reader);
                    ProtoReader.EndSubItem(subItemToken, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (obj == null)
        {
            proto.m_arena_battle_record_list_toc created = new proto.m_arena_battle_record_list_toc();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes record_id as a field-1 varint followed by extension data; a record_id of 7, for
    /// example, produces the bytes 08 07.
    /// </summary>
    private static void Write(proto.m_arena_battle_record_tos obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_battle_record_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_battle_record_tos), obj.GetType());
        }
        // record_id is written even when it is zero, giving bytes 08 00, so field 1 is always
        // present in the output.
        int record_id = obj.record_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(record_id, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes field 1 into record_id and keeps any other field as extension data; without a field
    /// 1, record_id keeps whatever value obj already had or a newly created instance holds.
    /// </summary>
    private static proto.m_arena_battle_record_tos Read(proto.m_arena_battle_record_tos obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    proto.m_arena_battle_record_tos created = new proto.m_arena_battle_record_tos();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    proto.m_arena_battle_record_tos created = new proto.m_arena_battle_record_tos();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.record_id = reader.ReadInt32();
            }
        }
        if (obj == null)
        {
            proto.m_arena_battle_record_tos created = new proto.m_arena_battle_record_tos();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes result as field 1 and each p_battle_record as a length-delimited field-2 entry with
    /// tag byte 0x12, then extension data.
    /// </summary>
    private static void Write(proto.m_arena_battle_record_toc obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_battle_record_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_battle_record_toc), obj.GetType());
        }
        int result = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        List<proto.p_battle_record> battle_record = obj.battle_record;
        if (battle_record != null)
        {
            List<proto.p_battle_record>.Enumerator enumerator = battle_record.GetEnumerator();
            while (enumerator.MoveNext())
            {
                proto.p_battle_record current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes result from field 1 and collects field-2 entries as p_battle_record elements, each
    /// decoded from a null start inside its own sub-item; other fields become extension data.
    /// </summary>
    private static proto.m_arena_battle_record_toc Read(proto.m_arena_battle_record_toc obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        proto.m_arena_battle_record_toc created = new proto.m_arena_battle_record_toc();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        proto.m_arena_battle_record_toc created = new proto.m_arena_battle_record_toc();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<proto.p_battle_record> battle_record = obj.battle_record;
                    if (battle_record == null)
                    {
                        battle_record = new List<proto.p_battle_record>();
                    }
                    // Consecutive field-2 entries are consumed here without going back to the
                    // outer dispatch; the first header with a different number ends the run and is
                    // handled by the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<proto.p_battle_record> list = battle_record;
                        SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                        proto.p_battle_record item = Read((proto.p_battle_record)null, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (obj == null)
                {
                    proto.m_arena_battle_record_toc created = new proto.m_arena_battle_record_toc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.result = reader.ReadInt32();
            }
        }
        if (obj == null)
        {
            proto.m_arena_battle_record_toc created = new proto.m_arena_battle_record_toc();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes only extension data, because this request has no declared fields; obj must be
    /// non-null and exactly of this type.
    /// </summary>
    private static void Write(proto.m_arena_change_target_tos obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_change_target_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_change_target_tos), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// All incoming fields go to extension data, and the returned object is never null, even for an
    /// empty message.
    /// </summary>
    private static proto.m_arena_change_target_tos Read(proto.m_arena_change_target_tos obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                proto.m_arena_change_target_tos created = new proto.m_arena_change_target_tos();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            proto.m_arena_change_target_tos created = new proto.m_arena_change_target_tos();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes result as field 1, then each arena_state element as field 2, and has no
    /// player_change field like the reset responses carry.
    /// </summary>
    private static void Write(proto.m_arena_change_target_toc obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_change_target_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_change_target_toc), obj.GetType());
        }
        int result = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        List<proto.t_arena_state> arena_state = obj.arena_state;
        if (arena_state != null)
        {
            List<proto.t_arena_state>.Enumerator enumerator = arena_state.GetEnumerator();
            while (enumerator.MoveNext())
            {
                proto.t_arena_state current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes result from field 1 and field-2 runs as t_arena_state elements; a field 3, which the
    /// reset responses read as player_change, is unknown here and is stored as extension data.
    /// </summary>
    private static proto.m_arena_change_target_toc Read(proto.m_arena_change_target_toc obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        proto.m_arena_change_target_toc created = new proto.m_arena_change_target_toc();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        proto.m_arena_change_target_toc created = new proto.m_arena_change_target_toc();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<proto.t_arena_state> arena_state = obj.arena_state;
                    if (arena_state == null)
                    {
                        arena_state = new List<proto.t_arena_state>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<proto.t_arena_state> list = arena_state;
                        SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                        proto.t_arena_state item = Read((proto.t_arena_state)null, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (obj == null)
                {
                    proto.m_arena_change_target_toc created = new proto.m_arena_change_target_toc();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.result = reader.ReadInt32();
            }
        }
        if (obj == null)
        {
            proto.m_arena_change_target_toc created = new proto.m_arena_change_target_toc();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Carries no declared fields, so writing it emits only the unknown fields stored on obj, after
    /// the exact-type check.
    /// </summary>
    private static void Write(proto.m_arena_battle_record_update_toc obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_battle_record_update_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_battle_record_update_toc), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every field becomes extension data on obj; reading a zero-length message still returns a new
    /// noted instance.
    /// </summary>
    private static proto.m_arena_battle_record_update_toc Read(proto.m_arena_battle_record_update_toc obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                proto.m_arena_battle_record_update_toc created = new proto.m_arena_battle_record_update_toc();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            proto.m_arena_battle_record_update_toc created = new proto.m_arena_battle_record_update_toc();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes hero_ids as repeated field 1 in unpacked form: each int gets its own 0x08 header
    /// followed by its varint, so ids 3 and 5 produce the bytes 08 03 08 05.
    /// </summary>
    private static void Write(proto.m_arena_change_defender_tos obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(proto.m_arena_change_defender_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_change_defender_tos), obj.GetType());
        }
        // A null or empty hero_ids list writes no field-1 entries, so the output holds only
        // extension data.
        List<int> hero_ids = obj.hero_ids;
        if (hero_ids != null)
        {
            List<int>.Enumerator enumerator = hero_ids.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int current = enumerator.Current;
                // WireType.Variant carries the value inline, so no sub-item or length prefix is
                // needed here, unlike the message-typed lists above.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(current, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}

/*
 * Encodes and decodes the arena defender, arena ranking and daily activity messages, plus the
 * login gift and lucky wheel state records, to and from the protobuf wire format inside a partial
 * TypeModel. Each message type has a Write overload that emits its fields in ascending
 * field-number order and then re-emits any unknown data kept from an earlier read. Each also has a
 * Read overload that loops over field headers until the reader signals the end of the current
 * message. For list fields, a parent message calls the element type's own Write or Read overload
 * between StartSubItem and EndSubItem, so nested records are length-prefixed. Read overloads
 * accept null and create the instance only when it is first needed, noting it with the reader
 * before filling it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes one repeated int field, field 1, which may arrive packed or unpacked. It returns an
    /// instance even when the input holds no fields, so callers never get null back.
    /// </summary>
    private static proto.m_arena_change_defender_tos Read(proto.m_arena_change_defender_tos object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 once the current message or sub-item has no bytes left, which
        // ends the loop. Fields are handled in whatever order they arrive on the wire.
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Any field number without its own case lands here, including numbers from a newer
                // schema. The raw field is stored as extension data on the object, so a later
                // Write can emit it again through AppendExtensionData instead of losing it.
                default:
                    {
                        // The instance is created lazily in every branch, so a caller-supplied
                        // object is filled in place and a null argument gets a fresh one.
                        // NoteObject runs right after construction, before any field value is read
                        // into it.
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_change_defender_tos();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_change_defender_tos();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        System.Collections.Generic.List<int> list = object_.hero_ids;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<int>();
                        }
                        // Repeated ints can arrive two ways. A String wire type means one
                        // length-delimited packed block; for example, bytes 0A 02 03 05 hold the
                        // values 3 and 5 under a single header. Any other wire type means one
                        // header per value, for example 08 03 08 05 for the same two values.
                        if (protoReader_.WireType == ProtoBuf.WireType.String)
                        {
                            // StartSubItem reads the block length and bounds the reader to it.
                            // HasSubValue then stays true only while bytes remain inside that
                            // block, so the inner loop stops exactly at the block's end.
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader_);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, protoReader_))
                            {
                                list.Add(protoReader_.ReadInt32());
                            }
                            // EndSubItem must close the token from StartSubItem so the reader
                            // leaves the packed block and returns to the parent message's bounds.
                            // Skipping it would leave later fields misread.
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader_);
                        }
                        else
                        {
                            // The current field number is saved so that TryReadFieldHeader
                            // consumes the next header only if it repeats this same field. A
                            // header for any other field is left in place for the outer loop to
                            // dispatch.
                            int num = protoReader_.FieldNumber;
                            // A do-while is used because the header for the first value has
                            // already been read by the outer loop. Each pass reads one varint, and
                            // the loop keeps going only while consecutive headers carry the saved
                            // number.
                            do
                            {
                                list.Add(protoReader_.ReadInt32());
                            }
                            while (protoReader_.TryReadFieldHeader(num));
                        }
                        break;
                    }
            }
        }
        // This is reached when the input has no fields at all, such as a zero-length message. In
        // that case a default instance is still created and noted, so empty input decodes to an
        // object rather than null.
        if (object_ == null)
        {
            object_ = new proto.m_arena_change_defender_tos();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }
    /// <summary>
    /// Writes result as field 1, then each hero id as its own field-2 entry, then any retained
    /// extension data.
    /// </summary>
    private static void Write(proto.m_arena_change_defender_toc object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        // Only the exact declared type is accepted. A derived instance is rejected through
        // ThrowUnexpectedSubtype before any bytes are written, so partial output never starts for
        // it.
        if (object_.GetType() != typeof(proto.m_arena_change_defender_toc))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_change_defender_toc), object_.GetType());
        }
        // result is written unconditionally, even when it is 0. For example, 0 is written as tag
        // 08 followed by 00, two bytes. Negative int32 values encode as ten-byte varints because
        // they are sign-extended to 64 bits.
        int num = object_.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter_);
        // A null list writes nothing, and so does an empty one. Each element gets its own header,
        // so ids 3 and 5 become 10 03 10 05. The matching Read accepts both this unpacked form and
        // the packed form.
        System.Collections.Generic.List<int> list = object_.hero_ids;
        if (list != null)
        {
            foreach (int num2 in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter_);
                ProtoBuf.ProtoWriter.WriteInt32(num2, protoWriter_);
            }
        }
        // Extension data is appended after the known fields. It holds any unknown fields that a
        // Read overload stored on this object, so they go back out unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// Decodes result from field 1 and the hero ids from field 2. The ids may be packed or
    /// repeated, and unknown fields are kept as extension data.
    /// </summary>
    private static proto.m_arena_change_defender_toc Read(proto.m_arena_change_defender_toc object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_change_defender_toc();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_change_defender_toc();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        // If field 1 occurs more than once, each occurrence overwrites the
                        // previous value, so the last one on the wire wins.
                        object_.result = protoReader_.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_change_defender_toc();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        System.Collections.Generic.List<int> list = object_.hero_ids;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<int>();
                        }
                        // The same packed-or-unpacked choice applies here as in the request
                        // reader, but under field 2. A packed block arrives with tag 12 and an
                        // unpacked value with tag 10.
                        if (protoReader_.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader_);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, protoReader_))
                            {
                                list.Add(protoReader_.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader_);
                        }
                        else
                        {
                            // The field number here is 2. A following field-1 header, or any other
                            // number, stops the do-while and is handled by the outer switch.
                            int num = protoReader_.FieldNumber;
                            do
                            {
                                list.Add(protoReader_.ReadInt32());
                            }
                            while (protoReader_.TryReadFieldHeader(num));
                        }
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.m_arena_change_defender_toc();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }

    /// <summary>
    /// This message declares no fields of its own, so only previously retained unknown fields are
    /// written. A freshly constructed instance produces zero bytes.
    /// </summary>
    private static void Write(proto.m_arena_rank_list_tos object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.m_arena_rank_list_tos))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_rank_list_tos), object_.GetType());
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// Only the default branch exists, so every incoming field is kept as extension data. A
    /// zero-length input still yields a new, empty instance.
    /// </summary>
    private static proto.m_arena_rank_list_tos Read(proto.m_arena_rank_list_tos object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_rank_list_tos();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.m_arena_rank_list_tos();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }
    /// <summary>
    /// Writes each ranked player as a length-delimited field-1 entry, tag 0A, in list order. A null
    /// or empty list writes no entries.
    /// </summary>
    private static void Write(proto.m_arena_rank_list_toc object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.m_arena_rank_list_toc))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_rank_list_toc), object_.GetType());
        }
        System.Collections.Generic.List<proto.t_arena_rank_player> list = object_.rank_players;
        if (list != null)
        {
            foreach (proto.t_arena_rank_player subItem_ in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter_);
                // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                // once the nested bytes are known. The two calls must stay paired around each
                // element.
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(subItem_, protoWriter_);
                // Overload resolution on the element's static type picks the t_arena_rank_player
                // writer, which emits the nested fields between the sub-item markers.
                Write(subItem_, protoWriter_);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, protoWriter_);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    private static proto.m_arena_rank_list_toc Read(proto.m_arena_rank_list_toc object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_rank_list_toc();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_rank_list_toc();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        // Values read in the loop below are added to this list, which is created
                        // here if the object's list is null.
                        System.Collections.Generic.List<proto.t_arena_rank_player> list = object_.rank_players;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<proto.t_arena_rank_player>();
                        }
                        // Each element is a separate field-1 entry, so the loop keeps reading
                        // elements only while the next header is field 1 again. Sub-messages have
                        // no packed form, so no wire type branch is needed.
                        int num = protoReader_.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader_);
                            // Passing a typed null selects the t_arena_rank_player overload and
                            // makes it build a new element for each entry. Elements never reuse or
                            // merge into earlier ones.
                            proto.t_arena_rank_player item = Read((proto.t_arena_rank_player)null, protoReader_);
                            // Closing the sub-item moves the reader back to the parent's bounds.
                            // This must happen before the next header is tried, or that header
                            // would be read from inside the element.
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader_);
                            list.Add(item);
                        }
                        while (protoReader_.TryReadFieldHeader(num));
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.m_arena_rank_list_toc();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }

    /// <summary>
    /// Writes player_id as field 1 (tag 08), followed by retained extension data. A player_id of 0
    /// is still written.
    /// </summary>
    private static void Write(proto.m_arena_rank_player_tos object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.m_arena_rank_player_tos))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_rank_player_tos), object_.GetType());
        }
        int num = object_.player_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter_);
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// Reads player_id from field 1 and keeps every other field as extension data. Missing fields
    /// leave player_id at whatever the instance already held.
    /// </summary>
    private static proto.m_arena_rank_player_tos Read(proto.m_arena_rank_player_tos object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_rank_player_tos();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_rank_player_tos();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.player_id = protoReader_.ReadInt32();
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.m_arena_rank_player_tos();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }
    /// <summary>
    /// Writes result as field 1, then each t_arena_target as a length-delimited field-2 entry with
    /// tag 12, then any retained extension data.
    /// </summary>
    private static void Write(proto.m_arena_rank_player_toc object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.m_arena_rank_player_toc))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_rank_player_toc), object_.GetType());
        }
        int num = object_.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter_);
        // The list is walked in order, and each entry is emitted under its own header with its own
        // length prefix. Null and empty lists both write nothing beyond result.
        System.Collections.Generic.List<proto.t_arena_target> list = object_.arena_rank_player;
        if (list != null)
        {
            foreach (proto.t_arena_target subItem_ in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, protoWriter_);
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(subItem_, protoWriter_);
                Write(subItem_, protoWriter_);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, protoWriter_);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// Reads result from field 1 and a sequence of nested t_arena_target records from field 2. Each
    /// nested record is decoded by its own Read overload inside a sub-item.
    /// </summary>
    private static proto.m_arena_rank_player_toc Read(proto.m_arena_rank_player_toc object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_rank_player_toc();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_rank_player_toc();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.result = protoReader_.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_arena_rank_player_toc();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        System.Collections.Generic.List<proto.t_arena_target> list = object_.arena_rank_player;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<proto.t_arena_target>();
                        }
                        // The loop runs only while consecutive headers carry field number 2. A
                        // later field-2 run that comes after some other field goes back through
                        // the outer switch and enters this case again.
                        int num = protoReader_.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader_);
                            // The typed null cast picks the t_arena_target reader, which returns a
                            // new instance per entry even if that entry is empty.
                            proto.t_arena_target item = Read((proto.t_arena_target)null, protoReader_);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader_);
                            list.Add(item);
                        }
                        while (protoReader_.TryReadFieldHeader(num));
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.m_arena_rank_player_toc();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }

    /// <summary>
    /// Writes all five int fields in field-number order, with no skipping of zeros. For example,
    /// state 1, activity_id 7, num 3, max_num 5 and other 0 give 08 01 10 07 18 03 20 05 28 00, ten
    /// bytes in total.
    /// </summary>
    private static void Write(proto.t_daily_activity object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.t_daily_activity))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_daily_activity), object_.GetType());
        }
        // Each value is read into a local before its header is written, and every value is written
        // as a signed int32 varint. A negative field therefore takes ten bytes on the wire.
        int num = object_.state;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter_);
        int num2 = object_.activity_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num2, protoWriter_);
        int num3 = object_.num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num3, protoWriter_);
        int num4 = object_.max_num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num4, protoWriter_);
        int num5 = object_.other;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num5, protoWriter_);
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// Reads the five int fields from field numbers 1 to 5 in any order. Fields absent from the
    /// input keep the values the instance already had, and unknown numbers become extension data.
    /// </summary>
    private static proto.t_daily_activity Read(proto.t_daily_activity object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_daily_activity();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_daily_activity();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        // Each case assigns directly, so a repeated field number overwrites the
                        // earlier value.
                        object_.state = protoReader_.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_daily_activity();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.activity_id = protoReader_.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_daily_activity();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.num = protoReader_.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_daily_activity();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.max_num = protoReader_.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_daily_activity();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.other = protoReader_.ReadInt32();
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.t_daily_activity();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }

    /// <summary>
    /// Writes act_value as field 1, then each award id as a separate unpacked field-2 entry, then
    /// extension data.
    /// </summary>
    private static void Write(proto.t_daily_activity_state object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.t_daily_activity_state))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_daily_activity_state), object_.GetType());
        }
        int num = object_.act_value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter_);
        // A null award_id_list and an empty one produce the same output: no field-2 entries at
        // all.
        System.Collections.Generic.List<int> list = object_.award_id_list;
        if (list != null)
        {
            foreach (int num2 in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter_);
                ProtoBuf.ProtoWriter.WriteInt32(num2, protoWriter_);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// Reads act_value from field 1 and award ids from field 2 in either packed or unpacked form.
    /// Other fields are kept as extension data.
    /// </summary>
    private static proto.t_daily_activity_state Read(proto.t_daily_activity_state object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_daily_activity_state();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_daily_activity_state();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.act_value = protoReader_.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_daily_activity_state();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        System.Collections.Generic.List<int> list = object_.award_id_list;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<int>();
                        }
                        // A String wire type means the ids come as one packed block bounded by its
                        // length. Otherwise each id has its own header, and the do-while below
                        // gathers consecutive ones.
                        if (protoReader_.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader_);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, protoReader_))
                            {
                                list.Add(protoReader_.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader_);
                        }
                        else
                        {
                            // The saved number is 2, so TryReadFieldHeader stops the run at the
                            // first header for any other field.
                            int num = protoReader_.FieldNumber;
                            do
                            {
                                list.Add(protoReader_.ReadInt32());
                            }
                            while (protoReader_.TryReadFieldHeader(num));
                        }
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.t_daily_activity_state();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }

    /// <summary>
    /// Writes day as field 1 (tag 08) and state as field 2 (tag 10), both always written, followed
    /// by retained extension data.
    /// </summary>
    private static void Write(proto.t_day_login_gift_state object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.t_day_login_gift_state))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_day_login_gift_state), object_.GetType());
        }
        int num = object_.day;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter_);
        int num2 = object_.state;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num2, protoWriter_);
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// Reads day and state from fields 1 and 2. If a field appears more than once, the last value
    /// wins, and any other field is kept as extension data.
    /// </summary>
    private static proto.t_day_login_gift_state Read(proto.t_day_login_gift_state object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_day_login_gift_state();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_day_login_gift_state();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.day = protoReader_.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_day_login_gift_state();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.state = protoReader_.ReadInt32();
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.t_day_login_gift_state();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }

    /// <summary>
    /// Writes end_time, times and star as fields 1 to 3, in that order, each as an int32 varint,
    /// followed by extension data.
    /// </summary>
    private static void Write(proto.t_lucky_wheel_state object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.t_lucky_wheel_state))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_lucky_wheel_state), object_.GetType());
        }
        // end_time is carried as an int32 varint like the other fields. Zero costs one byte after
        // the tag, and a negative value costs ten.
        int num = object_.end_time;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter_);
        int num2 = object_.times;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num2, protoWriter_);
        int num3 = object_.star;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num3, protoWriter_);
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// Reads end_time, times and star from fields 1 to 3. Absent fields leave the instance's
    /// existing values unchanged.
    /// </summary>
    private static proto.t_lucky_wheel_state Read(proto.t_lucky_wheel_state object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_lucky_wheel_state();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_lucky_wheel_state();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.end_time = protoReader_.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_lucky_wheel_state();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.times = protoReader_.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.t_lucky_wheel_state();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.star = protoReader_.ReadInt32();
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.t_lucky_wheel_state();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }

    /// <summary>
    /// This message declares no fields, so Write emits only retained unknown fields. A new instance
    /// therefore serializes to zero bytes.
    /// </summary>
    private static void Write(proto.m_daily_activity_list_tos object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.m_daily_activity_list_tos))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_daily_activity_list_tos), object_.GetType());
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// With only the default branch, every field on the wire is stored as extension data. An empty
    /// input still returns a newly created instance.
    /// </summary>
    private static proto.m_daily_activity_list_tos Read(proto.m_daily_activity_list_tos object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_daily_activity_list_tos();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.m_daily_activity_list_tos();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }
    /// <summary>
    /// Each t_daily_activity is written as a length-delimited field-1 entry, tag 0A, through the
    /// t_daily_activity Write overload above. For example, the ten-byte activity shown there
    /// becomes 0A 0A followed by those ten bytes.
    /// </summary>
    private static void Write(proto.m_daily_activity_list_toc object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.m_daily_activity_list_toc))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_daily_activity_list_toc), object_.GetType());
        }
        System.Collections.Generic.List<proto.t_daily_activity> list = object_.daily_activity_list;
        if (list != null)
        {
            foreach (proto.t_daily_activity subItem_ in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter_);
                // The sub-item token ties the length prefix to exactly the bytes the nested Write
                // emits. Adding writes between StartSubItem and EndSubItem would change the
                // recorded length.
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(subItem_, protoWriter_);
                Write(subItem_, protoWriter_);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, protoWriter_);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// Reads a run of nested t_daily_activity records from field 1. Each record is decoded by the
    /// t_daily_activity Read overload within its own sub-item bounds.
    /// </summary>
    private static proto.m_daily_activity_list_toc Read(proto.m_daily_activity_list_toc object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_daily_activity_list_toc();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_daily_activity_list_toc();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        System.Collections.Generic.List<proto.t_daily_activity> list = object_.daily_activity_list;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<proto.t_daily_activity>();
                        }
                        // The loop continues only while the next header is field 1 again, so a
                        // list interrupted by another field resumes when field 1 reappears.
                        int num = protoReader_.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader_);
                            // Inside the sub-item, the nested reader's own header loop ends at the
                            // element's length limit rather than at the end of the outer message.
                            proto.t_daily_activity item = Read((proto.t_daily_activity)null, protoReader_);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader_);
                            list.Add(item);
                        }
                        while (protoReader_.TryReadFieldHeader(num));
                        break;
                    }
            }
        }
        if (object_ == null)
        {
            object_ = new proto.m_daily_activity_list_toc();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }

    /// <summary>
    /// Writes activity_id as field 1 (tag 08), even when it is 0, followed by retained extension
    /// data.
    /// </summary>
    private static void Write(proto.m_daily_activity_finish_tos object_, ProtoBuf.ProtoWriter protoWriter_)
    {
        if (object_.GetType() != typeof(proto.m_daily_activity_finish_tos))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_daily_activity_finish_tos), object_.GetType());
        }
        int num = object_.activity_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter_);
        ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter_);
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, protoWriter_);
    }
    /// <summary>
    /// Reads activity_id from field 1, where the last occurrence wins. Unknown fields are stored as
    /// extension data.
    /// </summary>
    private static proto.m_daily_activity_finish_tos Read(proto.m_daily_activity_finish_tos object_, ProtoBuf.ProtoReader protoReader_)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader_.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_daily_activity_finish_tos();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        protoReader_.AppendExtensionData(object_);
                        break;
                    }
                case 1:
                    {
                        if (object_ == null)
                        {
                            object_ = new proto.m_daily_activity_finish_tos();
                            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
                        }
                        object_.activity_id = protoReader_.ReadInt32();
                        break;
                    }
            }
        }
        // This creates a default instance when the input had no fields, so a zero-length finish
        // request decodes with activity_id left at its default.
        if (object_ == null)
        {
            object_ = new proto.m_daily_activity_finish_tos();
            ProtoBuf.ProtoReader.NoteObject(object_, protoReader_);
        }
        return object_;
    }
}

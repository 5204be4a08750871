/*
 * Encodes and decodes the chat message types in the proto namespace to and from the protobuf wire
 * format, as static Write and Read overload pairs on the partial TypeModel. Each Write emits the
 * known fields in ascending field order, nests child messages as length-prefixed sub-items, and
 * finally re-emits any unknown fields kept from an earlier read. Each Read loops over field
 * headers, creates its target lazily on the first field, and stores field numbers it does not
 * recognise as extension data, so a read followed by a write keeps them. The container messages
 * call the t_chat_msg, t_chat_channel_times and p_player overloads for their elements, picked by
 * overload on the element type.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using proto;
public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the ten known fields in the order 1 to 10. The int fields are written whatever their
    /// value, so a zero still costs two bytes (tag plus one varint byte). The three string fields
    /// are skipped only when null; an empty string is still written as a tag plus a length of 0.
    /// </summary>
    static void Write(proto.t_chat_msg value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type passes this check, and an instance of any derived type throws. A
        // null value already fails at GetType with a NullReferenceException, so callers must pass
        // a non-null object.
        if(value.GetType() != typeof(proto.t_chat_msg)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_chat_msg), value.GetType());
        int writeValue;
        writeValue = value.msg_id; // field 1, wire-type 0(对应类型为int32)
        {
            // The tag byte is (field number << 3) | wire type. For field 1 as a varint that is (1
            // << 3) | 0 = 8, written as the single byte 0x08.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // WriteInt32 uses varint encoding. For example, 150 becomes the two bytes 0x96 0x01. A
            // negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        writeValue = value.channel; // field 2, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        writeValue = value.player_id; // field 3, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        writeValue = value.level; // field 4, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        string stringWriteValue;
        stringWriteValue = value.nick; // field 5, wire-type 2(对应类型为string)
        // A null nick leaves field 5 out of the output entirely, and on reading it back the
        // property keeps whatever default the new object has.
        if(stringWriteValue != null)
        {
            // Length-delimited tag: (5 << 3) | 2 = 42, i.e. byte 0x2A, followed by the UTF-8 byte
            // length and the bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString((string)stringWriteValue, writer);
        }
        writeValue = value.avatar; // field 6, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        stringWriteValue = value.guild_name; // field 7, wire-type 2(对应类型为string)
        if(stringWriteValue != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString((string)stringWriteValue, writer);
        }
        writeValue = value.send_time; // field 8, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        stringWriteValue = value.content; // field 9, wire-type 2(对应类型为string)
        if(stringWriteValue != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString((string)stringWriteValue, writer);
        }
        writeValue = value.type; // field 10, wire-type 0(对应类型为int32)
        {
            // Field 10 gives tag (10 << 3) | 0 = 80, which still fits in one byte. Field numbers
            // from 16 upward would need a two-byte tag.
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        // Writes back, after all known fields, any fields that the default branch of the matching
        // Read stored on this object, so unknown data survives a read/write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Merges fields from the reader into value, or into a new instance when value is null, and
    /// returns that object. The loop ends when ReadFieldHeader returns 0, which happens at the end
    /// of the data or at the end of the enclosing sub-item when called from a container's Read.
    /// </summary>
    static proto.t_chat_msg Read(proto.t_chat_msg value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                // The object is created only when the first field arrives and is then registered
                // with the reader through NoteObject before any field is stored. The same guard
                // appears in every case, because any field number can come first.
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                // If field 1 appears more than once, each read overwrites the last, so the final
                // occurrence wins.
                value.msg_id = reader.ReadInt32();
                break;

                case 2:
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.channel = reader.ReadInt32();
                break;

                case 3:
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.player_id = reader.ReadInt32();
                break;

                case 4:
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.level = reader.ReadInt32();
                break;

                case 5:
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                string nickValue;
                nickValue = reader.ReadString();
                // A null result does not clear a nick that is already set on a passed-in value.
                if (nickValue != null) value.nick = nickValue;
                break;

                case 6:
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.avatar = reader.ReadInt32();
                break;

                case 7:
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                string guildNameValue;
                guildNameValue = reader.ReadString();
                if (guildNameValue != null) value.guild_name = guildNameValue;
                break;

                case 8:
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.send_time = reader.ReadInt32();
                break;

                case 9:
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                string contentValue;
                contentValue = reader.ReadString();
                if (contentValue != null) value.content = contentValue;
                break;

                case 10:
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.type = reader.ReadInt32();
                break;

                // An unrecognised field number is not skipped but handed to AppendExtensionData,
                // which keeps its raw data on the object for the Write overload to emit again.
                default:
                if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                reader.AppendExtensionData(value);
                break; // default
            }
        }
        // With no fields at all, such as an empty sub-item, the method still returns a new object
        // with default values rather than null. The container Reads rely on this when they add the
        // result to a list.
        if (value == null) { value = new proto.t_chat_msg(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// Writes both int fields unconditionally. For channel 3 and times 5 the output is 08 03 10 05,
    /// four bytes, because field 2 as a varint has tag (2 &lt;&lt; 3) | 0 = 0x10.
    /// </summary>
    static void Write(proto.t_chat_channel_times value, ProtoBuf.ProtoWriter writer)
    {
        if(value.GetType() != typeof(proto.t_chat_channel_times)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_chat_channel_times), value.GetType());
        int writeValue;
        writeValue = value.channel; // field 1, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        writeValue = value.times; // field 2, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Follows the same header loop as the t_chat_msg reader. Called with null from the container
    /// Reads, it builds one element per length-prefixed sub-item.
    /// </summary>
    static proto.t_chat_channel_times Read(proto.t_chat_channel_times value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                if (value == null) { value = new proto.t_chat_channel_times(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.channel = reader.ReadInt32();
                break;

                case 2:
                if (value == null) { value = new proto.t_chat_channel_times(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.times = reader.ReadInt32();
                break;

                default:
                if (value == null) { value = new proto.t_chat_channel_times(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                reader.AppendExtensionData(value);
                break; // default
            }
        }
        if (value == null) { value = new proto.t_chat_channel_times(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// Writes notice_id, then each args entry as its own field 2. A null list and an empty list
    /// both write nothing for field 2.
    /// </summary>
    static void Write(proto.m_chat_notice_toc value, ProtoBuf.ProtoWriter writer)
    {
        if(value.GetType() != typeof(proto.m_chat_notice_toc)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_chat_notice_toc), value.GetType());
        int writeValue;
        writeValue = value.notice_id; // field 1, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        System.Collections.Generic.List<string> writeList;
        writeList = value.args; // field 2, wire-type 2(对应类型为List`1)
        // Strings are not packed: every item repeats the header. For ["a", "bc"] the bytes are 12
        // 01 61 12 02 62 63, where 0x12 is (2 << 3) | 2.
        if(writeList != null) foreach(var item in writeList)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(item, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    static proto.m_chat_notice_toc Read(proto.m_chat_notice_toc value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                if (value == null) { value = new proto.m_chat_notice_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.notice_id = reader.ReadInt32();
                break;

                // Handles a run of repeated field 2 entries in one pass rather than once per outer
                // loop iteration.
                case 2:
                if (value == null) { value = new proto.m_chat_notice_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                System.Collections.Generic.List<string> argsList;
                argsList = (value.args ?? new System.Collections.Generic.List<string>());
                int argsField;
                // The field number is captured once before the loop, because TryReadFieldHeader
                // compares each following header against it.
                argsField = reader.FieldNumber;
                // The outer loop has already consumed the first header, so the first string is
                // read unconditionally. TryReadFieldHeader then consumes the next header only when
                // it carries the same field number. Otherwise it leaves that header for the outer
                // loop, so interleaved fields still reach their own cases.
                do argsList.Add(reader.ReadString());
                while (reader.TryReadFieldHeader(argsField));
                break;

                default:
                if (value == null) { value = new proto.m_chat_notice_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                reader.AppendExtensionData(value);
                break; // default
            }
        }
        if (value == null) { value = new proto.m_chat_notice_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// Both fields are optional strings. When both are null and there is no extension data, the
    /// message is written as zero bytes.
    /// </summary>
    static void Write(proto.m_chat_notice_string_toc value, ProtoBuf.ProtoWriter writer)
    {
        if(value.GetType() != typeof(proto.m_chat_notice_string_toc)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_chat_notice_string_toc), value.GetType());
        string stringWriteValue;
        stringWriteValue = value.notice_str; // field 1, wire-type 2(对应类型为string)
        if(stringWriteValue != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString((string)stringWriteValue, writer);
        }
        stringWriteValue = value.link_str; // field 2, wire-type 2(对应类型为string)
        if(stringWriteValue != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString((string)stringWriteValue, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    static proto.m_chat_notice_string_toc Read(proto.m_chat_notice_string_toc value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // A null string read does not replace a notice_str that is already set on a
                // passed-in value. The same holds for link_str in case 2.
                case 1:
                if (value == null) { value = new proto.m_chat_notice_string_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                string noticeStrValue;
                noticeStrValue = reader.ReadString();
                if (noticeStrValue != null) value.notice_str = noticeStrValue;
                break;

                case 2:
                if (value == null) { value = new proto.m_chat_notice_string_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                string linkStrValue;
                linkStrValue = reader.ReadString();
                if (linkStrValue != null) value.link_str = linkStrValue;
                break;

                default:
                if (value == null) { value = new proto.m_chat_notice_string_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                reader.AppendExtensionData(value);
                break; // default
            }
        }
        if (value == null) { value = new proto.m_chat_notice_string_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// Two int fields are always written, then content only when it is non-null, and then any
    /// retained unknown fields.
    /// </summary>
    static void Write(proto.m_chat_chat_tos value, ProtoBuf.ProtoWriter writer)
    {
        if(value.GetType() != typeof(proto.m_chat_chat_tos)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_chat_chat_tos), value.GetType());
        int writeValue;
        writeValue = value.channel; // field 1, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        writeValue = value.player_id; // field 2, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        string stringWriteValue;
        stringWriteValue = value.content; // field 3, wire-type 2(对应类型为string)
        if(stringWriteValue != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString((string)stringWriteValue, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads channel and player_id as plain varints and keeps a non-null content; any other field
    /// number is stored as extension data.
    /// </summary>
    static proto.m_chat_chat_tos Read(proto.m_chat_chat_tos value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                if (value == null) { value = new proto.m_chat_chat_tos(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.channel = reader.ReadInt32();
                break;

                case 2:
                if (value == null) { value = new proto.m_chat_chat_tos(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.player_id = reader.ReadInt32();
                break;

                case 3:
                if (value == null) { value = new proto.m_chat_chat_tos(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                string contentValue;
                contentValue = reader.ReadString();
                if (contentValue != null) value.content = contentValue;
                break;

                default:
                if (value == null) { value = new proto.m_chat_chat_tos(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                reader.AppendExtensionData(value);
                break; // default
            }
        }
        if (value == null) { value = new proto.m_chat_chat_tos(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// Writes result and channel unconditionally, then every player_change entry as field 3 and
    /// every channel_times entry as field 4. Each entry is a separate length-delimited sub-message.
    /// </summary>
    static void Write(proto.m_chat_chat_toc value, ProtoBuf.ProtoWriter writer)
    {
        if(value.GetType() != typeof(proto.m_chat_chat_toc)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_chat_chat_toc), value.GetType());
        int writeValue;
        writeValue = value.result; // field 1, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        writeValue = value.channel; // field 2, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        System.Collections.Generic.List<proto.p_player> listWriteValue;
        listWriteValue = value.player_change; // field 3, wire-type 2(对应类型为List`1)
        if(listWriteValue != null) foreach(var item in listWriteValue)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            // StartSubItem opens the length-delimited body and returns a token. The element's own
            // Write fills the body, and EndSubItem with that token closes it, so the length prefix
            // matches the bytes written. Each Start must be paired with its End in nested order.
            var writeToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
            // Resolves to the p_player overload by the static element type.
            Write(item, writer);
            ProtoBuf.ProtoWriter.EndSubItem(writeToken, writer);
        }
        System.Collections.Generic.List<proto.t_chat_channel_times> timesWriteValue;
        timesWriteValue = value.channel_times; // field 4, wire-type 2(对应类型为List`1)
        if(timesWriteValue != null) foreach(var item in timesWriteValue)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            var writeToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
            // Here the element type picks the t_chat_channel_times overload, which writes channel
            // and times inside this sub-item.
            Write(item, writer);
            ProtoBuf.ProtoWriter.EndSubItem(writeToken, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads the two ints directly and delegates each repeated sub-message to the element type's
    /// Read inside a StartSubItem/EndSubItem pair.
    /// </summary>
    static proto.m_chat_chat_toc Read(proto.m_chat_chat_toc value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                if (value == null) { value = new proto.m_chat_chat_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.result = reader.ReadInt32();
                break;

                case 2:
                if (value == null) { value = new proto.m_chat_chat_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.channel = reader.ReadInt32();
                break;

                case 3:
                if (value == null) { value = new proto.m_chat_chat_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                System.Collections.Generic.List<proto.p_player> playerChangeList;
                playerChangeList = (value.player_change ?? new System.Collections.Generic.List<proto.p_player>());
                int playerChangeField;
                playerChangeField = reader.FieldNumber;
                do
                {
                    // StartSubItem bounds the reader to this element's length prefix, so the
                    // nested Read's header loop stops at the element's end instead of running into
                    // the rest of this message.
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes the element Read build a fresh object for every entry,
                    // rather than merging consecutive entries into one.
                    var player = Read((proto.p_player)null, reader);
                    // EndSubItem checks that the nested Read consumed exactly the element's length
                    // and restores the outer bounds before the next header is tried.
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    playerChangeList.Add(player);
                }
                while (reader.TryReadFieldHeader(playerChangeField));
                break;

                case 4:
                if (value == null) { value = new proto.m_chat_chat_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                System.Collections.Generic.List<proto.t_chat_channel_times> channelTimesList;
                channelTimesList = (value.channel_times ?? new System.Collections.Generic.List<proto.t_chat_channel_times>());
                int channelTimesField;
                channelTimesField = reader.FieldNumber;
                do
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // As with the players, each channel_times entry gets its own object from the
                    // t_chat_channel_times Read, bounded by its sub-item.
                    var channelTimes = Read((proto.t_chat_channel_times)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    channelTimesList.Add(channelTimes);
                }
                while (reader.TryReadFieldHeader(channelTimesField));
                break;

                default:
                if (value == null) { value = new proto.m_chat_chat_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                reader.AppendExtensionData(value);
                break; // default
            }
        }
        if (value == null) { value = new proto.m_chat_chat_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// Wraps a single t_chat_msg as field 1. A null msg omits the field, and the reader then
    /// returns a wrapper whose msg was never assigned.
    /// </summary>
    static void Write(proto.m_chat_msg_toc value, ProtoBuf.ProtoWriter writer)
    {
        if(value.GetType() != typeof(proto.m_chat_msg_toc)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_chat_msg_toc), value.GetType());
        proto.t_chat_msg objectWriteValue;
        objectWriteValue = value.msg; // field 1, wire-type 2(对应类型为t_chat_msg)
        if(objectWriteValue != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The nested t_chat_msg is written as a length-prefixed body between the token pair,
            // using the t_chat_msg Write overload.
            var writeToken = ProtoBuf.ProtoWriter.StartSubItem(objectWriteValue, writer);
            Write(objectWriteValue, writer);
            ProtoBuf.ProtoWriter.EndSubItem(writeToken, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    static proto.m_chat_msg_toc Read(proto.m_chat_msg_toc value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // A single embedded message rather than a list, so no do/while loop is needed.
                case 1:
                if (value == null) { value = new proto.m_chat_msg_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                proto.t_chat_msg msgReadValue;
                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The current value.msg is passed in, so when field 1 occurs twice the second body
                // merges into the same object: ints are overwritten and null strings are kept, as
                // the t_chat_msg Read does.
                msgReadValue = Read(value.msg, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The t_chat_msg Read never returns null, so this assignment always runs and also
                // covers the case where value.msg was null before.
                if (msgReadValue != null) value.msg = msgReadValue;
                break;

                default:
                if (value == null) { value = new proto.m_chat_msg_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                reader.AppendExtensionData(value);
                break; // default
            }
        }
        if (value == null) { value = new proto.m_chat_msg_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// The single int field is written even when it is 0, so the message is never empty on the
    /// wire.
    /// </summary>
    static void Write(proto.m_chat_channel_open_tos value, ProtoBuf.ProtoWriter writer)
    {
        if(value.GetType() != typeof(proto.m_chat_channel_open_tos)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_chat_channel_open_tos), value.GetType());
        int writeValue;
        writeValue = value.msg_id_start; // field 1, wire-type 0(对应类型为int32)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((int)writeValue, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads msg_id_start as a varint; any other field number is kept as extension data.
    /// </summary>
    static proto.m_chat_channel_open_tos Read(proto.m_chat_channel_open_tos value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                if (value == null) { value = new proto.m_chat_channel_open_tos(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                value.msg_id_start = reader.ReadInt32();
                break;

                default:
                if (value == null) { value = new proto.m_chat_channel_open_tos(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                reader.AppendExtensionData(value);
                break; // default
            }
        }
        if (value == null) { value = new proto.m_chat_channel_open_tos(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// Writes every t_chat_msg in msg as repeated field 1, then every channel_times entry as field
    /// 2. Each element is a nested, length-prefixed message.
    /// </summary>
    static void Write(proto.m_chat_channel_open_toc value, ProtoBuf.ProtoWriter writer)
    {
        if(value.GetType() != typeof(proto.m_chat_channel_open_toc)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_chat_channel_open_toc), value.GetType());
        System.Collections.Generic.List<proto.t_chat_msg> listWriteValue;
        listWriteValue = value.msg; // field 1, wire-type 2(对应类型为List`1)
        if(listWriteValue != null) foreach(var item in listWriteValue)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var writeToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
            // Dispatches to the t_chat_msg overload, which rejects subclasses and writes all ten
            // fields of the element.
            Write(item, writer);
            ProtoBuf.ProtoWriter.EndSubItem(writeToken, writer);
        }
        System.Collections.Generic.List<proto.t_chat_channel_times> timesWriteValue;
        timesWriteValue = value.channel_times; // field 2, wire-type 2(对应类型为List`1)
        if(timesWriteValue != null) foreach(var item in timesWriteValue)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var writeToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoBuf.ProtoWriter.EndSubItem(writeToken, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Builds elements one sub-item at a time for both repeated fields. An empty input still
    /// returns a non-null object whose list properties were never assigned.
    /// </summary>
    static proto.m_chat_channel_open_toc Read(proto.m_chat_channel_open_toc value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                if (value == null) { value = new proto.m_chat_channel_open_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                System.Collections.Generic.List<proto.t_chat_msg> msgList;
                msgList = (value.msg ?? new System.Collections.Generic.List<proto.t_chat_msg>());
                int msgField;
                msgField = reader.FieldNumber;
                do
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A null argument gives each entry its own new t_chat_msg, so one message in
                    // the list never carries over fields from the entry before it.
                    var chatMsg = Read((proto.t_chat_msg)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    msgList.Add(chatMsg);
                }
                while (reader.TryReadFieldHeader(msgField));
                break;

                case 2:
                if (value == null) { value = new proto.m_chat_channel_open_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                System.Collections.Generic.List<proto.t_chat_channel_times> channelTimesList;
                channelTimesList = (value.channel_times ?? new System.Collections.Generic.List<proto.t_chat_channel_times>());
                int channelTimesField;
                channelTimesField = reader.FieldNumber;
                do
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Same bounded sub-item read as for the msg entries, this time for
                    // t_chat_channel_times elements.
                    var channelTimes = Read((proto.t_chat_channel_times)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    channelTimesList.Add(channelTimes);
                }
                while (reader.TryReadFieldHeader(channelTimesField));
                break;

                default:
                if (value == null) { value = new proto.m_chat_channel_open_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                reader.AppendExtensionData(value);
                break; // default
            }
        }
        if (value == null) { value = new proto.m_chat_channel_open_toc(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
    /// <summary>
    /// The message has no known fields, so only retained extension data is written. A fresh
    /// instance serialises to zero bytes.
    /// </summary>
    static void Write(proto.m_chat_channel_close_tos value, ProtoBuf.ProtoWriter writer)
    {
        if(value.GetType() != typeof(proto.m_chat_channel_close_tos)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_chat_channel_close_tos), value.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// With no known fields, every header in the input is treated as unknown and kept as extension
    /// data, and the loop still runs to the end of the data.
    /// </summary>
    static proto.m_chat_channel_close_tos Read(proto.m_chat_channel_close_tos value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The object is still created lazily, here on the first unknown field, with the same
            // NoteObject registration as in the other readers.
            if (value == null) { value = new proto.m_chat_channel_close_tos(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
            reader.AppendExtensionData(value);
        }
        // Empty input, the normal case for this message, yields a new instance rather than null.
        if (value == null) { value = new proto.m_chat_channel_close_tos(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }
}

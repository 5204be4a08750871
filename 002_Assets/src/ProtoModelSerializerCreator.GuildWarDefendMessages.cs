/*
 * Converts the guild-war defence request and response message classes in the proto namespace to
 * and from the protobuf wire format, using static Write and Read overloads on a partial TypeModel
 * class. Each Write first rejects any runtime type other than the exact declared class. It then
 * emits every scalar field as a varint in ascending field-number order, even when the value is
 * zero, writes repeated fields with one header per element, and finally appends any unknown fields
 * kept on the message. Each Read loops over field headers until the reader reports none, creates
 * the message the first time any field arrives, and sends unrecognised field numbers into the
 * message's extension data so a later Write can emit them again. Repeated integer fields are
 * accepted in both packed and unpacked form, and the nested player list passes each element to the
 * proto.p_player overloads inside sub-item calls that manage the length prefix.
 */
using global::System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes defend_id as field 1 and max_player as field 2, both as varints. For example,
    /// defend_id 300 and max_player 5 encode as 08 AC 02 10 05: each header byte is (field &lt;&lt;
    /// 3) | 0, and 300 spreads over two varint bytes.
    /// </summary>
    private static void Write(proto.m_guild_war_defender_limit_tos message, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact class is accepted, because this method writes only the fields that class
        // declares, and a derived instance would lose its extra data. A null message fails here
        // with a NullReferenceException from GetType, before any bytes are written.
        if (((object)message).GetType() != typeof(proto.m_guild_war_defender_limit_tos))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_defender_limit_tos), ((object)message).GetType());
        }
        int defendId = message.defend_id;
        // The header must come before the value, because WriteInt32 chooses its encoding from the
        // wire type set by the preceding WriteFieldHeader call.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // A negative int32 is sign-extended as a varint, so it always takes ten bytes on the wire,
        // while small non-negative values take one byte.
        ProtoBuf.ProtoWriter.WriteInt32(defendId, writer);
        int maxPlayer = message.max_player;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(maxPlayer, writer);
        // Re-emits the unknown fields that Read's default branch stored on this instance, after
        // all known fields. This lets a message round-trip without losing fields that this code
        // does not map.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Merges the stream into the given instance when one is passed, or builds a new one when it is
    /// null. Fields found in the stream overwrite the instance's values and absent fields keep
    /// theirs. If a scalar field appears twice, the later occurrence wins.
    /// </summary>
    private static proto.m_guild_war_defender_limit_tos Read(proto.m_guild_war_defender_limit_tos message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int value;
            int field;
            // ReadFieldHeader returns zero when the current message ends, whether at the end of
            // the stream or at the limit of an enclosing sub-item. That ends the loop.
            if ((field = reader.ReadFieldHeader()) <= 0)
            {
                break;
            }
            switch (field)
            {
                // Handles any field number other than 1 and 2, for example a field 7 from a newer
                // sender. AppendExtensionData consumes that field's payload and stores it on the
                // message, so the loop can continue at the next header.
                default:
                    {
                        // Every branch creates the instance on first use, so one exists before any
                        // field is assigned. NoteObject records that new instance with the reader.
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defender_limit_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        continue;
                    }
                case 1:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defender_limit_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        // ReadInt32 decodes the value according to the wire type of the header
                        // just read.
                        value = reader.ReadInt32();
                        message.defend_id = value;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defender_limit_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.max_player = value;
                        continue;
                    }
            }
        }
        // Covers input with no fields at all. A new instance is still returned, with its fields at
        // their default values rather than null.
        if (message == null)
        {
            message = new proto.m_guild_war_defender_limit_tos();
            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
        }
        return message;
    }

    /// <summary>
    /// The response puts result at field 1, which moves defend_id and max_player to fields 2 and 3.
    /// Because of this the request and response layouts differ: the bytes 08 AC 02 from the request
    /// read here as result = 300, not as a defend_id.
    /// </summary>
    private static void Write(proto.m_guild_war_defender_limit_toc message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(proto.m_guild_war_defender_limit_toc))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_defender_limit_toc), ((object)message).GetType());
        }
        int result = message.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int defendId = message.defend_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(defendId, writer);
        int maxPlayer = message.max_player;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(maxPlayer, writer);
        // Unknown fields captured during a Read are written last, after field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Maps field 1 to result, 2 to defend_id and 3 to max_player, which matches the numbering used
    /// by the Write overload above.
    /// </summary>
    private static proto.m_guild_war_defender_limit_toc Read(proto.m_guild_war_defender_limit_toc message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int value;
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0)
            {
                break;
            }
            // The position of the case labels does not matter. The default branch runs only for
            // field numbers outside 1 to 3, even though it is listed first.
            switch (field)
            {
                default:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defender_limit_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        continue;
                    }
                case 1:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defender_limit_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.result = value;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defender_limit_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.defend_id = value;
                        continue;
                    }
                case 3:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defender_limit_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.max_player = value;
                        continue;
                    }
            }
        }
        // An empty stream still produces a response with result, defend_id and max_player all
        // zero.
        if (message == null)
        {
            message = new proto.m_guild_war_defender_limit_toc();
            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes defend_id as field 1 and buff_id as field 2. Both are always emitted, so a buff_id of
    /// zero still appears on the wire as 10 00.
    /// </summary>
    private static void Write(proto.m_guild_war_set_buff_tos message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(proto.m_guild_war_set_buff_tos))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_set_buff_tos), ((object)message).GetType());
        }
        int defendId = message.defend_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(defendId, writer);
        int buffId = message.buff_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(buffId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads field 1 into defend_id and field 2 into buff_id. Any other number is kept as extension
    /// data.
    /// </summary>
    private static proto.m_guild_war_set_buff_tos Read(proto.m_guild_war_set_buff_tos message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int value;
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0)
            {
                break;
            }
            switch (field)
            {
                default:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_set_buff_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        continue;
                    }
                case 1:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_set_buff_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.defend_id = value;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_set_buff_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.buff_id = value;
                        continue;
                    }
            }
        }
        // With no recognised or unknown fields, a default-valued instance is created and returned.
        if (message == null)
        {
            message = new proto.m_guild_war_set_buff_tos();
            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
        }
        return message;
    }

    /// <summary>
    /// Field order on the wire is result (1), defend_id (2), buff_id (3), one length-delimited
    /// entry per player (4), then buff_id2 (5), followed by the extension data.
    /// </summary>
    private static void Write(proto.m_guild_war_set_buff_toc message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(proto.m_guild_war_set_buff_toc))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_set_buff_toc), ((object)message).GetType());
        }
        int result = message.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int defendId = message.defend_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(defendId, writer);
        int buffId = message.buff_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(buffId, writer);
        List<proto.p_player> list = message.player_change;
        // A null list emits nothing for field 4, and so does an empty list, so a reader cannot
        // tell the two cases apart.
        if (list != null)
        {
            // The List enumerator is a struct. MoveNext throws InvalidOperationException if the
            // list is changed during the loop, and the finally block disposes the enumerator on
            // both normal and exceptional exit.
            List<proto.p_player>.Enumerator enumerator = list.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    proto.p_player current = enumerator.Current;
                    // Each player gets its own header with the length-delimited wire type. For
                    // field 4 this header is the byte 0x22, which is (4 << 3) | 2.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-prefixed region whose length is only known when
                    // EndSubItem closes it. The returned token must go to the matching EndSubItem,
                    // and all of the element's bytes must be written in between.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)current, writer);
                    // The element's body is encoded by the Write overload for proto.p_player.
                    ProtoModelSerializerCreator.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    continue;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // buff_id2 is written after the repeated players so that field numbers stay in ascending
        // order.
        int buffId2 = message.buff_id2;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(buffId2, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Decodes the five response fields. Field 4 repeats and holds nested player messages, and
    /// every other field is a single varint.
    /// </summary>
    private static proto.m_guild_war_set_buff_toc Read(proto.m_guild_war_set_buff_toc message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int value;
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0)
            {
                break;
            }
            switch (field)
            {
                default:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_set_buff_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        continue;
                    }
                case 1:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_set_buff_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.result = value;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_set_buff_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.defend_id = value;
                        continue;
                    }
                case 3:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_set_buff_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.buff_id = value;
                        continue;
                    }
                case 4:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_set_buff_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        List<proto.p_player> list = message.player_change;
                        if (list == null)
                        {
                            list = new List<proto.p_player>();
                        }
                        // value is reused to hold the current field number, 4, so that
                        // TryReadFieldHeader can match later headers against it.
                        value = reader.FieldNumber;
                        // The first element's header has already been consumed by ReadFieldHeader,
                        // so the body runs once before the condition is checked.
                        // TryReadFieldHeader consumes the next header only when it is field 4
                        // again; otherwise it leaves the header for the outer loop. Three players
                        // in a row are read in one pass, and a player that appears after field 5
                        // re-enters this case later.
                        do
                        {
                            List<proto.p_player> item = list;
                            // Reads the length prefix and limits the reader to that many bytes.
                            // This makes the nested Read's ReadFieldHeader return zero at the end
                            // of the element.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read create a fresh p_player for each
                            // element.
                            proto.p_player player = ProtoModelSerializerCreator.Read((proto.p_player)null, reader);
                            // Restores the outer message's read limit. Without it, the reader
                            // would stay confined to the finished element.
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            item.Add(player);
                        }
                        while (reader.TryReadFieldHeader(value));
                        continue;
                    }
                // buff_id2 is a plain varint, like fields 1 to 3.
                case 5:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_set_buff_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.buff_id2 = value;
                        continue;
                    }
            }
        }
        if (message == null)
        {
            message = new proto.m_guild_war_set_buff_toc();
            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes defend_id (1), pos (2), and then hero_ids1 (3) and hero_ids2 (4) unpacked, with one
    /// header per element. For example, hero_ids1 = [7, 9] encodes as 18 07 18 09, where 0x18 is (3
    /// &lt;&lt; 3) | 0.
    /// </summary>
    private static void Write(proto.m_guild_war_defend_tos message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(proto.m_guild_war_defend_tos))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_defend_tos), ((object)message).GetType());
        }
        int defendId = message.defend_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(defendId, writer);
        int pos = message.pos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
        List<int> list = message.hero_ids1;
        // A null list emits nothing, and so does an empty list.
        if (list != null)
        {
            List<int>.Enumerator enumerator = list.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                    continue;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }

        // The second list follows the same pattern under field 4, whose header byte is 0x20.
        List<int> list2 = message.hero_ids2;
        if (list2 != null)
        {
            List<int>.Enumerator enumerator = list2.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                    continue;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads defend_id and pos as scalars. The two hero lists accept both the unpacked form this
    /// file writes and the packed form.
    /// </summary>
    private static proto.m_guild_war_defend_tos Read(proto.m_guild_war_defend_tos message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int value;
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0)
            {
                break;
            }
            switch (field)
            {
                default:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        continue;
                    }
                case 1:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.defend_id = value;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.pos = value;
                        continue;
                    }
                case 3:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        List<int> list = message.hero_ids1;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // The wire type separates the two list encodings. Unpacked means a Variant
                        // header per element. Packed means one length-delimited block, so [7, 9]
                        // arrives as 1A 02 07 09, where 0x1A is (3 << 3) | 2 and 02 is the byte
                        // count.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            // In unpacked form the first value is read straight away, and further
                            // values are read for as long as the next header is field 3 again.
                            value = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(value));
                        }
                        else
                        {
                            // In packed form StartSubItem reads the block length. HasSubValue
                            // returns true while bytes remain and prepares the reader to decode
                            // each one as a varint.
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            // Closes the packed block so the outer loop continues after its last
                            // byte.
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        continue;
                    }
                case 4:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        List<int> list = message.hero_ids2;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // Field 4 uses the same packed or unpacked handling as field 3.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            value = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(value));
                        }
                        else
                        {
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        continue;
                    }
            }
        }
        if (message == null)
        {
            message = new proto.m_guild_war_defend_tos();
            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
        }
        return message;
    }

    /// <summary>
    /// The response adds result as field 1, so pos moves to 3 and the hero lists move to fields 4
    /// and 5. Their per-element headers are therefore 0x20 and 0x28.
    /// </summary>
    private static void Write(proto.m_guild_war_defend_toc message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(proto.m_guild_war_defend_toc))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_defend_toc), ((object)message).GetType());
        }
        int result = message.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int defendId = message.defend_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(defendId, writer);
        int pos = message.pos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
        // hero_ids1 elements are written one header each under field 4. Nothing is written when
        // the list is null or empty.
        List<int> list = message.hero_ids1;
        if (list != null)
        {
            List<int>.Enumerator enumerator = list.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                    continue;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }

        // hero_ids2 elements follow under field 5 with the same per-element headers.
        List<int> list2 = message.hero_ids2;
        if (list2 != null)
        {
            List<int>.Enumerator enumerator = list2.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                    continue;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Decodes result, defend_id and pos as scalars from fields 1 to 3. The two hero lists come
    /// from fields 4 and 5 in either packed or unpacked form.
    /// </summary>
    private static proto.m_guild_war_defend_toc Read(proto.m_guild_war_defend_toc message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int value;
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0)
            {
                break;
            }
            switch (field)
            {
                default:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        continue;
                    }
                case 1:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.result = value;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.defend_id = value;
                        continue;
                    }
                case 3:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.pos = value;
                        continue;
                    }
                case 4:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        List<int> list = message.hero_ids1;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // A String wire type means a packed block of varints. Anything else is
                        // treated as one value per header.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            value = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(value));
                        }
                        else
                        {
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        continue;
                    }
                case 5:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_toc();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        List<int> list = message.hero_ids2;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // Field 5 repeats the field 4 logic for hero_ids2.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            value = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(value));
                        }
                        else
                        {
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        continue;
                    }
            }
        }
        if (message == null)
        {
            message = new proto.m_guild_war_defend_toc();
            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
        }
        return message;
    }

    /// <summary>
    /// Uses the same field layout as the defend request: defend_id 1, pos 2, hero_ids1 3 and
    /// hero_ids2 4. The same values therefore produce identical bytes from either request type.
    /// </summary>
    private static void Write(proto.m_guild_war_defend_change_hero_tos message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(proto.m_guild_war_defend_change_hero_tos))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_defend_change_hero_tos), ((object)message).GetType());
        }
        int defendId = message.defend_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(defendId, writer);
        int pos = message.pos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
        // Each hero id gets its own field 3 header. A null or empty list contributes no bytes.
        List<int> list = message.hero_ids1;
        if (list != null)
        {
            List<int>.Enumerator enumerator = list.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                    continue;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }

        // The second list is written under field 4 after the first, keeping field numbers
        // ascending.
        List<int> list2 = message.hero_ids2;
        if (list2 != null)
        {
            List<int>.Enumerator enumerator = list2.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                    continue;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Mirrors the defend request's Read: fields 1 and 2 are scalars, and fields 3 and 4 are
    /// integer lists in packed or unpacked form.
    /// </summary>
    private static proto.m_guild_war_defend_change_hero_tos Read(proto.m_guild_war_defend_change_hero_tos message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int value;
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0)
            {
                break;
            }
            switch (field)
            {
                default:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_change_hero_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        continue;
                    }
                case 1:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_change_hero_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.defend_id = value;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_change_hero_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        value = reader.ReadInt32();
                        message.pos = value;
                        continue;
                    }
                case 3:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_change_hero_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        List<int> list = message.hero_ids1;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // Packed and unpacked encodings are both accepted for hero_ids1, so either
                        // kind of sender can be decoded.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            value = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(value));
                        }
                        else
                        {
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        continue;
                    }
                case 4:
                    {
                        if (message == null)
                        {
                            message = new proto.m_guild_war_defend_change_hero_tos();
                            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
                        }
                        List<int> list = message.hero_ids2;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // Same dual-format handling for hero_ids2 under field 4.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            value = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(value));
                        }
                        else
                        {
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        continue;
                    }
            }
        }
        // An input with no fields yields a new instance with default field values.
        if (message == null)
        {
            message = new proto.m_guild_war_defend_change_hero_tos();
            ProtoBuf.ProtoReader.NoteObject((object)message, reader);
        }
        return message;
    }

    /// <summary>
    /// Uses the same layout as the defend response: result 1, defend_id 2, pos 3, then hero_ids1
    /// and hero_ids2 unpacked under fields 4 and 5.
    /// </summary>
    private static void Write(proto.m_guild_war_defend_change_hero_toc message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(proto.m_guild_war_defend_change_hero_toc))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_defend_change_hero_toc), ((object)message).GetType());
        }
        int result = message.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int defendId = message.defend_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(defendId, writer);
        int pos = message.pos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
        // Each element is written with its own field 4 header. A null or empty list adds nothing.
        List<int> list = message.hero_ids1;
        if (list != null)
        {
            List<int>.Enumerator enumerator = list.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                    continue;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }

        // hero_ids2 is written under field 5, after hero_ids1.
        List<int> list2 = message.hero_ids2;
        if (list2 != null)
        {
            List<int>.Enumerator enumerator = list2.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                    continue;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // Extension data captured from an earlier read is appended after field 5.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
}

/*
 * Encodes and decodes, in the protobuf wire format, the guild list, applicant, member and event
 * entries and the guild info, create and apply messages, as part of the serializer model class.
 * Each Write overload first checks the exact runtime type. It then emits the fields in ascending
 * field-number order as a header plus a value, nests each message-typed list element as a
 * length-prefixed sub-item through the matching Write overload, and ends with any stored extension
 * data. Each Read overload loops over field headers until the reader reports the end, creates its
 * target instance lazily, and dispatches on field number. Unrecognised numbers go into the
 * message's extension data. Write and Read for one type must agree on field numbers, because Read
 * dispatches on the number alone and reads the value in the form the matching Write emits.
 */
using ProtoBuf.Meta;
using System.Collections.Generic;
using proto;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Encodes a guild list entry as seven fields. The four ints go out on every call, while
    /// guild_name (2) and notice (7) are emitted only when non-null. The method writes field bodies
    /// only and no length prefix of its own, so a nested caller must bracket it with a sub-item.
    /// </summary>
    private static void Write(t_guild_list_one message, global::ProtoBuf.ProtoWriter writer)
    {
        // The comparison is for the exact type, not assignability, so a derived instance makes
        // ThrowUnexpectedSubtype throw before any byte is written; this layout encodes only the
        // declared fields of t_guild_list_one.
        if (message.GetType() != typeof(t_guild_list_one))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(t_guild_list_one), message.GetType());
        }
        // Int fields are written even when zero, so a guild_id of 0 still costs two bytes: tag 8
        // ((1 << 3) | Variant 0) followed by varint 0. A negative int32 is sign-extended and takes
        // ten varint bytes.
        int guildId = message.guild_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(guildId, writer);
        string guildName = message.guild_name;
        // Null means absent, so no header is written and a reader leaves its own guild_name
        // untouched. An empty string is different and is written as tag 18 ((2 << 3) | 2) with
        // length 0.
        if (guildName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(guildName, writer);
        }
        int memberNum = message.member_num;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(memberNum, writer);
        int memberMax = message.member_max;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(memberMax, writer);
        int createTime = message.create_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(createTime, writer);
        int icon = message.icon;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(icon, writer);
        string notice = message.notice;
        if (notice != null)
        {
            // The tag for field 7 with wire type String is (7 << 3) | 2 = 58, followed by the
            // UTF-8 byte length and the bytes themselves.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(notice, writer);
        }
        // Extension data goes out after all known fields, so fields kept from an earlier Read that
        // this layout did not recognise are re-emitted rather than lost on a round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes a guild list entry into message, or into a new instance when message is null. Fields
    /// absent from the input keep whatever message already held, and a scalar field that appears
    /// twice is overwritten, so the last occurrence wins.
    /// </summary>
    private static t_guild_list_one Read(t_guild_list_one message, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the current sub-item or stream, which ends the
        // loop; any positive number is a field to dispatch.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                // The instance is created on the first field rather than up front, and NoteObject
                // registers it with the reader before any value is assigned. The same block
                // repeats in every branch because any field number may arrive first.
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_list_one(), reader);
                    message = (t_guild_list_one)instance;
                }
                int value = reader.ReadInt32();
                message.guild_id = value;
                continue;
            }
            if (fieldNumber == 2)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_list_one(), reader);
                    message = (t_guild_list_one)instance;
                }
                // Field 2 is read as a string; the null check keeps an earlier guild_name in place
                // if the reader returns no text.
                string text = reader.ReadString();
                if (text != null)
                {
                    message.guild_name = text;
                }
                continue;
            }
            if (fieldNumber == 3)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_list_one(), reader);
                    message = (t_guild_list_one)instance;
                }
                int value = reader.ReadInt32();
                message.member_num = value;
                continue;
            }
            if (fieldNumber == 4)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_list_one(), reader);
                    message = (t_guild_list_one)instance;
                }
                int value = reader.ReadInt32();
                message.member_max = value;
                continue;
            }
            if (fieldNumber == 5)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_list_one(), reader);
                    message = (t_guild_list_one)instance;
                }
                int value = reader.ReadInt32();
                message.create_time = value;
                continue;
            }
            if (fieldNumber == 6)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_list_one(), reader);
                    message = (t_guild_list_one)instance;
                }
                int value = reader.ReadInt32();
                message.icon = value;
                continue;
            }
            if (fieldNumber == 7)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_list_one(), reader);
                    message = (t_guild_list_one)instance;
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    message.notice = text;
                }
                continue;
            }
            // Any field number other than 1 to 7 falls through to here. Its raw data is stored on
            // message as extension data rather than discarded, and that is what Write later
            // appends.
            if (message == null)
            {
                object instance;
                global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_list_one(), reader);
                message = (t_guild_list_one)instance;
            }
            reader.AppendExtensionData(message);
        }
        // An input with no fields at all still returns a fresh t_guild_list_one with default
        // values instead of null, so the result is never null.
        if (message == null)
        {
            object instance;
            global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_list_one(), reader);
            message = (t_guild_list_one)instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes an applicant entry with the same pattern, in field order 1 to 5. player_id, icon,
    /// level and apply_time go out as ints on every call, and nick only when non-null.
    /// </summary>
    private static void Write(t_guild_apply_list_one message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(t_guild_apply_list_one))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(t_guild_apply_list_one), message.GetType());
        }
        int playerId = message.player_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(playerId, writer);
        string nick = message.nick;
        if (nick != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(nick, writer);
        }
        int icon = message.icon;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(icon, writer);
        int level = message.level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        int applyTime = message.apply_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(applyTime, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes an applicant entry field by field. Unlike the writer it accepts the fields in any
    /// order, and numbers above 5 are kept as extension data.
    /// </summary>
    private static t_guild_apply_list_one Read(t_guild_apply_list_one message, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_apply_list_one(), reader);
                    message = (t_guild_apply_list_one)instance;
                }
                int value = reader.ReadInt32();
                message.player_id = value;
                continue;
            }
            if (fieldNumber == 2)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_apply_list_one(), reader);
                    message = (t_guild_apply_list_one)instance;
                }
                // nick arrives on field 2 only when the sender had a non-null nick, so an entry
                // encoded from a null nick keeps the type's default nick after decoding.
                string text = reader.ReadString();
                if (text != null)
                {
                    message.nick = text;
                }
                continue;
            }
            if (fieldNumber == 3)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_apply_list_one(), reader);
                    message = (t_guild_apply_list_one)instance;
                }
                int value = reader.ReadInt32();
                message.icon = value;
                continue;
            }
            if (fieldNumber == 4)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_apply_list_one(), reader);
                    message = (t_guild_apply_list_one)instance;
                }
                int value = reader.ReadInt32();
                message.level = value;
                continue;
            }
            if (fieldNumber == 5)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_apply_list_one(), reader);
                    message = (t_guild_apply_list_one)instance;
                }
                int value = reader.ReadInt32();
                message.apply_time = value;
                continue;
            }
            if (message == null)
            {
                object instance;
                global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_apply_list_one(), reader);
                message = (t_guild_apply_list_one)instance;
            }
            reader.AppendExtensionData(message);
        }
        // If no field was read, message is still whatever the caller passed, or a new instance if
        // that was null.
        if (message == null)
        {
            object instance;
            global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_apply_list_one(), reader);
            message = (t_guild_apply_list_one)instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes a guild member entry in field numbers 1 to 7. player_id, icon, level, guild_pos and
    /// last_login_time are ints written on every call, while nick and msg are strings written only
    /// when non-null.
    /// </summary>
    private static void Write(t_guild_member_one message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(t_guild_member_one))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(t_guild_member_one), message.GetType());
        }
        int playerId = message.player_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(playerId, writer);
        string nick = message.nick;
        if (nick != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(nick, writer);
        }
        int icon = message.icon;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(icon, writer);
        int level = message.level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        // guild_pos is an int field like the others, and a value of 0 is still written, so its
        // presence on the wire says nothing about whether it was ever set.
        int guildPos = message.guild_pos;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(guildPos, writer);
        int lastLoginTime = message.last_login_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(lastLoginTime, writer);
        // msg is the last field (7) and optional, so a member encoded without msg ends right after
        // last_login_time, before any extension data.
        string msg = message.msg;
        if (msg != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(msg, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes a member entry. Each branch ends with continue so exactly one branch handles a
    /// field, and the fall-through after branch 7 is reached only for unrecognised numbers.
    /// </summary>
    private static t_guild_member_one Read(t_guild_member_one message, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_member_one(), reader);
                    message = (t_guild_member_one)instance;
                }
                int value = reader.ReadInt32();
                message.player_id = value;
                continue;
            }
            if (fieldNumber == 2)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_member_one(), reader);
                    message = (t_guild_member_one)instance;
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    message.nick = text;
                }
                continue;
            }
            if (fieldNumber == 3)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_member_one(), reader);
                    message = (t_guild_member_one)instance;
                }
                int value = reader.ReadInt32();
                message.icon = value;
                continue;
            }
            if (fieldNumber == 4)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_member_one(), reader);
                    message = (t_guild_member_one)instance;
                }
                int value = reader.ReadInt32();
                message.level = value;
                continue;
            }
            if (fieldNumber == 5)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_member_one(), reader);
                    message = (t_guild_member_one)instance;
                }
                int value = reader.ReadInt32();
                message.guild_pos = value;
                continue;
            }
            if (fieldNumber == 6)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_member_one(), reader);
                    message = (t_guild_member_one)instance;
                }
                int value = reader.ReadInt32();
                message.last_login_time = value;
                continue;
            }
            if (fieldNumber == 7)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_member_one(), reader);
                    message = (t_guild_member_one)instance;
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    message.msg = text;
                }
                continue;
            }
            if (message == null)
            {
                object instance;
                global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_member_one(), reader);
                message = (t_guild_member_one)instance;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object instance;
            global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_member_one(), reader);
            message = (t_guild_member_one)instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes a guild event as three fields: type (1) and event_time (2) as ints always, and nick
    /// (3) only when non-null. Example: type 2, event_time 0 and nick null give the bytes 08 02 10
    /// 00 with no field 3.
    /// </summary>
    private static void Write(t_guild_event_one message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(t_guild_event_one))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(t_guild_event_one), message.GetType());
        }
        int type = message.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        int eventTime = message.event_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(eventTime, writer);
        string nick = message.nick;
        if (nick != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(nick, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes a guild event. The three known numbers set type, event_time and nick, and every
    /// other number becomes extension data on the instance.
    /// </summary>
    private static t_guild_event_one Read(t_guild_event_one message, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_event_one(), reader);
                    message = (t_guild_event_one)instance;
                }
                int value = reader.ReadInt32();
                message.type = value;
                continue;
            }
            if (fieldNumber == 2)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_event_one(), reader);
                    message = (t_guild_event_one)instance;
                }
                int value = reader.ReadInt32();
                message.event_time = value;
                continue;
            }
            if (fieldNumber == 3)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_event_one(), reader);
                    message = (t_guild_event_one)instance;
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    message.nick = text;
                }
                continue;
            }
            if (message == null)
            {
                object instance;
                global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_event_one(), reader);
                message = (t_guild_event_one)instance;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object instance;
            global::ProtoBuf.ProtoReader.NoteObject(instance = new t_guild_event_one(), reader);
            message = (t_guild_event_one)instance;
        }
        return message;
    }

    /// <summary>
    /// m_guild_info_tos has no fields of its own, so its encoding is the extension data alone and
    /// is empty for a freshly built instance.
    /// </summary>
    private static void Write(m_guild_info_tos message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(m_guild_info_tos))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_info_tos), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Every field header read here is unknown to the type, so each one creates the instance if
    /// needed and is stored as extension data; an empty input returns a new instance.
    /// </summary>
    private static m_guild_info_tos Read(m_guild_info_tos message, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                object instance;
                global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_info_tos(), reader);
                message = (m_guild_info_tos)instance;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object instance;
            global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_info_tos(), reader);
            message = (m_guild_info_tos)instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes the guild info reply as repeated field 1, one length-delimited t_guild_info per list
    /// element, followed by extension data. A null list and an empty list both produce no field 1
    /// entries.
    /// </summary>
    private static void Write(m_guild_info_toc message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(m_guild_info_toc))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_info_toc), message.GetType());
        }
        List<t_guild_info> guildInfo = message.guild_info;
        if (guildInfo != null)
        {
            List<t_guild_info> list = guildInfo;
            // Each element gets its own header, so the encoding is not packed. Modifying the list
            // while this loop runs makes the List enumerator throw InvalidOperationException.
            using (List<t_guild_info>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    t_guild_info item = enumerator.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested Write so the writer can fill
                    // in the element's length prefix. Each token must be ended, in order, before
                    // the next header is written.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes the guild info reply. All consecutive field 1 entries are handled together in the
    /// inner loop, and any other number goes to extension data.
    /// </summary>
    private static m_guild_info_toc Read(m_guild_info_toc message, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_info_toc(), reader);
                    message = (m_guild_info_toc)instance;
                }
                List<t_guild_info> list = message.guild_info;
                if (list == null)
                {
                    list = new List<t_guild_info>();
                }
                // key keeps the current field number, so the do-while consumes following headers
                // only while they repeat it. Example: three field-1 entries in a row are read in
                // one pass of the outer loop, and a different number stops the inner loop and is
                // handled by the outer one.
                int key = reader.FieldNumber;
                do
                {
                    // StartSubItem limits the reader to the element's length, so the nested Read
                    // stops at the element's end instead of consuming the rest of the message.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes the nested Read create a separate t_guild_info for each
                    // element.
                    t_guild_info item = Read((t_guild_info)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(key));
                continue;
            }
            if (message == null)
            {
                object instance;
                global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_info_toc(), reader);
                message = (m_guild_info_toc)instance;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object instance;
            global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_info_toc(), reader);
            message = (m_guild_info_toc)instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes a create request: guild_name (1) and notice (3) only when non-null, and icon (2) on
    /// every call. Example: guild_name "A", icon 5 and notice null give 0A 01 41 10 05.
    /// </summary>
    private static void Write(m_guild_create_tos message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(m_guild_create_tos))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_create_tos), message.GetType());
        }
        string guildName = message.guild_name;
        if (guildName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(guildName, writer);
        }
        int icon = message.icon;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(icon, writer);
        string notice = message.notice;
        if (notice != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(notice, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes a create request in any field order. A string field that arrives twice replaces the
    /// earlier value, and unknown numbers become extension data.
    /// </summary>
    private static m_guild_create_tos Read(m_guild_create_tos message, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_create_tos(), reader);
                    message = (m_guild_create_tos)instance;
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    message.guild_name = text;
                }
                continue;
            }
            if (fieldNumber == 2)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_create_tos(), reader);
                    message = (m_guild_create_tos)instance;
                }
                int value = reader.ReadInt32();
                message.icon = value;
                continue;
            }
            if (fieldNumber == 3)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_create_tos(), reader);
                    message = (m_guild_create_tos)instance;
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    message.notice = text;
                }
                continue;
            }
            if (message == null)
            {
                object instance;
                global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_create_tos(), reader);
                message = (m_guild_create_tos)instance;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object instance;
            global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_create_tos(), reader);
            message = (m_guild_create_tos)instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes the create reply. result goes out as field 1 on every call, then each t_guild_info
    /// as a length-delimited field 2, each p_player as a length-delimited field 3, and finally
    /// extension data. Either list may be null or empty, which produces no entries for that field.
    /// </summary>
    private static void Write(m_guild_create_toc message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(m_guild_create_toc))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_create_toc), message.GetType());
        }
        int result = message.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        // guild_info uses field 2 here rather than field 1 as in m_guild_info_toc, so the two
        // replies do not share a wire layout for their guild lists.
        List<t_guild_info> guildInfo = message.guild_info;
        if (guildInfo != null)
        {
            List<t_guild_info> list = guildInfo;
            using (List<t_guild_info>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    t_guild_info item = enumerator.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // player_change uses the same per-element header and sub-item framing as guild_info, but
        // hands each element to the p_player Write overload.
        List<p_player> playerChange = message.player_change;
        if (playerChange != null)
        {
            List<p_player> list = playerChange;
            using (List<p_player>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    p_player item = enumerator.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes the create reply. result is a scalar, while fields 2 and 3 are each drained in their
    /// own inner loop of consecutive same-number entries.
    /// </summary>
    private static m_guild_create_toc Read(m_guild_create_toc message, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_create_toc(), reader);
                    message = (m_guild_create_toc)instance;
                }
                int value = reader.ReadInt32();
                message.result = value;
                continue;
            }
            if (fieldNumber == 2)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_create_toc(), reader);
                    message = (m_guild_create_toc)instance;
                }
                List<t_guild_info> list = message.guild_info;
                if (list == null)
                {
                    list = new List<t_guild_info>();
                }
                // key is 2 here, so the inner loop stops at the first header with a different
                // number, such as a field 3 entry, which the outer loop then dispatches.
                int key = reader.FieldNumber;
                do
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    t_guild_info item = Read((t_guild_info)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(key));
                continue;
            }
            if (fieldNumber == 3)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_create_toc(), reader);
                    message = (m_guild_create_toc)instance;
                }
                List<p_player> list = message.player_change;
                if (list == null)
                {
                    list = new List<p_player>();
                }
                // This drains field 3 the same way as field 2, with key 3: each p_player element
                // is bracketed by StartSubItem and EndSubItem and decoded into a new instance by
                // passing null.
                int key = reader.FieldNumber;
                do
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    p_player item = Read((p_player)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(key));
                continue;
            }
            if (message == null)
            {
                object instance;
                global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_create_toc(), reader);
                message = (m_guild_create_toc)instance;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object instance;
            global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_create_toc(), reader);
            message = (m_guild_create_toc)instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes an apply request as the single int field guild_id (1), written even when 0, then
    /// extension data. Example: guild_id 300 gives 08 AC 02.
    /// </summary>
    private static void Write(m_guild_apply_tos message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(m_guild_apply_tos))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_apply_tos), message.GetType());
        }
        int guildId = message.guild_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(guildId, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes an apply request. Only field 1 is known, so any other number is stored as extension
    /// data, and a repeated field 1 leaves the last guild_id read.
    /// </summary>
    private static m_guild_apply_tos Read(m_guild_apply_tos message, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (message == null)
                {
                    object instance;
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_apply_tos(), reader);
                    message = (m_guild_apply_tos)instance;
                }
                int value = reader.ReadInt32();
                message.guild_id = value;
                continue;
            }
            if (message == null)
            {
                object instance;
                global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_apply_tos(), reader);
                message = (m_guild_apply_tos)instance;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object instance;
            global::ProtoBuf.ProtoReader.NoteObject(instance = new m_guild_apply_tos(), reader);
            message = (m_guild_apply_tos)instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes the apply reply: result as field 1 on every call, then each t_guild_info as its own
    /// length-delimited field 2 entry, then extension data. A null or empty guild_info adds nothing
    /// after result.
    /// </summary>
    private static void Write(m_guild_apply_toc message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(m_guild_apply_toc))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_apply_toc), message.GetType());
        }
        int result = message.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        List<t_guild_info> guildInfo = message.guild_info;
        if (guildInfo != null)
        {
            List<t_guild_info> list = guildInfo;
            using (List<t_guild_info>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    t_guild_info item = enumerator.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Extension data comes last here, as in every other Write in this class, after the
        // repeated field 2 entries.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}

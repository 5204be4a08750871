/*
 * Converts guild-war request (tos) and reply (toc) messages to and from the protobuf wire format
 * through static Read and Write overloads on this type model. Each Write checks that the instance
 * is exactly the declared type. It then emits the fields in ascending field-number order, as
 * varint int32 values or as length-delimited nested messages, and finally re-emits any unknown
 * fields kept from an earlier read. Each Read loops over field headers until the reader reports
 * the end of the current message, creates the target object lazily and registers it with the
 * reader, stores known fields and keeps unknown ones as extension data. Nested list items are read
 * and written by calling the overload for the item type between StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using proto;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{ 
    /// <summary>
    /// Fills a (or a new instance when a is null) from the reader. The field numbers are 1 result,
    /// 2 defend_id, 3 pos, 4 hero_ids1 and 5 hero_ids2. Scalar fields seen twice keep the last
    /// value read. Each occurrence of a list field adds values, so split or repeated list blocks
    /// accumulate. The returned object is never null: it is the passed instance, an instance
    /// created while reading, or an empty one created at the end.
    /// </summary>
    private static proto.m_guild_war_defend_change_hero_toc Read(proto.m_guild_war_defend_change_hero_toc a
        , ProtoBuf.ProtoReader b)
    {
        for (;;)
        {
            int num;
            // ReadFieldHeader returns a value of zero or less at the end of the stream or of the
            // enclosing sub-item, and that ends the loop. Inside a nested message, the end is set
            // by the length bound that StartSubItem opened.
            if ((num = b.ReadFieldHeader()) <= 0)
            {
                break;
            }
            int num2;
            // The nested not-equal tests act as a switch on the field number. The innermost else
            // branch of each test handles that number, and the deepest branch takes every number
            // not listed.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        List<int> list;
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                // The object is created only when a field actually arrives, so a
                                // caller-supplied instance is reused and updated in place instead
                                // of being replaced.
                                if (a == null)
                                {
                                    proto.m_guild_war_defend_change_hero_toc created = new proto.m_guild_war_defend_change_hero_toc();
                                    // NoteObject registers the new instance with the reader before
                                    // any of its fields are set, so the reader's object tracking
                                    // sees it as soon as it exists.
                                    ProtoBuf.ProtoReader.NoteObject(created, b);
                                    a = created;
                                }
                                // An unrecognised field number, for example 6, is not skipped and
                                // lost. Its raw data is stored on the object, and the matching
                                // AppendExtensionData in Write sends it back out unchanged.
                                b.AppendExtensionData(a);
                            }
                            else
                            {
                                if (a == null)
                                {
                                    proto.m_guild_war_defend_change_hero_toc created = new proto.m_guild_war_defend_change_hero_toc();
                                    ProtoBuf.ProtoReader.NoteObject(created, b);
                                    a = created;
                                }
                                // Integers for field 5 are appended to this list object, using the
                                // same two encodings as field 4 below.
                                list = a.hero_ids2;
                                if (list == null)
                                {
                                    list = new List<int>();
                                }
                                // Repeated integers may arrive unpacked, with each value under its
                                // own header, or packed in a single length-delimited block. The
                                // wire type of the current header decides which form applies.
                                if (b.WireType != ProtoBuf.WireType.String)
                                {
                                    int fieldNumber = b.FieldNumber;
                                    // Unpacked form: the first value belongs to the header just
                                    // read. TryReadFieldHeader then reads on only while the next
                                    // header has the same field number. For example, three headers
                                    // for field 5 in a row give three Add calls. A header for a
                                    // different field stops the do-while and is handled by the
                                    // outer loop.
                                    do
                                    {
                                        list.Add(b.ReadInt32());
                                    }
                                    while (b.TryReadFieldHeader(fieldNumber));
                                }
                                else
                                {
                                    // Packed form: StartSubItem limits reading to the block
                                    // length, and HasSubValue stays true until that length is used
                                    // up. For example, a block holding the varints 3 and 7 adds 3
                                    // and then 7. EndSubItem closes the limit so the outer loop
                                    // resumes after the block.
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b))
                                    {
                                        list.Add(b.ReadInt32());
                                    }
                                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                                }
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                proto.m_guild_war_defend_change_hero_toc created = new proto.m_guild_war_defend_change_hero_toc();
                                ProtoBuf.ProtoReader.NoteObject(created, b);
                                a = created;
                            }
                            // Field 4 fills hero_ids1 and accepts both the unpacked and the packed
                            // encoding, exactly like field 5.
                            list = a.hero_ids1;
                            if (list == null)
                            {
                                list = new List<int>();
                            }
                            if (b.WireType != ProtoBuf.WireType.String)
                            {
                                int fieldNumber = b.FieldNumber;
                                do
                                {
                                    list.Add(b.ReadInt32());
                                }
                                while (b.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b))
                                {
                                    list.Add(b.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token, b);
                            }
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            proto.m_guild_war_defend_change_hero_toc created = new proto.m_guild_war_defend_change_hero_toc();
                            ProtoBuf.ProtoReader.NoteObject(created, b);
                            a = created;
                        }
                        // ReadInt32 decodes a varint. A negative value written by WriteInt32 uses
                        // ten bytes on the wire and still comes back as the same int here.
                        num2 = b.ReadInt32();
                        a.pos = num2;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        proto.m_guild_war_defend_change_hero_toc created = new proto.m_guild_war_defend_change_hero_toc();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    num2 = b.ReadInt32();
                    a.defend_id = num2;
                }
            }
            else
            {
                if (a == null)
                {
                    proto.m_guild_war_defend_change_hero_toc created = new proto.m_guild_war_defend_change_hero_toc();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                num2 = b.ReadInt32();
                a.result = num2;
            }
        }
        // This runs when the stream held no fields at all and no instance was passed in. An empty
        // message therefore still gives an object whose fields all keep their defaults.
        if (a == null)
        {
            proto.m_guild_war_defend_change_hero_toc created = new proto.m_guild_war_defend_change_hero_toc();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// Writes defend_type as field 1 and level as field 2. a must not be null, because GetType is
    /// called on it at once.
    /// </summary>
    private static void Write(proto.m_guild_war_defender_level_limit_tos a, ProtoBuf.ProtoWriter b)
    {
        // Only the exact declared type is accepted. A derived instance is rejected through
        // ThrowUnexpectedSubtype, because only the declared fields would be written and any extra
        // data in the subtype would be lost.
        if (a.GetType() != typeof(proto.m_guild_war_defender_level_limit_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_defender_level_limit_tos), a.GetType());
        }
        // Scalars are written without checking for default values, so a zero defend_type still
        // produces a header and a one-byte varint.
        int num = a.defend_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num, b);
        int num2 = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num2, b);
        // Unknown fields kept by Read are written after all known fields, so a message that is
        // read and then written again keeps data this model does not understand.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads field 1 into defend_type and field 2 into level. Any other number goes to extension
    /// data. The object is created lazily and an empty one is returned for an empty stream, as in
    /// the other Read overloads.
    /// </summary>
    private static proto.m_guild_war_defender_level_limit_tos Read(proto.m_guild_war_defender_level_limit_tos a
        , ProtoBuf.ProtoReader b)
    {
        for (;;)
        {
            int num;
            if ((num = b.ReadFieldHeader()) <= 0)
            {
                break;
            }
            int num2;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        proto.m_guild_war_defender_level_limit_tos created = new proto.m_guild_war_defender_level_limit_tos();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        proto.m_guild_war_defender_level_limit_tos created = new proto.m_guild_war_defender_level_limit_tos();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    num2 = b.ReadInt32();
                    a.level = num2;
                }
            }
            else
            {
                if (a == null)
                {
                    proto.m_guild_war_defender_level_limit_tos created = new proto.m_guild_war_defender_level_limit_tos();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                num2 = b.ReadInt32();
                a.defend_type = num2;
            }
        }
        if (a == null)
        {
            proto.m_guild_war_defender_level_limit_tos created = new proto.m_guild_war_defender_level_limit_tos();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// Writes result, defend_type and level as fields 1, 2 and 3 in that order, each as a varint
    /// int32, and then any retained unknown fields.
    /// </summary>
    private static void Write(proto.m_guild_war_defender_level_limit_toc a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(proto.m_guild_war_defender_level_limit_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_defender_level_limit_toc), a.GetType());
        }
        int num = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num, b);
        int num2 = a.defend_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num2, b);
        int num3 = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num3, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Field 1 goes to result, 2 to defend_type, 3 to level, and any other number to extension
    /// data. If field 2 appears twice, for example with 4 and then 9, defend_type ends up as 9.
    /// </summary>
    private static proto.m_guild_war_defender_level_limit_toc Read(proto.m_guild_war_defender_level_limit_toc a
        , ProtoBuf.ProtoReader b)
    {
        for (;;)
        {
            int num;
            if ((num = b.ReadFieldHeader()) <= 0)
            {
                break;
            }
            int num2;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (a == null)
                        {
                            proto.m_guild_war_defender_level_limit_toc created = new proto.m_guild_war_defender_level_limit_toc();
                            ProtoBuf.ProtoReader.NoteObject(created, b);
                            a = created;
                        }
                        b.AppendExtensionData(a);
                    }
                    else
                    {
                        if (a == null)
                        {
                            proto.m_guild_war_defender_level_limit_toc created = new proto.m_guild_war_defender_level_limit_toc();
                            ProtoBuf.ProtoReader.NoteObject(created, b);
                            a = created;
                        }
                        num2 = b.ReadInt32();
                        a.level = num2;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        proto.m_guild_war_defender_level_limit_toc created = new proto.m_guild_war_defender_level_limit_toc();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    num2 = b.ReadInt32();
                    a.defend_type = num2;
                }
            }
            else
            {
                if (a == null)
                {
                    proto.m_guild_war_defender_level_limit_toc created = new proto.m_guild_war_defender_level_limit_toc();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                num2 = b.ReadInt32();
                a.result = num2;
            }
        }
        if (a == null)
        {
            proto.m_guild_war_defender_level_limit_toc created = new proto.m_guild_war_defender_level_limit_toc();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// The message has no declared fields, so the output consists only of retained extension data.
    /// A fresh instance writes zero bytes.
    /// </summary>
    private static void Write(proto.m_guild_war_defender_level_limit_list_tos a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(proto.m_guild_war_defender_level_limit_list_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_defender_level_limit_list_tos), a.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Because no field number is declared, every header goes into extension data. The object is
    /// still created, and returned, even when the stream is empty.
    /// </summary>
    private static proto.m_guild_war_defender_level_limit_list_tos Read(proto.m_guild_war_defender_level_limit_list_tos a
        , ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (a == null)
            {
                proto.m_guild_war_defender_level_limit_list_tos created = new proto.m_guild_war_defender_level_limit_list_tos();
                ProtoBuf.ProtoReader.NoteObject(created, b);
                a = created;
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            proto.m_guild_war_defender_level_limit_list_tos created = new proto.m_guild_war_defender_level_limit_list_tos();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// Writes result as field 1 and then each limit entry as its own length-delimited field 2,
    /// rather than one packed block, since the entries are messages.
    /// </summary>
    private static void Write(proto.m_guild_war_defender_level_limit_list_toc a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(proto.m_guild_war_defender_level_limit_list_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_defender_level_limit_list_toc), a.GetType());
        }
        int num = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num, b);
        List<proto.t_guild_war_defender_level_limit_one> limit_list = a.limit_list;
        // A null limit_list writes nothing for field 2, the same as an empty list. A reader cannot
        // tell these two cases apart.
        if (limit_list != null)
        {
            List<proto.t_guild_war_defender_level_limit_one> list = limit_list;
            for (int i = 0; i < list.Count; i++)
            {
                proto.t_guild_war_defender_level_limit_one t_guild_war_defender_level_limit_one = list[i];
                // Every element repeats the header. StartSubItem reserves space for the length
                // prefix, Write fills in the nested fields, and EndSubItem finishes the prefix
                // once the nested size is known. A null element in the list would reach
                // StartSubItem and Write as null.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(t_guild_war_defender_level_limit_one, b);
                Write(t_guild_war_defender_level_limit_one, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Field 1 goes to result. Field 2 starts a run of nested limit entries, and other numbers go
    /// to extension data.
    /// </summary>
    private static proto.m_guild_war_defender_level_limit_list_toc Read(proto.m_guild_war_defender_level_limit_list_toc a
        , ProtoBuf.ProtoReader b)
    {
        for (;;)
        {
            int num;
            if ((num = b.ReadFieldHeader()) <= 0)
            {
                break;
            }
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        proto.m_guild_war_defender_level_limit_list_toc created = new proto.m_guild_war_defender_level_limit_list_toc();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        proto.m_guild_war_defender_level_limit_list_toc created = new proto.m_guild_war_defender_level_limit_list_toc();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    // Decoded entries are added in wire order to this list.
                    List<proto.t_guild_war_defender_level_limit_one> list = a.limit_list;
                    if (list == null)
                    {
                        list = new List<proto.t_guild_war_defender_level_limit_one>();
                    }
                    // The current field number is kept so that TryReadFieldHeader keeps the
                    // do-while going only across directly consecutive field-2 entries. A field 2
                    // that appears again after another field reaches this branch a second time and
                    // adds more items.
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        // A typed null is passed, so overload resolution picks the entry reader,
                        // which builds a new entry instead of filling an existing one.
                        // StartSubItem and EndSubItem bound it to the entry's length, so the inner
                        // read loop stops at the end of that entry.
                        proto.t_guild_war_defender_level_limit_one item = Read((proto.t_guild_war_defender_level_limit_one)null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list.Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (a == null)
                {
                    proto.m_guild_war_defender_level_limit_list_toc created = new proto.m_guild_war_defender_level_limit_list_toc();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                int num2 = b.ReadInt32();
                a.result = num2;
            }
        }
        if (a == null)
        {
            proto.m_guild_war_defender_level_limit_list_toc created = new proto.m_guild_war_defender_level_limit_list_toc();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// Writes guild_id as field 1 and type as field 2, both always present, then the retained
    /// extension data.
    /// </summary>
    private static void Write(proto.m_guild_war_guess_tos a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(proto.m_guild_war_guess_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_guess_tos), a.GetType());
        }
        int num = a.guild_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num, b);
        int num2 = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num2, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Field 1 goes to guild_id and field 2 to type. Any other field number is kept as extension
    /// data so that it survives a later Write.
    /// </summary>
    private static proto.m_guild_war_guess_tos Read(proto.m_guild_war_guess_tos a
        , ProtoBuf.ProtoReader b)
    {
        for (;;)
        {
            int num;
            if ((num = b.ReadFieldHeader()) <= 0)
            {
                break;
            }
            int num2;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        proto.m_guild_war_guess_tos created = new proto.m_guild_war_guess_tos();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        proto.m_guild_war_guess_tos created = new proto.m_guild_war_guess_tos();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    num2 = b.ReadInt32();
                    a.type = num2;
                }
            }
            else
            {
                if (a == null)
                {
                    proto.m_guild_war_guess_tos created = new proto.m_guild_war_guess_tos();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                num2 = b.ReadInt32();
                a.guild_id = num2;
            }
        }
        if (a == null)
        {
            proto.m_guild_war_guess_tos created = new proto.m_guild_war_guess_tos();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// Writes result, guild_id and type as fields 1 to 3, then each entry of player_change as a
    /// length-delimited field 4. A null player_change writes no field 4 at all.
    /// </summary>
    private static void Write(proto.m_guild_war_guess_toc a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(proto.m_guild_war_guess_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_guess_toc), a.GetType());
        }
        int num = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num, b);
        int num2 = a.guild_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num2, b);
        int num3 = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num3, b);
        List<proto.p_player> player_change = a.player_change;
        if (player_change != null)
        {
            List<proto.p_player> list = player_change;
            for (int i = 0; i < list.Count; i++)
            {
                proto.p_player p_player = list[i];
                // As with the other message lists, each player gets its own header and length
                // prefix. The nested Write runs between StartSubItem and EndSubItem so that the
                // prefix covers exactly that player's bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(p_player, b);
                Write(p_player, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// The while loop ends on the same header result as the for-loop form used in the other
    /// overloads. Field 1 goes to result, 2 to guild_id, 3 to type and 4 to player_change.
    /// </summary>
    private static proto.m_guild_war_guess_toc Read(proto.m_guild_war_guess_toc a
        , ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (a == null)
                            {
                                proto.m_guild_war_guess_toc created = new proto.m_guild_war_guess_toc();
                                ProtoBuf.ProtoReader.NoteObject(created, b);
                                a = created;
                            }
                            b.AppendExtensionData(a);
                        }
                        else
                        {
                            if (a == null)
                            {
                                proto.m_guild_war_guess_toc created = new proto.m_guild_war_guess_toc();
                                ProtoBuf.ProtoReader.NoteObject(created, b);
                                a = created;
                            }
                            List<proto.p_player> list = a.player_change;
                            if (list == null)
                            {
                                list = new List<proto.p_player>();
                            }
                            // For example, three field-4 headers in a row produce three players
                            // read in one pass of the do-while. The item overload is called with a
                            // typed null, so each player is a new object.
                            int fieldNumber = b.FieldNumber;
                            do
                            {
                                List<proto.p_player> target = list;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                                proto.p_player p_player = Read((proto.p_player)null, b);
                                ProtoBuf.ProtoReader.EndSubItem(token, b);
                                target.Add(p_player);
                            }
                            while (b.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            proto.m_guild_war_guess_toc created = new proto.m_guild_war_guess_toc();
                            ProtoBuf.ProtoReader.NoteObject(created, b);
                            a = created;
                        }
                        num2 = b.ReadInt32();
                        a.type = num2;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        proto.m_guild_war_guess_toc created = new proto.m_guild_war_guess_toc();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    num2 = b.ReadInt32();
                    a.guild_id = num2;
                }
            }
            else
            {
                if (a == null)
                {
                    proto.m_guild_war_guess_toc created = new proto.m_guild_war_guess_toc();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                num2 = b.ReadInt32();
                a.result = num2;
            }
        }
        if (a == null)
        {
            proto.m_guild_war_guess_toc created = new proto.m_guild_war_guess_toc();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// The message has no declared fields, so only retained unknown fields are written.
    /// </summary>
    private static void Write(proto.m_guild_war_round2_war_basic_info_tos a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(proto.m_guild_war_round2_war_basic_info_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round2_war_basic_info_tos), a.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Every field number is treated as unknown and stored as extension data. An instance is
    /// returned even when no bytes are read.
    /// </summary>
    private static proto.m_guild_war_round2_war_basic_info_tos Read(proto.m_guild_war_round2_war_basic_info_tos a
        , ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (a == null)
            {
                proto.m_guild_war_round2_war_basic_info_tos created = new proto.m_guild_war_round2_war_basic_info_tos();
                ProtoBuf.ProtoReader.NoteObject(created, b);
                a = created;
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            proto.m_guild_war_round2_war_basic_info_tos created = new proto.m_guild_war_round2_war_basic_info_tos();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// Writes result, score_my_guild and score_target_guild as fields 1 to 3. It then writes each
    /// defend info entry as its own length-delimited field 4, and nothing for that field when the
    /// list is null.
    /// </summary>
    private static void Write(proto.m_guild_war_round2_war_basic_info_toc a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(proto.m_guild_war_round2_war_basic_info_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round2_war_basic_info_toc), a.GetType());
        }
        int num = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num, b);
        int num2 = a.score_my_guild;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num2, b);
        int num3 = a.score_target_guild;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num3, b);
        List<proto.t_guild_war_round2_defend_basic_info_one> defend_info_list = a.defend_info_list;
        if (defend_info_list != null)
        {
            List<proto.t_guild_war_round2_defend_basic_info_one> list = defend_info_list;
            for (int i = 0; i < list.Count; i++)
            {
                proto.t_guild_war_round2_defend_basic_info_one t_guild_war_round2_defend_basic_info_one = list[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(t_guild_war_round2_defend_basic_info_one, b);
                Write(t_guild_war_round2_defend_basic_info_one, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// The field numbers mirror the Write above: 1 result, 2 score_my_guild, 3 score_target_guild,
    /// 4 the defend info entries. Any other number goes to extension data.
    /// </summary>
    private static proto.m_guild_war_round2_war_basic_info_toc Read(proto.m_guild_war_round2_war_basic_info_toc a
        , ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (a == null)
                            {
                                proto.m_guild_war_round2_war_basic_info_toc created = new proto.m_guild_war_round2_war_basic_info_toc();
                                ProtoBuf.ProtoReader.NoteObject(created, b);
                                a = created;
                            }
                            b.AppendExtensionData(a);
                        }
                        else
                        {
                            if (a == null)
                            {
                                proto.m_guild_war_round2_war_basic_info_toc created = new proto.m_guild_war_round2_war_basic_info_toc();
                                ProtoBuf.ProtoReader.NoteObject(created, b);
                                a = created;
                            }
                            List<proto.t_guild_war_round2_defend_basic_info_one> list = a.defend_info_list;
                            if (list == null)
                            {
                                list = new List<proto.t_guild_war_round2_defend_basic_info_one>();
                            }
                            // Consecutive field-4 entries are read in one pass. Each is bounded by
                            // its own sub-item token, so a short or overlong entry is caught at
                            // EndSubItem instead of running into the next field.
                            int fieldNumber = b.FieldNumber;
                            do
                            {
                                List<proto.t_guild_war_round2_defend_basic_info_one> target = list;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                                proto.t_guild_war_round2_defend_basic_info_one item = Read((proto.t_guild_war_round2_defend_basic_info_one)null, b);
                                ProtoBuf.ProtoReader.EndSubItem(token, b);
                                target.Add(item);
                            }
                            while (b.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            proto.m_guild_war_round2_war_basic_info_toc created = new proto.m_guild_war_round2_war_basic_info_toc();
                            ProtoBuf.ProtoReader.NoteObject(created, b);
                            a = created;
                        }
                        num2 = b.ReadInt32();
                        a.score_target_guild = num2;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        proto.m_guild_war_round2_war_basic_info_toc created = new proto.m_guild_war_round2_war_basic_info_toc();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    num2 = b.ReadInt32();
                    a.score_my_guild = num2;
                }
            }
            else
            {
                if (a == null)
                {
                    proto.m_guild_war_round2_war_basic_info_toc created = new proto.m_guild_war_round2_war_basic_info_toc();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                num2 = b.ReadInt32();
                a.result = num2;
            }
        }
        if (a == null)
        {
            proto.m_guild_war_round2_war_basic_info_toc created = new proto.m_guild_war_round2_war_basic_info_toc();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// Writes defend_id as field 1 and then any retained extension data. A zero defend_id is still
    /// written.
    /// </summary>
    private static void Write(proto.m_guild_war_round2_war_detail_info_tos a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(proto.m_guild_war_round2_war_detail_info_tos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round2_war_detail_info_tos), a.GetType());
        }
        int num = a.defend_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Field 1 is stored in defend_id, and any other number goes to extension data. When field 1
    /// appears more than once, the last value read wins.
    /// </summary>
    private static proto.m_guild_war_round2_war_detail_info_tos Read(proto.m_guild_war_round2_war_detail_info_tos a
        , ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    proto.m_guild_war_round2_war_detail_info_tos created = new proto.m_guild_war_round2_war_detail_info_tos();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    proto.m_guild_war_round2_war_detail_info_tos created = new proto.m_guild_war_round2_war_detail_info_tos();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                int num2 = b.ReadInt32();
                a.defend_id = num2;
            }
        }
        if (a == null)
        {
            proto.m_guild_war_round2_war_detail_info_tos created = new proto.m_guild_war_round2_war_detail_info_tos();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// Writes result as field 1 and then each defend detail entry as a length-delimited field 2,
    /// skipping the field entirely when defend_info is null.
    /// </summary>
    private static void Write(proto.m_guild_war_round2_war_detail_info_toc a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(proto.m_guild_war_round2_war_detail_info_toc))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_round2_war_detail_info_toc), a.GetType());
        }
        int num = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num, b);
        List<proto.t_guild_war_round2_defend_detail_info_one> defend_info = a.defend_info;
        if (defend_info != null)
        {
            List<proto.t_guild_war_round2_defend_detail_info_one> list = defend_info;
            for (int i = 0; i < list.Count; i++)
            {
                proto.t_guild_war_round2_defend_detail_info_one t_guild_war_round2_defend_detail_info_one = list[i];
                // Each entry carries its own header because message lists are never packed. The
                // order in the list becomes the order on the wire, and a reader rebuilds it in the
                // same sequence.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(t_guild_war_round2_defend_detail_info_one, b);
                Write(t_guild_war_round2_defend_detail_info_one, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        // Retained unknown fields are written last, after every entry of the list.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
}

/*
 * Encodes and decodes several guild-war message types to and from the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter, with static Read and Write overloads per type inside
 * the partial TypeModel class. Each Write first checks the exact runtime type. It then emits the
 * scalar fields in ascending field-number order, skips null strings and null lists, frames each
 * list element as a length-delimited sub-item written by the element type's Write overload, and
 * finally replays any unknown fields kept on the object. Each Read loops over field headers until
 * the reader reports none left, creates its object lazily on the first field, dispatches on field
 * number, and keeps unrecognised fields as extension data so a later Write re-emits them. Nested
 * elements are decoded by calling the matching Read overload with null between StartSubItem and
 * EndSubItem, so each element becomes a new object.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Decodes one guild hurt record from the current message or sub-item. A non-null instance is
    /// filled in place, so fields present on the wire overwrite its values and absent ones keep
    /// theirs. With null, a new object is created; the result is never null.
    /// </summary>
    private static proto.t_guild_war_round1_guild_hurt Read(proto.t_guild_war_round1_guild_hurt instance, ProtoReader source)
    {
        // ReadFieldHeader returns the next field number, or zero at the end of the message or of
        // the enclosing sub-item, which ends the loop; fields may arrive in any order and the same
        // number may repeat, in which case the last value wins.
        for(int next; (next = source.ReadFieldHeader()) > 0;)
        {
            switch(next)
            {
                case 1:
                {
                    // The object is created only once a field is seen, inside each case, so a
                    // caller-supplied instance is reused and no allocation happens before the
                    // first header; every case repeats this guard because any field may come
                    // first.
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_guild_hurt();
                        // Registers the new object with the reader right after construction,
                        // before any field is assigned, so the reader's object tracking sees it as
                        // the object being read.
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 1 is a varint; for example, bytes 0x08 0x2A decode as field 1 with
                    // guild_id 42.
                    instance.guild_id = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_guild_hurt();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.icon = source.ReadInt32();
                    break;
                }
                // For string fields, a null from ReadString leaves the existing value untouched,
                // so merging into an instance never replaces a name with null.
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_guild_hurt();
                        ProtoReader.NoteObject(instance, source);
                    }
                    { string _v = source.ReadString(); if (_v != null) instance.guild_name = _v; }
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_guild_hurt();
                        ProtoReader.NoteObject(instance, source);
                    }
                    { string _v = source.ReadString(); if (_v != null) instance.master_name = _v; }
                    break;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_guild_hurt();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.hurt = source.ReadInt32();
                    break;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_guild_hurt();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.rank = source.ReadInt32();
                    break;
                }
                // Any field number not listed above, for example 9 from a newer message layout,
                // falls through here rather than failing the read.
                default:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_guild_hurt();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Copies the raw bytes of the unknown field into the object's extension data,
                    // so the matching Write can emit them again after the known fields and the
                    // data survives a read-write round trip.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // Reached when the input held no fields at all, for example an empty sub-item; an
        // all-default object is still created and registered, so callers never receive null.
        if (instance == null)
        {
            instance = new proto.t_guild_war_round1_guild_hurt();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Encodes a player state record. The instance must be non-null, since its runtime type is read
    /// first. Each of the three int fields is written every time, zeros included, so the output
    /// size does not depend on the values being defaults.
    /// </summary>
    private static void Write(proto.t_guild_war_round1_player_state instance, ProtoWriter dest)
    {
        // Only the exact declared type is accepted; a derived instance makes
        // ThrowUnexpectedSubtype throw, because this overload knows only the base type's fields
        // and would silently drop the rest.
        if ((object)instance.GetType() != (object)typeof(proto.t_guild_war_round1_player_state))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_round1_player_state), instance.GetType());  }
        // Each scalar is a header plus an Int32 varint: last_challenge_time 300 becomes 0x08
        // (field 1, varint), then 0xAC 0x02; a negative value takes ten bytes, as usual for
        // protobuf int32.
        int tmp1 = instance.last_challenge_time;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp1, dest);
        int tmp2 = instance.hurt;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp2, dest);
        int tmp3 = instance.rest_times;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp3, dest);
        // Unknown fields captured by Read are appended last, after fields 1 to 3, so they keep
        // their own field numbers in the output.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a player state record using the same lazy-creation and merge rules as the other Read
    /// overloads; field numbers 1, 2 and 3 here match the order used by the Write above.
    /// </summary>
    private static proto.t_guild_war_round1_player_state Read(proto.t_guild_war_round1_player_state instance, ProtoReader source)
    {
        for(int next; (next = source.ReadFieldHeader()) > 0;)
        {
            switch(next)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_player_state();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Scalars overwrite rather than accumulate: if field 1 appears twice, for
                    // example 100 then 200, last_challenge_time ends as 200.
                    instance.last_challenge_time = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_player_state();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.hurt = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_player_state();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.rest_times = source.ReadInt32();
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_round1_player_state();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            instance = new proto.t_guild_war_round1_player_state();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Encodes one agenda entry: four ints (fields 1 to 4), two optional strings (5 and 6), then
    /// member_num as field 7, followed by extension data. The local names tmp1 to tmp8 count
    /// emitted steps, not field numbers.
    /// </summary>
    private static void Write(proto.t_guild_war_agenda_one instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(proto.t_guild_war_agenda_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_agenda_one), instance.GetType());  }
        int tmp1 = instance.step;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp1, dest);
        int tmp2 = instance.pos;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp2, dest);
        int tmp3 = instance.guild_id;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp3, dest);
        int tmp4 = instance.icon;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp4, dest);
        {
            string tmp = instance.guild_name;
            // A null string writes nothing, not even a header; an empty string still writes header
            // 0x2A (field 5, length-delimited) followed by a zero length.
            if (tmp != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        {
            string tmp = instance.master_name;
            if (tmp != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        // member_num goes out as field 7 after the strings, keeping the output in ascending
        // field-number order.
        int tmp8 = instance.member_num;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp8, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes one agenda entry; fields 1 to 7 map back to the members written above, and any other
    /// field number is kept as extension data.
    /// </summary>
    private static proto.t_guild_war_agenda_one Read(proto.t_guild_war_agenda_one instance, ProtoReader source)
    {
        for(int next; (next = source.ReadFieldHeader()) > 0;)
        {
            switch(next)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_agenda_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.step = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_agenda_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.pos = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_agenda_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.guild_id = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_agenda_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.icon = source.ReadInt32();
                    break;
                }
                // Fields 5 and 6 are read as length-delimited UTF-8 strings; a null result leaves
                // guild_name or master_name as they were.
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_agenda_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    { string _v = source.ReadString(); if (_v != null) instance.guild_name = _v; }
                    break;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_agenda_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    { string _v = source.ReadString(); if (_v != null) instance.master_name = _v; }
                    break;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_agenda_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.member_num = source.ReadInt32();
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_agenda_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            instance = new proto.t_guild_war_agenda_one();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Encodes the basic guild war info: four ints as fields 1 to 4, with buff_id2 numbered 4 and
    /// written after max_player. All four are always written, followed by extension data.
    /// </summary>
    private static void Write(proto.t_guild_war_basic_info_one instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(proto.t_guild_war_basic_info_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_basic_info_one), instance.GetType());  }
        int tmp1 = instance.defend_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp1, dest);
        int tmp2 = instance.buff_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp2, dest);
        int tmp3 = instance.max_player;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp3, dest);
        int tmp4 = instance.buff_id2;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp4, dest);
        // Extension data collected by Read is re-emitted here so unknown fields survive a
        // decode-encode cycle.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes the basic info record; with no fields on the wire the result is a new object whose
    /// ints keep their initial values.
    /// </summary>
    private static proto.t_guild_war_basic_info_one Read(proto.t_guild_war_basic_info_one instance, ProtoReader source)
    {
        for(int next; (next = source.ReadFieldHeader()) > 0;)
        {
            switch(next)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_basic_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.defend_id = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_basic_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.buff_id = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_basic_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.max_player = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_basic_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.buff_id2 = source.ReadInt32();
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_basic_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            instance = new proto.t_guild_war_basic_info_one();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Encodes one defender. The scalar fields 1 to 7 come first, with the nick string skipped when
    /// null. The two hero lists follow as repeated fields 8 and 9, one sub-item per element, and
    /// extension data comes last.
    /// </summary>
    private static void Write(proto.t_guild_war_defender instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(proto.t_guild_war_defender))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_defender), instance.GetType());  }
        int tmp1 = instance.pos;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp1, dest);
        int tmp2 = instance.player_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp2, dest);
        {
            string tmp = instance.nick;
            if (tmp != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        int tmp5 = instance.level;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp5, dest);
        int tmp6 = instance.avatar;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp6, dest);
        int tmp7 = instance.battle_force1;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp7, dest);
        int tmp8 = instance.battle_force2;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp8, dest);
        {
            // A null list emits nothing; an empty list also emits nothing, so a reader cannot tell
            // the two apart. Each element repeats the field-8 header, so three heroes give three
            // separate field-8 entries.
            var list = instance.hero_list1;
            if (list != null)
            for(var index = 0; index < list.Count; ++index)
            {
                var tmp = list[index];
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                // StartSubItem opens a length-delimited frame for the element; EndSubItem closes
                // it with the token and fixes the length prefix, so the two calls must stay paired
                // around the nested Write.
                var token = ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // Same layout as hero_list1, using field number 9, so the two lists stay separate on
            // the wire even though they hold the same element type.
            var list = instance.hero_list2;
            if (list != null)
            for(var index = 0; index < list.Count; ++index)
            {
                var tmp = list[index];
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes one defender, including both repeated hero lists; each hero entry is decoded by the
    /// p_hero_base Read overload inside its own sub-item frame.
    /// </summary>
    private static proto.t_guild_war_defender Read(proto.t_guild_war_defender instance, ProtoReader source)
    {
        for(int next; (next = source.ReadFieldHeader()) > 0;)
        {
            switch(next)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_defender();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.pos = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_defender();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.player_id = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_defender();
                        ProtoReader.NoteObject(instance, source);
                    }
                    { string _v = source.ReadString(); if (_v != null) instance.nick = _v; }
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_defender();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.level = source.ReadInt32();
                    break;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_defender();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.avatar = source.ReadInt32();
                    break;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_defender();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.battle_force1 = source.ReadInt32();
                    break;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_defender();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.battle_force2 = source.ReadInt32();
                    break;
                }
                // Field 8 holds hero_list1 entries; a run of consecutive field-8 entries is
                // consumed inside this one case rather than one per outer loop pass.
                case 8:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_defender();
                        ProtoReader.NoteObject(instance, source);
                    }
                    var list = instance.hero_list1;
                    if (list == null) list = new System.Collections.Generic.List<proto.p_hero_base>();
                    {
                        // Remembers the field number just read (8) so the loop below can keep
                        // taking entries only while the next header matches it.
                        var finish = source.FieldNumber;
                        // The do-while reads the first entry unconditionally, since its header was
                        // already consumed by the outer loop. TryReadFieldHeader then consumes the
                        // next header only if it equals finish, so a different field is left for
                        // the outer loop.
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // element, so the nested Read sees end-of-message at the element
                            // boundary; EndSubItem must follow to restore the outer limit.
                            var subitem = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read create a new hero for each entry
                            // instead of merging into an existing one.
                            var tmp = Read((proto.p_hero_base)null, source);
                            ProtoReader.EndSubItem(subitem, source);
                            list.Add(tmp);
                        }
                        while(source.TryReadFieldHeader(finish));
                    }
                    break;
                }
                case 9:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_defender();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 9 is decoded exactly like field 8, but against hero_list2.
                    var list = instance.hero_list2;
                    if (list == null) list = new System.Collections.Generic.List<proto.p_hero_base>();
                    {
                        var finish = source.FieldNumber;
                        do
                        {
                            var subitem = ProtoReader.StartSubItem(source);
                            var tmp = Read((proto.p_hero_base)null, source);
                            ProtoReader.EndSubItem(subitem, source);
                            list.Add(tmp);
                        }
                        while(source.TryReadFieldHeader(finish));
                    }
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_defender();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            instance = new proto.t_guild_war_defender();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Encodes the detail info record. Fields 1 to 3 are ints, field 4 is the repeated defender
    /// list, each element written as a sub-item through the defender Write above (and so nesting
    /// its hero lists), and field 5 is buff_id2.
    /// </summary>
    private static void Write(proto.t_guild_war_detail_info_one instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(proto.t_guild_war_detail_info_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_detail_info_one), instance.GetType());  }
        int tmp1 = instance.defend_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp1, dest);
        int tmp2 = instance.buff_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp2, dest);
        int tmp3 = instance.max_player;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp3, dest);
        {
            // Each defender becomes its own length-delimited field-4 entry; a defender containing
            // heroes produces sub-items nested inside sub-items, each framed by its own start/end
            // pair.
            var list = instance.defender_list;
            if (list != null)
            for(var index = 0; index < list.Count; ++index)
            {
                var tmp = list[index];
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // buff_id2 is written after the list because its field number, 5, is higher than the
        // list's.
        int tmp6 = instance.buff_id2;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp6, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes the detail info record; defender entries are decoded by the defender Read, which
    /// handles their nested hero lists in turn.
    /// </summary>
    private static proto.t_guild_war_detail_info_one Read(proto.t_guild_war_detail_info_one instance, ProtoReader source)
    {
        for(int next; (next = source.ReadFieldHeader()) > 0;)
        {
            switch(next)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_detail_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.defend_id = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_detail_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.buff_id = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_detail_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.max_player = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_detail_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 4 repeats once per defender; consecutive field-4 entries are read in
                    // one pass using the same pattern as the hero lists.
                    var list = instance.defender_list;
                    if (list == null) list = new System.Collections.Generic.List<proto.t_guild_war_defender>();
                    {
                        var finish = source.FieldNumber;
                        do
                        {
                            var subitem = ProtoReader.StartSubItem(source);
                            // Each defender is read as a new object bounded by its sub-item frame,
                            // so a failure inside one defender surfaces at EndSubItem rather than
                            // overrunning into the next field.
                            var tmp = Read((proto.t_guild_war_defender)null, source);
                            ProtoReader.EndSubItem(subitem, source);
                            list.Add(tmp);
                        }
                        while(source.TryReadFieldHeader(finish));
                    }
                    break;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_detail_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.buff_id2 = source.ReadInt32();
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_detail_info_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            instance = new proto.t_guild_war_detail_info_one();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Encodes one guild member: player_id (1), nick (2, skipped when null), avatar (3), level (4)
    /// and battle_force (5), then extension data; ints are always written.
    /// </summary>
    private static void Write(proto.t_guild_war_member_one instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(proto.t_guild_war_member_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_member_one), instance.GetType());  }
        int tmp1 = instance.player_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp1, dest);
        {
            string tmp = instance.nick;
            if (tmp != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        int tmp3 = instance.avatar;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp3, dest);
        int tmp4 = instance.level;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp4, dest);
        int tmp5 = instance.battle_force;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp5, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes one guild member; the five known field numbers map back to the members written
    /// above.
    /// </summary>
    private static proto.t_guild_war_member_one Read(proto.t_guild_war_member_one instance, ProtoReader source)
    {
        for(int next; (next = source.ReadFieldHeader()) > 0;)
        {
            switch(next)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_member_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.player_id = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_member_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    { string _v = source.ReadString(); if (_v != null) instance.nick = _v; }
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_member_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.avatar = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_member_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.level = source.ReadInt32();
                    break;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_member_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.battle_force = source.ReadInt32();
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new proto.t_guild_war_member_one();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // An empty message still yields a new registered member object, so callers never need a
        // null check on the result.
        if (instance == null)
        {
            instance = new proto.t_guild_war_member_one();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}

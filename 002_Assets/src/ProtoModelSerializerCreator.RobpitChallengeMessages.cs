/*
 * Converts each robpit challenge message between its object form and the protobuf wire format,
 * with one static Write and one Read per message type, overloaded on the parameter type. Write
 * emits each member as a numbered tag followed by its value, then appends any extension data held
 * on the object. Read walks tags until the current message or sub-item ends, sets the matching
 * member, and keeps unrecognised tags as extension data. Nested message lists call the
 * t_robpit_pit_state and p_hero overloads, so each nested Write or Read must run between
 * StartSubItem and EndSubItem on the same writer or reader.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Writes result, tree_id and pit_id as fields 1 to 3 and then each pit state as a
    /// length-delimited field 4. Scalars are written even when zero, so a tree_id of 0 still costs
    /// two bytes: tag 0x10 ((2 &lt;&lt; 3) | 0) followed by a 0 varint.
    /// </summary>
    private static void Write(proto.m_robpit_occupy_toc obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted, because a subclass could carry members this method
        // never writes, so ThrowUnexpectedSubtype is called instead of emitting a partial message.
        if(obj.GetType()!=typeof(proto.m_robpit_occupy_toc)){ThrowUnexpectedSubtype(typeof(proto.m_robpit_occupy_toc), obj.GetType());}
        {
            // .result
            System.Int32 val = (System.Int32)obj.result;
            // WriteInt32 encodes a negative value such as -1 as a ten-byte varint, as protobuf
            // int32 fields do, while a small non-negative value takes one byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // .tree_id
            System.Int32 val = (System.Int32)obj.tree_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // .pit_id
            System.Int32 val = (System.Int32)obj.pit_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // A null list writes nothing, which is the same output as an empty list, so a reader
        // cannot tell the two apart.
        if(obj.pit_state_list != null)
        {
            foreach(var val in (System.Collections.Generic.List<proto.t_robpit_pit_state>)obj.pit_state_list)
            {
                // Each element gets its own tag 34 ((4 << 3) | 2). StartSubItem opens the
                // length-prefixed body that EndSubItem closes after the nested Write, so these
                // three calls must stay in this order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);                Write(val, dest);                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unknown fields kept by an earlier Read are written back after the known ones, so a round
        // trip keeps fields this model does not name.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Fills obj, or a new m_robpit_occupy_toc when obj is null, from the fields up to the end of
    /// the current message. Fields may arrive in any order, and a repeated scalar tag overwrites
    /// the earlier value, so the last one wins.
    /// </summary>
    private static proto.m_robpit_occupy_toc Read(proto.m_robpit_occupy_toc obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the data or of the enclosing sub-item, which
        // ends the loop; the switch is the loop's whole body.
        while ((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
            case 1:
            {
                // The object is created on the first field seen, whatever its number, and
                // registered with the reader through NoteObject; every case repeats this check so
                // any field can be the first.
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_occupy_toc(), source);
                // .result
                System.Int32 val = (int)source.ReadInt32();
                obj.result = val;
                break;
            }
            case 2:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_occupy_toc(), source);
                // .tree_id
                System.Int32 val = (int)source.ReadInt32();
                obj.tree_id = val;
                break;
            }
            case 3:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_occupy_toc(), source);
                // .pit_id
                System.Int32 val = (int)source.ReadInt32();
                obj.pit_id = val;
                break;
            }
            case 4:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_occupy_toc(), source);
                // Items are appended to the list already on the object, so reading into an
                // existing object adds to its pit states rather than replacing them.
                System.Collections.Generic.List<proto.t_robpit_pit_state> tmp10__get = obj.pit_state_list;
                if(tmp10__get == null) tmp10__get = new System.Collections.Generic.List<proto.t_robpit_pit_state>();
                int prefix_tmp10 = source.FieldNumber;
                // ReadFieldHeader has already consumed the first element's tag, so the body runs
                // once before any check. TryReadFieldHeader then consumes the next tag only when
                // it is field 4 again, letting consecutive elements be read without going back
                // through the switch.
                do
                {
                    System.Collections.Generic.List<proto.t_robpit_pit_state> item_list = tmp10__get;
                    // StartSubItem limits the reader to this element's length, so the nested
                    // ReadFieldHeader returns 0 at the element's end. Passing null makes the
                    // nested Read build a fresh item.
                    ProtoBuf.SubItemToken subTok = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem = Read((proto.t_robpit_pit_state)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTok, source);
                    item_list.Add(newItem);
                }
                 while(source.TryReadFieldHeader(prefix_tmp10));
                break;
            }
            default:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_occupy_toc(), source);
                // An unknown field number is stored on the object as extension data instead of
                // being skipped, and Write later appends it again.
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                break;
            }
        }
        // When the body has no fields at all, the loop never runs and the object is created here,
        // so a null obj never comes back as null.
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_occupy_toc(), source);
        return obj;
    }

    /// <summary>
    /// Writes tree_id and pit_id as fields 1 and 2, then each hero id as its own field 3 entry; for
    /// example, hero_ids {5, 7} becomes tag 0x18, 5, tag 0x18, 7.
    /// </summary>
    private static void Write(proto.m_robpit_challenge_tos obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(proto.m_robpit_challenge_tos)){ThrowUnexpectedSubtype(typeof(proto.m_robpit_challenge_tos), obj.GetType());}
        {
            // .tree_id
            System.Int32 val = (System.Int32)obj.tree_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // .pit_id
            System.Int32 val = (System.Int32)obj.pit_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if(obj.hero_ids != null)
        {
            foreach(var val in (System.Collections.Generic.List<System.Int32>)obj.hero_ids)
            {
                // Ids are written unpacked, with one tag per value. The matching Read accepts this
                // form as well as the packed form.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);                ProtoBuf.ProtoWriter.WriteInt32((int) val, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Rebuilds the challenge request by field number. tree_id and pit_id keep their last value
    /// seen, and hero ids accumulate across every field 3 occurrence.
    /// </summary>
    private static proto.m_robpit_challenge_tos Read(proto.m_robpit_challenge_tos obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
            case 1:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_tos(), source);
                // .tree_id
                System.Int32 val = (int)source.ReadInt32();
                obj.tree_id = val;
                break;
            }
            case 2:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_tos(), source);
                // .pit_id
                System.Int32 val = (int)source.ReadInt32();
                obj.pit_id = val;
                break;
            }
            case 3:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_tos(), source);
                System.Collections.Generic.List<System.Int32> tmp9__get = obj.hero_ids;
                if(tmp9__get == null) tmp9__get = new System.Collections.Generic.List<System.Int32>();
                // Wire type Variant means unpacked entries with one tag each. Wire type String
                // means a packed block of varints under a single tag, such as tag 0x1A, length 2,
                // then 5 and 7.
                if(source.WireType != ProtoBuf.WireType.String)
                {                    
                    int prefix_tmp9 = source.FieldNumber;
                    // As with message lists, the first value's tag is already read, so do-while
                    // reads that value before looking for another field 3 tag.
                    do
                    {
                        tmp9__get.Add((int) source.ReadInt32());
                    }
                     while(source.TryReadFieldHeader(prefix_tmp9));
                }
                else
                {
                    // HasSubValue stays true while bytes remain inside the packed block, so every
                    // varint in it is added before EndSubItem moves the reader past the block.
                    ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(source);                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) tmp9__get.Add((int) source.ReadInt32());                    ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                }
                break;
            }
            default:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_tos(), source);
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_tos(), source);
        return obj;
    }

    /// <summary>
    /// Writes result, tree_id and pit_id as fields 1 to 3, the hero ids unpacked as field 4, and
    /// each target hero as a length-delimited field 5 through the p_hero Write. challenge_time and
    /// seed follow as fields 6 and 7, so the output is in field-number order.
    /// </summary>
    private static void Write(proto.m_robpit_challenge_toc obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(proto.m_robpit_challenge_toc)){ThrowUnexpectedSubtype(typeof(proto.m_robpit_challenge_toc), obj.GetType());}
        {
            // .result
            System.Int32 val = (System.Int32)obj.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // .tree_id
            System.Int32 val = (System.Int32)obj.tree_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // .pit_id
            System.Int32 val = (System.Int32)obj.pit_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if(obj.hero_ids != null)
        {
            foreach(var val in (System.Collections.Generic.List<System.Int32>)obj.hero_ids)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);                ProtoBuf.ProtoWriter.WriteInt32((int) val, dest);
            }
        }
        // A null target list writes no field 5 entries. Each hero present is written as a
        // sub-message under tag 42 ((5 << 3) | 2).
        if(obj.target_heros != null)
        {
            foreach(var val in (System.Collections.Generic.List<proto.p_hero>)obj.target_heros)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);                Write(val, dest);                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // .challenge_time
            System.Int32 val = (System.Int32)obj.challenge_time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // .seed
            System.Int32 val = (System.Int32)obj.seed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Mirrors the Write above field by field. Because matching is by number, it also reads input
    /// whose fields come in another order, such as seed before result.
    /// </summary>
    private static proto.m_robpit_challenge_toc Read(proto.m_robpit_challenge_toc obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
            case 1:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_toc(), source);
                // .result
                System.Int32 val = (int)source.ReadInt32();
                obj.result = val;
                break;
            }
            case 2:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_toc(), source);
                // .tree_id
                System.Int32 val = (int)source.ReadInt32();
                obj.tree_id = val;
                break;
            }
            case 3:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_toc(), source);
                // .pit_id
                System.Int32 val = (int)source.ReadInt32();
                obj.pit_id = val;
                break;
            }
            case 4:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_toc(), source);
                System.Collections.Generic.List<System.Int32> tmp2__get = obj.hero_ids;
                if(tmp2__get == null) tmp2__get = new System.Collections.Generic.List<System.Int32>();
                // Field 4 is accepted in both encodings, as for the request's hero ids. A packed
                // run and an unpacked run of the same field in one message both append to the same
                // list.
                if(source.WireType != ProtoBuf.WireType.String)
                {                    
                    int prefix_tmp2 = source.FieldNumber;
                    do
                    {
                        tmp2__get.Add((int) source.ReadInt32());
                    }
                     while(source.TryReadFieldHeader(prefix_tmp2));
                }
                else
                {
                    ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(source);                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) tmp2__get.Add((int) source.ReadInt32());                    ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                }
                break;
            }
            case 5:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_toc(), source);
                // Target heroes are appended to the list already on the object. Each element is
                // read by the p_hero Read with a null start, so it always gets a new instance.
                System.Collections.Generic.List<proto.p_hero> tmp5__get = obj.target_heros;
                if(tmp5__get == null) tmp5__get = new System.Collections.Generic.List<proto.p_hero>();
                // This loop takes consecutive field 5 tags. A field 5 that reappears after some
                // other field comes back through the switch and appends further items.
                int prefix_tmp5 = source.FieldNumber;
                do
                {
                    System.Collections.Generic.List<proto.p_hero> item_list = tmp5__get;
                    ProtoBuf.SubItemToken subTok = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem = Read((proto.p_hero)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTok, source);
                    item_list.Add(newItem);
                }
                 while(source.TryReadFieldHeader(prefix_tmp5));
                break;
            }
            case 6:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_toc(), source);
                // .challenge_time
                System.Int32 val = (int)source.ReadInt32();
                obj.challenge_time = val;
                break;
            }
            case 7:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_toc(), source);
                // .seed
                System.Int32 val = (int)source.ReadInt32();
                obj.seed = val;
                break;
            }
            default:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_toc(), source);
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                break;
            }
        }
        // Covers an empty body: a null obj still yields a new instance with every member at its
        // default.
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_toc(), source);
        return obj;
    }

    /// <summary>
    /// Writes battle_result and check_sum as fields 1 and 2. Both are always present, zero
    /// included, so the encoded body is at least four bytes: two one-byte tags, each followed by a
    /// varint of at least one byte.
    /// </summary>
    private static void Write(proto.m_robpit_challenge_result_tos obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(proto.m_robpit_challenge_result_tos)){ThrowUnexpectedSubtype(typeof(proto.m_robpit_challenge_result_tos), obj.GetType());}
        {
            // .battle_result
            System.Int32 val = (System.Int32)obj.battle_result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // .check_sum
            System.Int32 val = (System.Int32)obj.check_sum;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// A field missing from the input leaves that member at the value obj already had, or at the
    /// constructor default when the object is created here.
    /// </summary>
    private static proto.m_robpit_challenge_result_tos Read(proto.m_robpit_challenge_result_tos obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
            case 1:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_result_tos(), source);
                // .battle_result
                System.Int32 val = (int)source.ReadInt32();
                obj.battle_result = val;
                break;
            }
            case 2:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_result_tos(), source);
                // .check_sum
                System.Int32 val = (int)source.ReadInt32();
                obj.check_sum = val;
                break;
            }
            default:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_result_tos(), source);
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_result_tos(), source);
        return obj;
    }

    /// <summary>
    /// Writes result and battle_result as fields 1 and 2 and each pit state as a length-delimited
    /// field 3. The tag here is 26 ((3 &lt;&lt; 3) | 2), not the 34 used by the occupy response,
    /// because the field number differs.
    /// </summary>
    private static void Write(proto.m_robpit_challenge_result_toc obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(proto.m_robpit_challenge_result_toc)){ThrowUnexpectedSubtype(typeof(proto.m_robpit_challenge_result_toc), obj.GetType());}
        {
            // .result
            System.Int32 val = (System.Int32)obj.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // .battle_result
            System.Int32 val = (System.Int32)obj.battle_result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if(obj.pit_state_list != null)
        {
            foreach(var val in (System.Collections.Generic.List<proto.t_robpit_pit_state>)obj.pit_state_list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);                Write(val, dest);                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads the challenge result response by field number. Pit states go through the
    /// t_robpit_pit_state Read, each inside its own sub-item.
    /// </summary>
    private static proto.m_robpit_challenge_result_toc Read(proto.m_robpit_challenge_result_toc obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
            case 1:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_result_toc(), source);
                // .result
                System.Int32 val = (int)source.ReadInt32();
                obj.result = val;
                break;
            }
            case 2:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_result_toc(), source);
                // .battle_result
                System.Int32 val = (int)source.ReadInt32();
                obj.battle_result = val;
                break;
            }
            case 3:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_result_toc(), source);
                System.Collections.Generic.List<proto.t_robpit_pit_state> tmp7__get = obj.pit_state_list;
                if(tmp7__get == null) tmp7__get = new System.Collections.Generic.List<proto.t_robpit_pit_state>();
                // The first pit state's tag is already consumed. Later elements are taken here
                // only while the next tag is field 3 again.
                int prefix_tmp7 = source.FieldNumber;
                do
                {
                    System.Collections.Generic.List<proto.t_robpit_pit_state> item_list = tmp7__get;
                    ProtoBuf.SubItemToken subTok = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem = Read((proto.t_robpit_pit_state)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTok, source);
                    item_list.Add(newItem);
                }
                 while(source.TryReadFieldHeader(prefix_tmp7));
                break;
            }
            default:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_result_toc(), source);
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_challenge_result_toc(), source);
        return obj;
    }

    /// <summary>
    /// Only hero ids are sent, as unpacked field 1 entries, so a null or empty list produces a body
    /// holding nothing but extension data.
    /// </summary>
    private static void Write(proto.m_robpit_change_defenders_tos obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(proto.m_robpit_change_defenders_tos)){ThrowUnexpectedSubtype(typeof(proto.m_robpit_change_defenders_tos), obj.GetType());}
        if(obj.hero_ids != null)
        {
            foreach(var val in (System.Collections.Generic.List<System.Int32>)obj.hero_ids)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);                ProtoBuf.ProtoWriter.WriteInt32((int) val, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Field 1 may arrive packed or unpacked. In packed form, a single tag 0x0A ((1 &lt;&lt; 3) |
    /// 2) carries all ids.
    /// </summary>
    private static proto.m_robpit_change_defenders_tos Read(proto.m_robpit_change_defenders_tos obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
            case 1:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_change_defenders_tos(), source);
                System.Collections.Generic.List<System.Int32> tmp3__get = obj.hero_ids;
                if(tmp3__get == null) tmp3__get = new System.Collections.Generic.List<System.Int32>();
                if(source.WireType != ProtoBuf.WireType.String)
                {                    
                    int prefix_tmp3 = source.FieldNumber;
                    do
                    {
                        tmp3__get.Add((int) source.ReadInt32());
                    }
                     while(source.TryReadFieldHeader(prefix_tmp3));
                }
                else
                {
                    ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(source);                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) tmp3__get.Add((int) source.ReadInt32());                    ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                }
                break;
            }
            default:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_change_defenders_tos(), source);
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_change_defenders_tos(), source);
        return obj;
    }

    /// <summary>
    /// Writes result as field 1 and the hero ids unpacked as field 2, so hero ids use a different
    /// field number here than in the request, where they are field 1.
    /// </summary>
    private static void Write(proto.m_robpit_change_defenders_toc obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(proto.m_robpit_change_defenders_toc)){ThrowUnexpectedSubtype(typeof(proto.m_robpit_change_defenders_toc), obj.GetType());}
        {
            // .result
            System.Int32 val = (System.Int32)obj.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if(obj.hero_ids != null)
        {
            foreach(var val in (System.Collections.Generic.List<System.Int32>)obj.hero_ids)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);                ProtoBuf.ProtoWriter.WriteInt32((int) val, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads the defender change response. The hero id list is field 2 and accepts both encodings;
    /// in packed form its tag is 0x12 ((2 &lt;&lt; 3) | 2).
    /// </summary>
    private static proto.m_robpit_change_defenders_toc Read(proto.m_robpit_change_defenders_toc obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
            case 1:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_change_defenders_toc(), source);
                // .result
                System.Int32 val = (int)source.ReadInt32();
                obj.result = val;
                break;
            }
            case 2:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_change_defenders_toc(), source);
                System.Collections.Generic.List<System.Int32> tmp3__get = obj.hero_ids;
                if(tmp3__get == null) tmp3__get = new System.Collections.Generic.List<System.Int32>();
                if(source.WireType != ProtoBuf.WireType.String)
                {                    
                    int prefix_tmp3 = source.FieldNumber;
                    do
                    {
                        tmp3__get.Add((int) source.ReadInt32());
                    }
                     while(source.TryReadFieldHeader(prefix_tmp3));
                }
                else
                {
                    ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(source);                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) tmp3__get.Add((int) source.ReadInt32());                    ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                }
                break;
            }
            default:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_change_defenders_toc(), source);
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_change_defenders_toc(), source);
        return obj;
    }

    /// <summary>
    /// The message has no named fields, so the body is only the extension data, and an object
    /// without any encodes to zero bytes.
    /// </summary>
    private static void Write(proto.m_robpit_giveup_tos obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(proto.m_robpit_giveup_tos)){ThrowUnexpectedSubtype(typeof(proto.m_robpit_giveup_tos), obj.GetType());}
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Every field number falls to the default case, so anything received is kept as extension data
    /// rather than dropped.
    /// </summary>
    private static proto.m_robpit_giveup_tos Read(proto.m_robpit_giveup_tos obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
            default:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_giveup_tos(), source);
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_giveup_tos(), source);
        return obj;
    }

    /// <summary>
    /// result is the only named field and is written as field 1 even when it is zero.
    /// </summary>
    private static void Write(proto.m_robpit_giveup_toc obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(proto.m_robpit_giveup_toc)){ThrowUnexpectedSubtype(typeof(proto.m_robpit_giveup_toc), obj.GetType());}
        {
            // .result
            System.Int32 val = (System.Int32)obj.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Any tag other than 1 is stored as extension data. A body with no fields still returns a new
    /// instance when obj is null.
    /// </summary>
    private static proto.m_robpit_giveup_toc Read(proto.m_robpit_giveup_toc obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch(num)
        {
            case 1:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_giveup_toc(), source);
                // .result
                System.Int32 val = (int)source.ReadInt32();
                obj.result = val;
                break;
            }
            default:
            {
                if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_giveup_toc(), source);
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new proto.m_robpit_giveup_toc(), source);
        return obj;
    }

}

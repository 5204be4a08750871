/*
 * Converts arena messages to and from the protobuf wire format through protobuf-net's ProtoReader
 * and ProtoWriter. There is one static Read overload per message type and, for most types, a Write
 * overload, and the compiler picks each by the compile-time type of the first argument. Each Read
 * fills the instance it is given, or creates one lazily when handed null, and keeps unknown field
 * numbers as extension data. Each Write emits its known fields in ascending field-number order and
 * then replays that extension data, so unknown fields survive a read-then-write round trip. Nested
 * and repeated messages are framed by calling the matching overload between StartSubItem and
 * EndSubItem. Write overloads expect a non-null instance of the exact declared type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using proto;
public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    
    /// <summary>
    /// Decodes a t_arena_state from the reader's current message or sub-item and returns the filled
    /// object. Fields may arrive in any order. A single-valued field seen twice is simply
    /// overwritten, so the last occurrence wins, while list fields keep adding elements.
    /// </summary>
    private static proto.t_arena_state Read(proto.t_arena_state instance, ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns the number of the next field, or zero at the end of the current
        // message or sub-item, which ends the loop; the wire type it read stays available through
        // source.WireType for the case that handles the field.
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    // Each case repeats this lazy creation, so an object exists once any field is
                    // seen. NoteObject registers the new object with the reader before any member
                    // is assigned. The check after the loop covers the case where no field
                    // appeared at all.
                    if ((object)instance == null) {
                        proto.t_arena_state local = new proto.t_arena_state();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    // ReadInt32 decodes the varint after the header. For example, rank 3 arrives
                    // as 0x08 0x03: field 1 with wire type Variant, then one byte. A negative
                    // int32 takes ten bytes on the wire because it is sign-extended to 64 bits.
                    int tmp = source.ReadInt32();
                    instance.rank = tmp;
                    break;
                }
                case 2: {
                    if ((object)instance == null) {
                        proto.t_arena_state local = new proto.t_arena_state();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.times = tmp;
                    break;
                }
                case 3: {
                    if ((object)instance == null) {
                        proto.t_arena_state local = new proto.t_arena_state();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.last_challenge_time = tmp;
                    break;
                }
                case 4: {
                    if ((object)instance == null) {
                        proto.t_arena_state local = new proto.t_arena_state();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    // Starts from the list already held in arena_targets, so elements are appended
                    // after existing ones rather than replacing them; a new empty list is made
                    // only when that member is null.
                    List<proto.t_arena_target> list = instance.arena_targets;
                    if(list==null) {
                        list = new List<proto.t_arena_target>();
                    }
                    // Captures the current field number, 4 here, for TryReadFieldHeader. That call
                    // consumes the next header only when it carries the same number; any other
                    // header is left for the outer while loop, and a later non-consecutive run of
                    // field 4 comes back into this case.
                    field = source.FieldNumber;
                    do {
                        List<proto.t_arena_target> newItem = list;
                        // Each element is a length-delimited sub-message. StartSubItem limits the
                        // reader to that element's bytes so the nested Read loop stops at its end,
                        // and EndSubItem returns the reader to the enclosing message before the
                        // element is added.
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                        proto.t_arena_target obj = null;
                        // obj is typed t_arena_target and starts as null, so this call resolves to
                        // the t_arena_target overload and always decodes into a fresh object
                        // instead of merging into an existing element.
                        obj = ProtoModelSerializerCreator.Read(obj, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        newItem.Add(obj);
                    } while (source.TryReadFieldHeader(field));
                    break;
                }
                case 5: {
                    if ((object)instance == null) {
                        proto.t_arena_state local = new proto.t_arena_state();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    // defend_hero_ids accepts both encodings of a repeated int32, unpacked and
                    // packed, and the wire type of the header chooses between them. Protobuf
                    // readers are expected to accept either form whichever one the sender used.
                    List<int> list = instance.defend_hero_ids;
                    if(list==null) {
                        list = new List<int>();
                    }
                    // Unpacked form: each element has its own Variant header. Ids 7 and 9 arrive
                    // as 0x28 0x07 0x28 0x09, two headers for field 5 ((5 << 3) | 0), each
                    // followed by one varint and consumed by this do/while.
                    if (source.WireType != ProtoBuf.WireType.String) {
                        field = source.FieldNumber;
                        do {
                            list.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(field));
                    }
                    else {
                        // Packed form: the same ids 7 and 9 arrive as 0x2A 0x02 0x07 0x09, one
                        // String-typed header ((5 << 3) | 2) and a length of two bytes.
                        // HasSubValue stays true while bytes remain inside that length, and each
                        // pass reads one varint.
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    }
                    break;
                }
                case 6: {
                    if ((object)instance == null) {
                        proto.t_arena_state local = new proto.t_arena_state();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    // Fields 6 and 7 have nearly identical names but are separate field numbers,
                    // each stored into its own member, so a renumbering on either side would swap
                    // them silently.
                    int tmp = source.ReadInt32();
                    instance.challenge_time_reset_times = tmp;
                    break;
                }
                case 7: {
                    if ((object)instance == null) {
                        proto.t_arena_state local = new proto.t_arena_state();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.challenge_times_reset_times = tmp;
                    break;
                }
                default: {
                    if ((object)instance == null) {
                        proto.t_arena_state local = new proto.t_arena_state();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    // A field number not matched by any case is not skipped; its raw bytes are
                    // appended to the instance's extension data, which the Write side replays so
                    // they are carried through unchanged.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // Reached only when null was passed in and the message held no fields, for example a
        // zero-length sub-item. A default-constructed object is still returned, so callers never
        // receive null from this overload.
        if ((object)instance == null) {
            proto.t_arena_state local = new proto.t_arena_state();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            instance = local;
        }
        return instance;
    }
    

    
    /// <summary>
    /// Encodes all thirteen fields of a t_arena_battle_record. The eleven int fields are written
    /// unconditionally, even when zero, and every header here fits in one byte, so a record with
    /// all ints at zero still spends 22 bytes on them. The two nickname strings are written only
    /// when non-null.
    /// </summary>
    private static void Write(proto.t_arena_battle_record instance, ProtoBuf.ProtoWriter dest)
    {
        // Compares the exact runtime type, so a subclass instance is refused through
        // ThrowUnexpectedSubtype instead of being encoded as its base. GetType is called before
        // anything else, so the instance must be non-null.
        if((object)instance.GetType() !=  typeof(proto.t_arena_battle_record)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_arena_battle_record), instance.GetType());
        }
        {
            int tmp = instance.record_id;
            // Field 1 with wire type Variant gives the header byte 0x08 ((1 << 3) | 0). A
            // record_id of 300 then follows as the two varint bytes 0xAC 0x02, seven bits per byte
            // with the lowest group first.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = instance.battle_result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = instance.old_rank;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = instance.new_rank;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = instance.time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = instance.attacker_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // The String wire type makes this header (7 << 3) | 2 = 0x3A, followed by the UTF-8 byte
        // length and the bytes. A null nickname writes nothing, while an empty one still writes
        // the header and a zero length.
        if( instance.attacker_nick != null ) {
            string tmp = instance.attacker_nick;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
        {
            int tmp = instance.attacker_level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = instance.attacker_avatar;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            // Field numbers up to 15 still need only a one-byte header: field 10 as Variant is (10
            // << 3) | 0 = 0x50, and field 11 below as String is 0x5A. From field 16 on, the header
            // takes two bytes.
            int tmp = instance.defender_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        if( instance.defender_nick != null ) {
            string tmp = instance.defender_nick;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
        {
            int tmp = instance.defender_level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = instance.defender_avatar;
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // Writes back, after the known fields, whatever unknown fields a Read overload stored on
        // this instance, so a received record that is forwarded unchanged keeps them.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    
    /// <summary>
    /// Decodes a t_arena_battle_record with the same lazy-creation pattern as the t_arena_state
    /// reader. Every field here holds a single value, so a repeated field number overwrites the
    /// earlier value and nothing accumulates.
    /// </summary>
    private static proto.t_arena_battle_record Read(proto.t_arena_battle_record instance, ProtoBuf.ProtoReader source)
    {
        int field;
        // Headers are handled in wire order, not numeric order, so a sender may put defender
        // fields before attacker fields and the result is the same.
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.record_id = tmp;
                    break;
                }
                case 2: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.battle_result = tmp;
                    break;
                }
                case 3: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.old_rank = tmp;
                    break;
                }
                case 4: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.new_rank = tmp;
                    break;
                }
                case 5: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.time = tmp;
                    break;
                }
                case 6: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.attacker_id = tmp;
                    break;
                }
                case 7: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    // The nickname is assigned only when ReadString returns non-null, so on a
                    // passed-in instance an existing attacker_nick stays in that case. An empty
                    // string on the wire is non-null and does replace it.
                    var tmp = source.ReadString();
                	if(tmp!=null) {
                        instance.attacker_nick = tmp;
                    }
                    break;
                }
                case 8: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.attacker_level = tmp;
                    break;
                }
                case 9: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.attacker_avatar = tmp;
                    break;
                }
                case 10: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.defender_id = tmp;
                    break;
                }
                case 11: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    // Same guard as field 7, applied to defender_nick.
                    var tmp = source.ReadString();
                	if(tmp!=null) {
                        instance.defender_nick = tmp;
                    }
                    break;
                }
                case 12: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.defender_level = tmp;
                    break;
                }
                case 13: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.defender_avatar = tmp;
                    break;
                }
                default: {
                    if ((object)instance == null) {
                        proto.t_arena_battle_record local = new proto.t_arena_battle_record();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if ((object)instance == null) {
            proto.t_arena_battle_record local = new proto.t_arena_battle_record();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            instance = local;
        }
        return instance;
    }
    
    
    /// <summary>
    /// m_arena_info_tos declares no fields of its own. After the subtype check, the only output is
    /// extension data captured by an earlier Read, so a freshly constructed instance encodes to
    /// zero bytes.
    /// </summary>
    private static void Write(proto.m_arena_info_tos instance, ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() !=  typeof(proto.m_arena_info_tos)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_info_tos), instance.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// With no known fields, the switch has only a default branch. Every field that appears goes
    /// into extension data, and empty input still yields a new instance from the check after the
    /// loop.
    /// </summary>
    private static proto.m_arena_info_tos Read(proto.m_arena_info_tos instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                default: {
                    if ((object)instance == null) {
                        proto.m_arena_info_tos local = new proto.m_arena_info_tos();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if ((object)instance == null) {
            proto.m_arena_info_tos local = new proto.m_arena_info_tos();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            instance = local;
        }
        return instance;
    }
    
    /// <summary>
    /// Writes each arena_state entry as its own occurrence of field 1, because packed encoding
    /// applies only to scalar types. Both a null list and an empty list produce no field-1 output.
    /// </summary>
    private static void Write(proto.m_arena_info_toc instance, ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() !=  typeof(proto.m_arena_info_toc)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_info_toc), instance.GetType());
        }
        if( instance.arena_state != null ) {
            List<proto.t_arena_state> collection = instance.arena_state;
            // The count is read once into l, so the list must not change size while it is written.
            // Each element gets header 0x0A ((1 << 3) | 2). StartSubItem then opens a
            // length-prefixed block, and EndSubItem closes it once the t_arena_state Write
            // overload has written the body.
            for(int i=0,l=collection.Count;i<l;i++) {
                 proto.t_arena_state tmp = collection[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                ProtoModelSerializerCreator.Write(tmp, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads each occurrence of field 1 as a t_arena_state, decoding its body with the
    /// t_arena_state Read overload above. A run of consecutive occurrences is consumed in one pass
    /// of the do/while.
    /// </summary>
    private static proto.m_arena_info_toc Read(proto.m_arena_info_toc instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if ((object)instance == null) {
                        proto.m_arena_info_toc local = new proto.m_arena_info_toc();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    List<proto.t_arena_state> list = instance.arena_state;
                    if(list==null) {
                        list = new List<proto.t_arena_state>();
                    }
                    field = source.FieldNumber;
                    do {
                        List<proto.t_arena_state> newItem = list;
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                        // obj starts as null, so every element comes back as a new object from the
                        // t_arena_state reader rather than reusing an earlier element.
                        proto.t_arena_state obj = null;
                        obj = ProtoModelSerializerCreator.Read(obj, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        newItem.Add(obj);
                    } while (source.TryReadFieldHeader(field));
                    break;
                }
                default: {
                    if ((object)instance == null) {
                        proto.m_arena_info_toc local = new proto.m_arena_info_toc();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if ((object)instance == null) {
            proto.m_arena_info_toc local = new proto.m_arena_info_toc();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            instance = local;
        }
        return instance;
    }
    
    /// <summary>
    /// Writes player_id as field 1 unconditionally, then the formation as a nested message in field
    /// 2, but only when it is present; the p_hero_formation Write overload produces the body.
    /// </summary>
    private static void Write(proto.m_arena_challenge_tos instance, ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() !=  typeof(proto.m_arena_challenge_tos)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_challenge_tos), instance.GetType());
        }
        {
            int tmp = instance.player_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // A null formation is left out entirely, so the receiver sees no field 2. A non-null one
        // always writes header 0x12 ((2 << 3) | 2) and a length prefix, even if its body turns out
        // empty.
        if( instance.formation != null ) {
            proto.p_hero_formation tmp = instance.formation;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
            ProtoModelSerializerCreator.Write(tmp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    private static proto.m_arena_challenge_tos Read(proto.m_arena_challenge_tos instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_tos local = new proto.m_arena_challenge_tos();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.player_id = tmp;
                    break;
                }
                case 2: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_tos local = new proto.m_arena_challenge_tos();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    // Unlike the list fields, this single nested message passes the instance's
                    // current formation, or null when there is none, to the p_hero_formation
                    // reader, so a second occurrence of field 2 is decoded into the object from
                    // the first rather than into a new one.
                    proto.p_hero_formation subItem = instance.formation;
                    ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    subItem = ProtoModelSerializerCreator.Read(subItem, source);
                    ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                    // The result is stored only when non-null, so this branch never clears a
                    // formation already on the instance.
                    if(subItem!=null) {
                        instance.formation = subItem;
                    }
                    break;
                }
                default: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_tos local = new proto.m_arena_challenge_tos();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if ((object)instance == null) {
            proto.m_arena_challenge_tos local = new proto.m_arena_challenge_tos();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            instance = local;
        }
        return instance;
    }
    
    /// <summary>
    /// Emits result and player_id, then the heros list as repeated field 3, then seed and
    /// timestamp. Ints are written even when zero, and heros entries use the same
    /// one-header-per-element framing as arena_state above.
    /// </summary>
    private static void Write(proto.m_arena_challenge_toc instance, ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() !=  typeof(proto.m_arena_challenge_toc)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_challenge_toc), instance.GetType());
        }
        {
            int tmp = instance.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = instance.player_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // With three heroes, the output holds three separate 0x1A headers ((3 << 3) | 2), each
        // with its own length-prefixed p_hero body; a null list writes none.
        if( instance.heros != null ) {
            List<proto.p_hero> collection = instance.heros;
            for(int i=0,l=collection.Count;i<l;i++) {
                 proto.p_hero tmp = collection[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                ProtoModelSerializerCreator.Write(tmp, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            int tmp = instance.seed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = instance.timestamp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    private static proto.m_arena_challenge_toc Read(proto.m_arena_challenge_toc instance, ProtoBuf.ProtoReader source)
    {
        int field;
        // Fields may arrive in any order, so seed (4) and timestamp (5) are decoded correctly even
        // if a sender places them before the heroes.
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_toc local = new proto.m_arena_challenge_toc();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.result = tmp;
                    break;
                }
                case 2: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_toc local = new proto.m_arena_challenge_toc();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.player_id = tmp;
                    break;
                }
                case 3: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_toc local = new proto.m_arena_challenge_toc();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    // heros is read like arena_targets. The p_hero reader decodes each element
                    // from null, and a later non-consecutive run of field 3 comes back into this
                    // case to read further elements.
                    List<proto.p_hero> list = instance.heros;
                    if(list==null) {
                        list = new List<proto.p_hero>();
                    }
                    field = source.FieldNumber;
                    do {
                        List<proto.p_hero> newItem = list;
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                        proto.p_hero obj = null;
                        obj = ProtoModelSerializerCreator.Read(obj, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        newItem.Add(obj);
                    } while (source.TryReadFieldHeader(field));
                    break;
                }
                case 4: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_toc local = new proto.m_arena_challenge_toc();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.seed = tmp;
                    break;
                }
                case 5: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_toc local = new proto.m_arena_challenge_toc();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.timestamp = tmp;
                    break;
                }
                default: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_toc local = new proto.m_arena_challenge_toc();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if ((object)instance == null) {
            proto.m_arena_challenge_toc local = new proto.m_arena_challenge_toc();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            instance = local;
        }
        return instance;
    }
    
    /// <summary>
    /// Writes the two int fields, then every event_list entry as field 3 and every skill_list entry
    /// as field 4. All events come before any skill, although the Read side does not rely on that
    /// grouping.
    /// </summary>
    private static void Write(proto.m_arena_challenge_result_tos instance, ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() !=  typeof(proto.m_arena_challenge_result_tos)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_challenge_result_tos), instance.GetType());
        }
        {
            int tmp = instance.battle_result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            // result_checknum is written as an ordinary int32 like the other fields; nothing here
            // computes or compares it.
            int tmp = instance.result_checknum;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        if( instance.event_list != null ) {
            List<proto.p_battle_record_event> collection = instance.event_list;
            for(int i=0,l=collection.Count;i<l;i++) {
                 proto.p_battle_record_event tmp = collection[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                ProtoModelSerializerCreator.Write(tmp, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if( instance.skill_list != null ) {
            List<proto.p_battle_record_skill> collection = instance.skill_list;
            for(int i=0,l=collection.Count;i<l;i++) {
                 proto.p_battle_record_skill tmp = collection[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                ProtoModelSerializerCreator.Write(tmp, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes an m_arena_challenge_result_tos. The two int fields overwrite on repeat, while the
    /// event and skill fields accumulate elements through their own do/while loops.
    /// </summary>
    private static proto.m_arena_challenge_result_tos Read(proto.m_arena_challenge_result_tos instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_result_tos local = new proto.m_arena_challenge_result_tos();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.battle_result = tmp;
                    break;
                }
                case 2: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_result_tos local = new proto.m_arena_challenge_result_tos();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    int tmp = source.ReadInt32();
                    instance.result_checknum = tmp;
                    break;
                }
                case 3: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_result_tos local = new proto.m_arena_challenge_result_tos();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    // Events and skills are read by separate cases. Interleaved occurrences of
                    // fields 3 and 4 alternate between the two cases through the outer loop, and
                    // each element keeps its position within its own kind.
                    List<proto.p_battle_record_event> list = instance.event_list;
                    if(list==null) {
                        list = new List<proto.p_battle_record_event>();
                    }
                    field = source.FieldNumber;
                    do {
                        List<proto.p_battle_record_event> newItem = list;
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                        proto.p_battle_record_event obj = null;
                        obj = ProtoModelSerializerCreator.Read(obj, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        newItem.Add(obj);
                    } while (source.TryReadFieldHeader(field));
                    break;
                }
                case 4: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_result_tos local = new proto.m_arena_challenge_result_tos();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    List<proto.p_battle_record_skill> list = instance.skill_list;
                    if(list==null) {
                        list = new List<proto.p_battle_record_skill>();
                    }
                    // For a run of skill entries, TryReadFieldHeader(4) keeps the do/while going;
                    // the first event or other header stops it and goes back to the outer switch.
                    field = source.FieldNumber;
                    do {
                        List<proto.p_battle_record_skill> newItem = list;
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                        proto.p_battle_record_skill obj = null;
                        obj = ProtoModelSerializerCreator.Read(obj, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        newItem.Add(obj);
                    } while (source.TryReadFieldHeader(field));
                    break;
                }
                default: {
                    if ((object)instance == null) {
                        proto.m_arena_challenge_result_tos local = new proto.m_arena_challenge_result_tos();
                        ProtoBuf.ProtoReader.NoteObject(local, source);
                        instance = local;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if ((object)instance == null) {
            proto.m_arena_challenge_result_tos local = new proto.m_arena_challenge_result_tos();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            instance = local;
        }
        return instance;
    }
    
    /// <summary>
    /// Writes result and battle_result as fields 1 and 2, then each arena_state entry as field 3
    /// through the t_arena_state Write overload. Compared with m_arena_info_toc, only the header
    /// byte changes, 0x1A instead of 0x0A; each element body is encoded the same way.
    /// </summary>
    private static void Write(proto.m_arena_challenge_result_toc instance, ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() !=  typeof(proto.m_arena_challenge_result_toc)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_arena_challenge_result_toc), instance.GetType());
        }
        {
            int tmp = instance.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = instance.battle_result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        if( instance.arena_state != null ) {
            List<proto.t_arena_state> collection = instance.arena_state;
            for(int i=0,l=collection.Count;i<l;i++) {
                 proto.t_arena_state tmp = collection[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                ProtoModelSerializerCreator.Write(tmp, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data goes last, after the known fields, as in every other Write overload
        // above.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}

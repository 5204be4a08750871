/*
 * Serializes and deserializes hero-related request and response messages in protobuf wire format:
 * hero lists, formations, equip and unequip, and star upgrades. They are written as pairs of
 * static Write and Read overloads inside a TypeModel. Each Write first rejects subclasses. It then
 * writes the known fields in ascending field-number order and sends each nested message to the
 * overload for that message's type, inside a length-prefixed sub-item. Last, it writes back any
 * unknown fields kept from an earlier read. Each Read loops over field headers until the reader
 * reports none left, and it creates the instance the first time it sees any field. It registers
 * that instance with the reader and stores unknown field numbers as extension data. If the input
 * has no fields, Read still returns a new, empty instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes each hero in hero_list as its own field 1 entry, using the length-delimited wire
    /// type. Every entry starts with tag byte 0x0A ((1 &lt;&lt; 3) | 2), then a length, then the
    /// p_hero body.
    /// </summary>
    private static void Write(proto.m_hero_get_hero_list_toc value, ProtoBuf.ProtoWriter writer){
        // Compares Type objects by reference, so only the exact class passes. An instance of a
        // derived class throws through ThrowUnexpectedSubtype and nothing is written for it.
        if((object) value.GetType() != (object) typeof(proto.m_hero_get_hero_list_toc)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_get_hero_list_toc), value.GetType());
        }
        // A null list and an empty list give the same output: no field 1 entries at all. A reader
        // therefore cannot tell the two apart.
        System.Collections.Generic.List<proto.p_hero> heroList = value.hero_list;
        if(heroList != null) {
            // Uses the List struct enumerator directly and disposes it in the finally block. The
            // enumerator is released even if writing a nested hero throws partway through the
            // list.
            System.Collections.Generic.List<proto.p_hero>.Enumerator enumerator = heroList.GetEnumerator();
            try {
                while(enumerator.MoveNext()) {
                    proto.p_hero item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-delimited region for this one hero. The returned
                    // token must be passed to the matching EndSubItem so the length prefix covers
                    // exactly this hero's bytes.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    // Overload resolution on the static type proto.p_hero sends this call to the
                    // p_hero Write overload, not back into this method.
                    Write(item, writer);
                    // Must run after the nested Write and before the next header. Closing the
                    // sub-item early or late would make the length prefix cover the wrong bytes.
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                enumerator.Dispose();
            }
        }
        // Unknown fields kept from a previous Read are written after the known fields, so they
        // reach the output unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Fills instance when one is passed in; otherwise it creates a new one the first time any
    /// field appears. Field 1 entries are read as p_hero messages, and every other field number is
    /// kept as extension data.
    /// </summary>
    private static proto.m_hero_get_hero_list_toc Read(proto.m_hero_get_hero_list_toc instance, ProtoBuf.ProtoReader reader){
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Any positive value is the field number of the next entry.
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field == 1) {
                // The instance is only created here, on the first field. Every branch repeats this
                // check because any field number can come first.
                if(instance == null) {
                    instance = new proto.m_hero_get_hero_list_toc();
                    // Registers the new object with the reader before its fields are filled, as
                    // protobuf-net expects for objects it builds.
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                // Starts from the instance's current hero_list, or from a new empty list when that
                // is null.
                System.Collections.Generic.List<proto.p_hero> heroList = instance.hero_list;
                if(heroList == null) {
                    heroList = new System.Collections.Generic.List<proto.p_hero>();
                }
                // Saves the current field number so that TryReadFieldHeader below consumes only
                // headers with this same number. For example, three field 1 heroes in a row are
                // read in one pass of the do/while. A field 1 entry that comes after some other
                // field re-enters this branch on a later turn of the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<proto.p_hero> target = heroList;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passes null so that each element is read into a fresh p_hero and no earlier
                    // item is reused.
                    proto.p_hero item = Read((proto.p_hero)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while(reader.TryReadFieldHeader(fieldNumber));
            } else {
                if(instance == null) {
                    instance = new proto.m_hero_get_hero_list_toc();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                // Keeps the raw bytes of fields with unknown numbers on the instance, so the
                // matching Write can emit them again.
                reader.AppendExtensionData(instance);
            }
        }
        // Handles input with no fields, such as a zero-length sub-item. The caller still gets a
        // non-null, registered, empty message.
        if(instance == null) {
            instance = new proto.m_hero_get_hero_list_toc();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// This message has no known fields. Its output is only the unknown fields captured from an
    /// earlier read, and it is zero bytes when there are none.
    /// </summary>
    private static void Write(proto.m_hero_get_formation_tos value, ProtoBuf.ProtoWriter writer){
        if((object) value.GetType() != (object) typeof(proto.m_hero_get_formation_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_get_formation_tos), value.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// With no known fields, every header in the input goes to the extension-data branch. A message
    /// received with extra fields keeps them all.
    /// </summary>
    private static proto.m_hero_get_formation_tos Read(proto.m_hero_get_formation_tos instance, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(instance == null) {
                instance = new proto.m_hero_get_formation_tos();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        // Zero-length input is the usual case for this field-less message. This branch still
        // returns a new instance for it.
        if(instance == null) {
            instance = new proto.m_hero_get_formation_tos();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes each entry in the formation list as a field 1 sub-message. For example, a list of two
    /// formations gives two 0x0A-tagged, length-prefixed entries in list order; null or empty gives
    /// none.
    /// </summary>
    private static void Write(proto.m_hero_get_formation_toc value, ProtoBuf.ProtoWriter writer){
        if((object) value.GetType() != (object) typeof(proto.m_hero_get_formation_toc)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_get_formation_toc), value.GetType());
        }
        System.Collections.Generic.List<proto.p_hero_formation> formations = value.formation;
        if(formations != null) {
            System.Collections.Generic.List<proto.p_hero_formation>.Enumerator enumerator = formations.GetEnumerator();
            try {
                while(enumerator.MoveNext()) {
                    proto.p_hero_formation item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    // Sends each element to the p_hero_formation Write overload, chosen by the
                    // static type of item.
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads formation entries in the same way as the hero list reader, but each element is read
    /// with the p_hero_formation Read overload.
    /// </summary>
    private static proto.m_hero_get_formation_toc Read(proto.m_hero_get_formation_toc instance, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field == 1) {
                if(instance == null) {
                    instance = new proto.m_hero_get_formation_toc();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                System.Collections.Generic.List<proto.p_hero_formation> formations = instance.formation;
                if(formations == null) {
                    formations = new System.Collections.Generic.List<proto.p_hero_formation>();
                }
                // Groups consecutive field 1 headers into one do/while. A list split by an unknown
                // field is still read in full, over more than one turn of the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<proto.p_hero_formation> target = formations;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each formation starts from null, so the elements read do not share state.
                    proto.p_hero_formation item = Read((proto.p_hero_formation)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while(reader.TryReadFieldHeader(fieldNumber));
            } else {
                if(instance == null) {
                    instance = new proto.m_hero_get_formation_toc();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                // Any field number other than 1 is kept as extension data instead of being
                // dropped.
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null) {
            instance = new proto.m_hero_get_formation_toc();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Holds one optional nested formation in field 1. When formation is null, field 1 is left out
    /// entirely and only unknown fields are written.
    /// </summary>
    private static void Write(proto.m_hero_set_formation_tos value, ProtoBuf.ProtoWriter writer){
        if((object) value.GetType() != (object) typeof(proto.m_hero_set_formation_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_set_formation_tos), value.GetType());
        }
        proto.p_hero_formation formation = value.formation;
        if(formation != null) {
            // Tag byte 0x0A again, because a single nested message uses the same length-delimited
            // wire type as the list entries above.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(formation, writer);
            Write(formation, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads field 1 as one nested formation and merges into any formation already on the instance.
    /// </summary>
    private static proto.m_hero_set_formation_tos Read(proto.m_hero_set_formation_tos instance, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field == 1) {
                if(instance == null) {
                    instance = new proto.m_hero_set_formation_tos();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                // The existing formation goes into the nested Read, so a second field 1 entry
                // updates the same object instead of replacing it. This follows the protobuf rule
                // for merging repeated singular message fields.
                proto.p_hero_formation existing = instance.formation;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The sub-item token limits this Read to the length of this entry. Its inner field
                // loop stops at the end of the formation, not at the end of the outer message.
                proto.p_hero_formation read = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                proto.p_hero_formation formation = read;
                // Only assigns a non-null result, so a read that returns null cannot clear a
                // formation that was already there.
                if(!object.ReferenceEquals(formation, null)) {
                    instance.formation = formation;
                }
            } else {
                if(instance == null) {
                    instance = new proto.m_hero_set_formation_tos();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                // Unknown fields beside the formation are kept for the next Write.
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null) {
            instance = new proto.m_hero_set_formation_tos();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes result as field 1 varint every time, with no check for a default value. A result of 0
    /// still produces the two bytes 08 00.
    /// </summary>
    private static void Write(proto.m_hero_set_formation_toc value, ProtoBuf.ProtoWriter writer){
        if((object) value.GetType() != (object) typeof(proto.m_hero_set_formation_toc)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_set_formation_toc), value.GetType());
        }
        int result = value.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // WriteInt32 uses int32 varint encoding, so small non-negative values such as 1 take a
        // single byte after the tag.
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads field 1 into result. If field 1 appears more than once, each read overwrites the last,
    /// so the last value wins.
    /// </summary>
    private static proto.m_hero_set_formation_toc Read(proto.m_hero_set_formation_toc instance, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field == 1) {
                if(instance == null) {
                    instance = new proto.m_hero_set_formation_toc();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                // ReadInt32 decodes the varint that follows the field 1 header. Its wire type
                // matches the Variant type used by the matching Write.
                int result = reader.ReadInt32();
                instance.result = result;
            } else {
                if(instance == null) {
                    instance = new proto.m_hero_set_formation_toc();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                // Any other field number is kept as extension data on the instance.
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null) {
            instance = new proto.m_hero_set_formation_toc();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes hero_id as field 1 and equip_id as field 2, both as varints and both every time. For
    /// example, hero_id 7 and equip_id 300 give 08 07 10 AC 02: 300 splits into the low seven bits
    /// 0x2C with the continuation bit set (0xAC), then 0x02.
    /// </summary>
    private static void Write(proto.m_hero_equip_tos value, ProtoBuf.ProtoWriter writer){
        if((object) value.GetType() != (object) typeof(proto.m_hero_equip_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_equip_tos), value.GetType());
        }
        int heroId = value.hero_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
        int equipId = value.equip_id;
        // Tag 0x10 is (2 << 3) | 0, field 2 with varint wire type.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(equipId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads fields 1 and 2 into hero_id and equip_id in whatever order they arrive. A field that
    /// is missing keeps the value the instance was built or passed in with.
    /// </summary>
    private static proto.m_hero_equip_tos Read(proto.m_hero_equip_tos instance, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field == 1) {
                if(instance == null) {
                    instance = new proto.m_hero_equip_tos();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                int heroId = reader.ReadInt32();
                instance.hero_id = heroId;
            } else {
                // The nested if/else chain picks the branch by field number. Each branch must
                // create the instance itself, because it may be the first field seen.
                if(field == 2) {
                    if(instance == null) {
                        instance = new proto.m_hero_equip_tos();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    int equipId = reader.ReadInt32();
                    instance.equip_id = equipId;
                } else {
                    if(instance == null) {
                        instance = new proto.m_hero_equip_tos();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // Anything other than fields 1 and 2 is kept as extension data.
                    reader.AppendExtensionData(instance);
                }
            }
        }
        // Empty input returns a new instance with default hero_id and equip_id values.
        if(instance == null) {
            instance = new proto.m_hero_equip_tos();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes result, hero_id and equip_id as varint fields 1 to 3. It then writes the equip_change
    /// goods as repeated field 4 and the hero_new heroes as repeated field 5, in that order.
    /// </summary>
    private static void Write(proto.m_hero_equip_toc value, ProtoBuf.ProtoWriter writer){
        if((object) value.GetType() != (object) typeof(proto.m_hero_equip_toc)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_equip_toc), value.GetType());
        }
        int result = value.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int heroId = value.hero_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
        int equipId = value.equip_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(equipId, writer);
        // Field 4 here holds p_goods_goods_info entries, tag 0x22 ((4 << 3) | 2). The unequip
        // response below uses field 4 for heroes instead.
        System.Collections.Generic.List<proto.p_goods_goods_info> equipChange = value.equip_change;
        if(equipChange != null) {
            System.Collections.Generic.List<proto.p_goods_goods_info>.Enumerator goodsEnumerator = equipChange.GetEnumerator();
            try {
                while(goodsEnumerator.MoveNext()) {
                    proto.p_goods_goods_info goods = goodsEnumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(goods, writer);
                    // Goes to the p_goods_goods_info Write overload. A separate sub-item is opened
                    // and closed for each goods entry.
                    Write(goods, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                goodsEnumerator.Dispose();
            }
        }
        // Field 5 here holds p_hero entries, tag 0x2A. A null hero_new writes nothing, just as a
        // null equip_change does above.
        System.Collections.Generic.List<proto.p_hero> heroNew = value.hero_new;
        if(heroNew != null) {
            System.Collections.Generic.List<proto.p_hero>.Enumerator heroEnumerator = heroNew.GetEnumerator();
            try {
                while(heroEnumerator.MoveNext()) {
                    proto.p_hero hero = heroEnumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
                    Write(hero, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                heroEnumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Sends fields 1 to 3 to the int members and fields 4 and 5 to their list readers. Everything
    /// else is kept as extension data.
    /// </summary>
    private static proto.m_hero_equip_toc Read(proto.m_hero_equip_toc instance, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field == 1) {
                if(instance == null) {
                    instance = new proto.m_hero_equip_toc();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                int number = reader.ReadInt32();
                instance.result = number;
            } else {
                if(field == 2) {
                    if(instance == null) {
                        instance = new proto.m_hero_equip_toc();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    int number = reader.ReadInt32();
                    instance.hero_id = number;
                } else {
                    if(field == 3) {
                        if(instance == null) {
                            instance = new proto.m_hero_equip_toc();
                            ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        int number = reader.ReadInt32();
                        instance.equip_id = number;
                    } else {
                        if(field == 4) {
                            if(instance == null) {
                                instance = new proto.m_hero_equip_toc();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            // Starts from the instance's equip_change list, or from a new empty
                            // list when that is null. Consecutive field 4 entries are then read
                            // into that list one at a time.
                            System.Collections.Generic.List<proto.p_goods_goods_info> equipChange = instance.equip_change;
                            if(equipChange == null) {
                                equipChange = new System.Collections.Generic.List<proto.p_goods_goods_info>();
                            }
                            // Saves the number 4 so the do/while only consumes further field 4
                            // headers. A field 5 header right after it is handled by the outer
                            // loop.
                            int fieldNumber = reader.FieldNumber;
                            do {
                                System.Collections.Generic.List<proto.p_goods_goods_info> target = equipChange;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                proto.p_goods_goods_info goods = Read((proto.p_goods_goods_info)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                target.Add(goods);
                            }
                            while(reader.TryReadFieldHeader(fieldNumber));
                        } else {
                            if(field == 5) {
                                if(instance == null) {
                                    instance = new proto.m_hero_equip_toc();
                                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                }
                                // Starts from the instance's hero_new list, or from a new list
                                // when it is null. Each consecutive field 5 entry is read as a
                                // fresh p_hero.
                                System.Collections.Generic.List<proto.p_hero> heroNew = instance.hero_new;
                                if(heroNew == null) {
                                    heroNew = new System.Collections.Generic.List<proto.p_hero>();
                                }
                                int fieldNumber = reader.FieldNumber;
                                do {
                                    System.Collections.Generic.List<proto.p_hero> target = heroNew;
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    proto.p_hero hero = Read((proto.p_hero)null, reader);
                                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    target.Add(hero);
                                }
                                while(reader.TryReadFieldHeader(fieldNumber));
                            } else {
                                if(instance == null) {
                                    instance = new proto.m_hero_equip_toc();
                                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                }
                                // Numbers above 5, or 0 after a malformed header, are not handled
                                // here. Positive unknown numbers go to extension data.
                                reader.AppendExtensionData(instance);
                            }
                        }
                    }
                }
            }
        }
        if(instance == null) {
            instance = new proto.m_hero_equip_toc();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Has the same wire layout as the equip request: hero_id in field 1 and equip_id in field 2,
    /// both written as varints every time.
    /// </summary>
    private static void Write(proto.m_hero_unequip_tos value, ProtoBuf.ProtoWriter writer){
        if((object) value.GetType() != (object) typeof(proto.m_hero_unequip_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_unequip_tos), value.GetType());
        }
        int heroId = value.hero_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
        int equipId = value.equip_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(equipId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads hero_id and equip_id from fields 1 and 2 in any order. Any other field number is kept
    /// as extension data.
    /// </summary>
    private static proto.m_hero_unequip_tos Read(proto.m_hero_unequip_tos instance, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field == 1) {
                if(instance == null) {
                    instance = new proto.m_hero_unequip_tos();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                int heroId = reader.ReadInt32();
                instance.hero_id = heroId;
            } else {
                if(field == 2) {
                    if(instance == null) {
                        instance = new proto.m_hero_unequip_tos();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    int equipId = reader.ReadInt32();
                    instance.equip_id = equipId;
                } else {
                    if(instance == null) {
                        instance = new proto.m_hero_unequip_tos();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                }
            }
        }
        if(instance == null) {
            instance = new proto.m_hero_unequip_tos();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes result, hero_id and equip_id as fields 1 to 3. Unlike the equip response, hero_new is
    /// field 4 and equip_change is field 5. Copying code between the two messages without swapping
    /// these numbers would decode each list as the other message type.
    /// </summary>
    private static void Write(proto.m_hero_unequip_toc value, ProtoBuf.ProtoWriter writer){
        if((object) value.GetType() != (object) typeof(proto.m_hero_unequip_toc)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_unequip_toc), value.GetType());
        }
        int result = value.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int heroId = value.hero_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
        int equipId = value.equip_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(equipId, writer);
        System.Collections.Generic.List<proto.p_hero> heroNew = value.hero_new;
        if(heroNew != null) {
            System.Collections.Generic.List<proto.p_hero>.Enumerator heroEnumerator = heroNew.GetEnumerator();
            try {
                while(heroEnumerator.MoveNext()) {
                    proto.p_hero hero = heroEnumerator.Current;
                    // Tag 0x22: field 4 carries p_hero entries in this message.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
                    Write(hero, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                heroEnumerator.Dispose();
            }
        }
        System.Collections.Generic.List<proto.p_goods_goods_info> equipChange = value.equip_change;
        if(equipChange != null) {
            System.Collections.Generic.List<proto.p_goods_goods_info>.Enumerator goodsEnumerator = equipChange.GetEnumerator();
            try {
                while(goodsEnumerator.MoveNext()) {
                    proto.p_goods_goods_info goods = goodsEnumerator.Current;
                    // Tag 0x2A: field 5 carries p_goods_goods_info entries in this message.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(goods, writer);
                    Write(goods, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                goodsEnumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads the three varint fields, then field 4 as heroes and field 5 as goods, matching this
    /// message's Write. Other numbers go to extension data.
    /// </summary>
    private static proto.m_hero_unequip_toc Read(proto.m_hero_unequip_toc instance, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field == 1) {
                if(instance == null) {
                    instance = new proto.m_hero_unequip_toc();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                int number = reader.ReadInt32();
                instance.result = number;
            } else {
                if(field == 2) {
                    if(instance == null) {
                        instance = new proto.m_hero_unequip_toc();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    int number = reader.ReadInt32();
                    instance.hero_id = number;
                } else {
                    if(field == 3) {
                        if(instance == null) {
                            instance = new proto.m_hero_unequip_toc();
                            ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        int number = reader.ReadInt32();
                        instance.equip_id = number;
                    } else {
                        // Field 4 is read as p_hero here, the reverse of the equip response reader
                        // above.
                        if(field == 4) {
                            if(instance == null) {
                                instance = new proto.m_hero_unequip_toc();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            System.Collections.Generic.List<proto.p_hero> heroNew = instance.hero_new;
                            if(heroNew == null) {
                                heroNew = new System.Collections.Generic.List<proto.p_hero>();
                            }
                            // Limits the do/while to consecutive field 4 headers, so the hero
                            // entries and the goods entries are read by separate branches.
                            int fieldNumber = reader.FieldNumber;
                            do {
                                System.Collections.Generic.List<proto.p_hero> target = heroNew;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                proto.p_hero hero = Read((proto.p_hero)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                target.Add(hero);
                            }
                            while(reader.TryReadFieldHeader(fieldNumber));
                        } else {
                            // Field 5 is read as p_goods_goods_info here, each element into a new
                            // object.
                            if(field == 5) {
                                if(instance == null) {
                                    instance = new proto.m_hero_unequip_toc();
                                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                }
                                System.Collections.Generic.List<proto.p_goods_goods_info> equipChange = instance.equip_change;
                                if(equipChange == null) {
                                    equipChange = new System.Collections.Generic.List<proto.p_goods_goods_info>();
                                }
                                int fieldNumber = reader.FieldNumber;
                                do {
                                    System.Collections.Generic.List<proto.p_goods_goods_info> target = equipChange;
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    proto.p_goods_goods_info goods = Read((proto.p_goods_goods_info)null, reader);
                                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    target.Add(goods);
                                }
                                while(reader.TryReadFieldHeader(fieldNumber));
                            } else {
                                if(instance == null) {
                                    instance = new proto.m_hero_unequip_toc();
                                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                }
                                reader.AppendExtensionData(instance);
                            }
                        }
                    }
                }
            }
        }
        // Empty input returns a new response with default ints and lists that were never filled.
        if(instance == null) {
            instance = new proto.m_hero_unequip_toc();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes hero_id as varint field 1, then each entry of goods_list as a length-delimited field
    /// 2 sub-message (tag 0x12). A null or empty goods_list gives just the hero_id field and any
    /// unknown fields.
    /// </summary>
    private static void Write(proto.m_hero_upgrade_star_tos value, ProtoBuf.ProtoWriter writer){
        if((object) value.GetType() != (object) typeof(proto.m_hero_upgrade_star_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_upgrade_star_tos), value.GetType());
        }
        int heroId = value.hero_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
        System.Collections.Generic.List<proto.p_goods_list> goodsList = value.goods_list;
        if(goodsList != null) {
            System.Collections.Generic.List<proto.p_goods_list>.Enumerator enumerator = goodsList.GetEnumerator();
            try {
                while(enumerator.MoveNext()) {
                    proto.p_goods_list item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    // Goes to the p_goods_list Write overload, picked by the static type of item.
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads hero_id from field 1 and each consecutive field 2 entry as a fresh p_goods_list. Other
    /// numbers are kept as extension data.
    /// </summary>
    private static proto.m_hero_upgrade_star_tos Read(proto.m_hero_upgrade_star_tos instance, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field == 1) {
                if(instance == null) {
                    instance = new proto.m_hero_upgrade_star_tos();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                int heroId = reader.ReadInt32();
                instance.hero_id = heroId;
            } else {
                if(field == 2) {
                    if(instance == null) {
                        instance = new proto.m_hero_upgrade_star_tos();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    System.Collections.Generic.List<proto.p_goods_list> goodsList = instance.goods_list;
                    if(goodsList == null) {
                        goodsList = new System.Collections.Generic.List<proto.p_goods_list>();
                    }
                    // Saves the number 2 so TryReadFieldHeader consumes only further goods
                    // entries. A trailing unknown field stops the inner loop, and the outer loop
                    // takes it.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<proto.p_goods_list> target = goodsList;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        proto.p_goods_list item = Read((proto.p_goods_list)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while(reader.TryReadFieldHeader(fieldNumber));
                } else {
                    if(instance == null) {
                        instance = new proto.m_hero_upgrade_star_tos();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // Unknown fields in the upgrade request are kept so that a later Write sends
                    // them back out.
                    reader.AppendExtensionData(instance);
                }
            }
        }
        // Empty input still gives a registered instance with default hero_id.
        if(instance == null) {
            instance = new proto.m_hero_upgrade_star_tos();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
}

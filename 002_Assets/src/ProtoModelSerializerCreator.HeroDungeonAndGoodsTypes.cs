/*
 * Converts a set of game data messages to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader, using one static Read overload and one Write overload per message
 * type. Each Write method checks the exact runtime type, emits every field header and value in
 * field-number order, recurses into nested drop messages inside sub-items, and then appends any
 * stored extension data. Each Read method loops over field headers until the reader returns 0 and
 * creates its instance on the first field it sees. It dispatches on the field number and sends
 * unknown numbers into extension data, so even an empty message yields a fresh object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator: TypeModel
{
    /// <summary>
    /// Reads fields 1 to 5 as varint int32 values into hero_id, hero_tid, level, color and star. If
    /// the caller passes an existing instance, values are merged into it in place; otherwise a new
    /// instance is created and returned.
    /// </summary>
    private static global::proto.p_hero_base Read(global::proto.p_hero_base value, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields are handled in the order they arrive on the wire, not in field-number
        // order.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // The instance is created only when the first field arrives, and NoteObject
                    // registers it with the reader before any member is set. The same guard
                    // repeats in every case so that whichever field comes first triggers the
                    // creation.
                    if (value == null) {  global::proto.p_hero_base tmp = new global::proto.p_hero_base(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        // If field 1 appears more than once in the stream, each later value
                        // overwrites the earlier one, so the last occurrence wins.
                        value.hero_id = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) {  global::proto.p_hero_base tmp = new global::proto.p_hero_base(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.hero_tid = source.ReadInt32();
                    break;
                case 3:
                    if (value == null) {  global::proto.p_hero_base tmp = new global::proto.p_hero_base(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.level = source.ReadInt32();
                    break;
                case 4:
                    if (value == null) {  global::proto.p_hero_base tmp = new global::proto.p_hero_base(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.color = source.ReadInt32();
                    break;
                case 5:
                    if (value == null) {  global::proto.p_hero_base tmp = new global::proto.p_hero_base(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.star = source.ReadInt32();
                    break;
                // Any field number outside 1 to 5 lands here, whatever its wire type.
                default:
                    if (value == null) {  global::proto.p_hero_base tmp = new global::proto.p_hero_base(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        // The unknown field is stored in the object's extension data rather than
                        // being skipped. A matching Write can then re-emit it, so fields from a
                        // wider schema survive a read-write round trip.
                        source.AppendExtensionData(value);
                    break;
            }
        // Reached when the stream held no fields at all (zero bytes for this message). It still
        // returns a new, registered instance, so callers never receive null from this method.
        if (value == null) {  global::proto.p_hero_base tmp = new global::proto.p_hero_base(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Serializes p_hero_attr as three varint fields: hero_id as 1, hp as 2 and energy as 3.
    /// </summary>
    private static void Write(global::proto.p_hero_attr obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. An instance of a derived class throws here, because
        // this writer knows only the base members and would otherwise lose the extra ones.
        if (obj.GetType() != typeof(global::proto.p_hero_attr))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_hero_attr), obj.GetType());
        int val36;
        val36 = obj.hero_id;
        // The header packs the field number and wire type as (1 << 3) | 0, which gives the single
        // byte 0x08. For example, hero_id 150 is written as 0x08 0x96 0x01.
        ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val36, dest);
        int val37;
        val37 = obj.hp;
        // Fields are written even when they hold zero. For example, hp 0 still costs two bytes,
        // 0x10 0x00. A negative value is sign-extended under int32 varint rules and takes ten
        // bytes after the header.
        ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val37, dest);
        int val38;
        val38 = obj.energy;
        ProtoWriter.WriteFieldHeader( 3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val38, dest);
        // Extension data captured by an earlier Read is emitted after the known fields, so it
        // appears at the end of the message bytes.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the p_hero_attr writer by mapping fields 1, 2 and 3 back to hero_id, hp and energy.
    /// Unknown fields go to extension data, and an empty stream still produces a new instance.
    /// </summary>
    private static global::proto.p_hero_attr Read(global::proto.p_hero_attr value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null) {  global::proto.p_hero_attr tmp = new global::proto.p_hero_attr(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.hero_id = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) {  global::proto.p_hero_attr tmp = new global::proto.p_hero_attr(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.hp = source.ReadInt32();
                    break;
                case 3:
                    if (value == null) {  global::proto.p_hero_attr tmp = new global::proto.p_hero_attr(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.energy = source.ReadInt32();
                    break;
                default:
                    if (value == null) {  global::proto.p_hero_attr tmp = new global::proto.p_hero_attr(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        source.AppendExtensionData(value);
                    break;
            }
        if (value == null) {  global::proto.p_hero_attr tmp = new global::proto.p_hero_attr(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes type as field 1, then writes each entry of heroid as its own field 2. No packed block
    /// is used, so every element carries its own header.
    /// </summary>
    private static void Write(global::proto.p_hero_formation obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::proto.p_hero_formation))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_hero_formation), obj.GetType());
        int val47;
        val47 = obj.type;
        ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val47, dest);
        {
            List<int> list = obj.heroid;
            // A null heroid and an empty one both emit nothing for field 2, so the receiver cannot
            // tell the two apart.
            if (list != null)
            {
                // The struct enumerator of List<int> is driven by hand, and the finally block
                // disposes it even when a write throws partway through the list.
                global::System.Collections.Generic.List<int>.Enumerator en = list.GetEnumerator();
                try
                {
                    while (en.MoveNext())
                    {
                        int val = en.Current;
                        // Each element repeats the header 0x10, which is (2 << 3) | 0. For
                        // example, heroid [3, 7] is written as 0x10 0x03 0x10 0x07.
                        ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
                        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val, dest);
                    }
                }
                finally
                {
                    en.Dispose();
                }
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads type from field 1 and the heroid entries from field 2. The list reader accepts both
    /// the unpacked form that the matching Write produces and the packed form.
    /// </summary>
    private static global::proto.p_hero_formation Read(global::proto.p_hero_formation value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null) {  global::proto.p_hero_formation tmp = new global::proto.p_hero_formation(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.type = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) {  global::proto.p_hero_formation tmp = new global::proto.p_hero_formation(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        // Starts from the instance's current heroid so that new entries are
                        // appended after any existing ones.
                        List<int> list = value.heroid;
                    if (list == null)
                        list = new List<int>();
                    // Wire type String (length-delimited) on a varint list means packed encoding,
                    // where a single header is followed by a byte length and then the raw varints.
                    if (source.WireType == global::ProtoBuf.WireType.String)
                    {
                        // StartSubItem limits reading to the packed block's length. HasSubValue
                        // stays true until those bytes are used up, and EndSubItem must receive
                        // the same token to return to the outer message.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            list.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // In the unpacked form the current header belongs to the first element.
                        // TryReadFieldHeader then consumes further headers only while they carry
                        // the same field number, so a run such as 0x10 0x03 0x10 0x07 is read in
                        // one pass. A different header is left for the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do
                            list.Add(source.ReadInt32());
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                default:
                    if (value == null) {  global::proto.p_hero_formation tmp = new global::proto.p_hero_formation(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        source.AppendExtensionData(value);
                    break;
            }
        if (value == null) {  global::proto.p_hero_formation tmp = new global::proto.p_hero_formation(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// This message has no known fields of its own, so after the exact-type check only its
    /// extension data is written.
    /// </summary>
    private static void Write(global::proto.p_dungeon_battle_info obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::proto.p_dungeon_battle_info))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_dungeon_battle_info), obj.GetType());
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Has no numbered cases, so every incoming field goes into extension data. The message's
    /// content therefore round-trips only through the extension data written back by the matching
    /// Write.
    /// </summary>
    private static global::proto.p_dungeon_battle_info Read(global::proto.p_dungeon_battle_info value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                default:
                    if (value == null) {  global::proto.p_dungeon_battle_info tmp = new global::proto.p_dungeon_battle_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        source.AppendExtensionData(value);
                    break;
            }
        // Creates an instance when the message arrived empty, which is the usual case for a type
        // with no known fields.
        if (value == null) {  global::proto.p_dungeon_battle_info tmp = new global::proto.p_dungeon_battle_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Uses the same wire layout as p_hero_formation: type as varint field 1, then each heroid
    /// entry as its own unpacked field 2.
    /// </summary>
    private static void Write(global::proto.p_dungeon_formation obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::proto.p_dungeon_formation))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_dungeon_formation), obj.GetType());
        int val16;
        val16 = obj.type;
        ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val16, dest);
        {
            // A null list is skipped, and an empty list loops zero times. Both cases leave field 2
            // absent from the output.
            List<int> list = obj.heroid;
            if (list != null)
            {
                global::System.Collections.Generic.List<int>.Enumerator en = list.GetEnumerator();
                try
                {
                    while (en.MoveNext())
                    {
                        int val = en.Current;
                        // Each element repeats the header byte 0x10. For example, three ids
                        // produce three header-and-value pairs.
                        ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
                        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val, dest);
                    }
                }
                finally
                {
                    en.Dispose();
                }
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads type and heroid with the same packed-or-unpacked handling as the p_hero_formation
    /// reader.
    /// </summary>
    private static global::proto.p_dungeon_formation Read(global::proto.p_dungeon_formation value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null) {  global::proto.p_dungeon_formation tmp = new global::proto.p_dungeon_formation(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.type = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) {  global::proto.p_dungeon_formation tmp = new global::proto.p_dungeon_formation(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        List<int> list = value.heroid;
                    if (list == null)
                        list = new List<int>();
                    // Packed input arrives as a single length-delimited block of varints. The else
                    // branch instead handles a run of repeated field-2 headers.
                    if (source.WireType == global::ProtoBuf.WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            list.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // The loop keeps reading while the next header is still field 2. For
                        // example, 0x10 0x05 0x10 0x09 0x08 ... reads 5 and 9 and then stops,
                        // leaving the field-1 header for the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do
                            list.Add(source.ReadInt32());
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                default:
                    if (value == null) {  global::proto.p_dungeon_formation tmp = new global::proto.p_dungeon_formation(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        source.AppendExtensionData(value);
                    break;
            }
        if (value == null) {  global::proto.p_dungeon_formation tmp = new global::proto.p_dungeon_formation(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes one drop entry as three varint fields: mon_id as 1, goods_tid as 2 and num as 3. It
    /// is also called recursively for each element of the drop lists below.
    /// </summary>
    private static void Write(global::proto.p_dungeon_drops obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::proto.p_dungeon_drops))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_dungeon_drops), obj.GetType());
        int val29;
        val29 = obj.mon_id;
        ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
        // mon_id is always written, including zero, so a minimal entry still costs at least six
        // bytes: three one-byte headers and three one-byte values.
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val29, dest);
        int val30;
        val30 = obj.goods_tid;
        ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val30, dest);
        int val31;
        val31 = obj.num;
        ProtoWriter.WriteFieldHeader( 3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val31, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Builds one drop entry from fields 1 to 3. When called from a list reader with null, it
    /// returns a fresh instance per element, even for an empty sub-item.
    /// </summary>
    private static global::proto.p_dungeon_drops Read(global::proto.p_dungeon_drops value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null) {  global::proto.p_dungeon_drops tmp = new global::proto.p_dungeon_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.mon_id = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) {  global::proto.p_dungeon_drops tmp = new global::proto.p_dungeon_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.goods_tid = source.ReadInt32();
                    break;
                case 3:
                    if (value == null) {  global::proto.p_dungeon_drops tmp = new global::proto.p_dungeon_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.num = source.ReadInt32();
                    break;
                default:
                    if (value == null) {  global::proto.p_dungeon_drops tmp = new global::proto.p_dungeon_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        source.AppendExtensionData(value);
                    break;
            }
        if (value == null) {  global::proto.p_dungeon_drops tmp = new global::proto.p_dungeon_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes stateid as varint field 1, then writes each drop entry as a length-delimited field 2
    /// holding a nested p_dungeon_drops message.
    /// </summary>
    private static void Write(global::proto.p_dungeon_stage_drops obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::proto.p_dungeon_stage_drops))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_dungeon_stage_drops), obj.GetType());
        int val15;
        val15 = obj.stateid;
        ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val15, dest);
        {
            List<global::proto.p_dungeon_drops> list = obj.drops;
            if (list != null)
            {
                global::System.Collections.Generic.List<global::proto.p_dungeon_drops>.Enumerator en = list.GetEnumerator();
                try
                {
                    while (en.MoveNext())
                    {
                        global::proto.p_dungeon_drops val = en.Current;
                        // The header for a nested message is (2 << 3) | 2, which gives 0x12,
                        // followed by a length prefix and then the entry's own fields.
                        ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.String, dest);
                        // StartSubItem opens the length-prefixed region for this entry. The
                        // returned token must be closed by EndSubItem after the nested Write, in
                        // the same order, or the length prefix will not match the bytes written.
                        SubItemToken token = ProtoWriter.StartSubItem((System.Object)val, dest);
                        // Overload resolution on p_dungeon_drops selects the drop-entry writer
                        // above, which writes only the inner fields, so the outer header and
                        // length come from this method.
                        ProtoModelSerializerCreator.Write(val, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally
                {
                    en.Dispose();
                }
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads stateid and a run of nested drop entries. Each field-2 occurrence is one entry
    /// delimited by its own length prefix.
    /// </summary>
    private static global::proto.p_dungeon_stage_drops Read(global::proto.p_dungeon_stage_drops value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null) {  global::proto.p_dungeon_stage_drops tmp = new global::proto.p_dungeon_stage_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.stateid = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) {  global::proto.p_dungeon_stage_drops tmp = new global::proto.p_dungeon_stage_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        List<global::proto.p_dungeon_drops> list = value.drops;
                    if (list == null)
                        list = new List<global::proto.p_dungeon_drops>();
                    {
                        // The current header is the first entry's header. The do-while loop reads
                        // one entry per pass and continues only while the next header is also
                        // field 2.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // StartSubItem restricts the nested Read to this entry's bytes, so
                            // that its ReadFieldHeader returns 0 at the entry's end rather than
                            // running into the parent message.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read create a new object for each
                            // entry instead of merging into an earlier one.
                            global::proto.p_dungeon_drops item = ProtoModelSerializerCreator.Read((global::proto.p_dungeon_drops)null, source);
                            ProtoReader.EndSubItem(token, source);
                            // The nested Read returns a non-null instance even for a zero-length
                            // entry, so every header in the run adds exactly one element. For
                            // example, two 0x12 headers add two entries.
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                default:
                    if (value == null) {  global::proto.p_dungeon_stage_drops tmp = new global::proto.p_dungeon_stage_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        source.AppendExtensionData(value);
                    break;
            }
        if (value == null) {  global::proto.p_dungeon_stage_drops tmp = new global::proto.p_dungeon_stage_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes the drop entries first as length-delimited field 1, then exp as varint field 2 and
    /// coin as varint field 3.
    /// </summary>
    private static void Write(global::proto.p_dungeon_dungeon_drops obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::proto.p_dungeon_dungeon_drops))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_dungeon_dungeon_drops), obj.GetType());
        {
            List<global::proto.p_dungeon_drops> list = obj.drops;
            if (list != null)
            {
                global::System.Collections.Generic.List<global::proto.p_dungeon_drops>.Enumerator en = list.GetEnumerator();
                try
                {
                    while (en.MoveNext())
                    {
                        global::proto.p_dungeon_drops val = en.Current;
                        // The nested-entry header here is (1 << 3) | 2, which gives 0x0A, because
                        // drops is field 1 in this message.
                        ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem((System.Object)val, dest);
                        ProtoModelSerializerCreator.Write(val, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally
                {
                    en.Dispose();
                }
            }
        }
        int val32;
        // exp and coin are written after the list, so the field order in the bytes follows the
        // field numbers.
        val32 = obj.exp;
        ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val32, dest);
        int val33;
        val33 = obj.coin;
        ProtoWriter.WriteFieldHeader( 3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val33, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads drop entries from field 1 and exp and coin from fields 2 and 3. A reader that receives
    /// the fields in a different order still assigns each one correctly, because dispatch goes by
    /// field number.
    /// </summary>
    private static global::proto.p_dungeon_dungeon_drops Read(global::proto.p_dungeon_dungeon_drops value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null) {  global::proto.p_dungeon_dungeon_drops tmp = new global::proto.p_dungeon_dungeon_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        List<global::proto.p_dungeon_drops> list = value.drops;
                    if (list == null)
                        list = new List<global::proto.p_dungeon_drops>();
                    {
                        // Consumes consecutive field-1 headers as one run of entries. If a field-1
                        // entry reappears after other fields, a new run starts and is added on top
                        // of the earlier ones.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each entry is read with a null target, so the nested reader creates
                            // a separate instance for every element.
                            global::proto.p_dungeon_drops item = ProtoModelSerializerCreator.Read((global::proto.p_dungeon_drops)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                case 2:
                    if (value == null) {  global::proto.p_dungeon_dungeon_drops tmp = new global::proto.p_dungeon_dungeon_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.exp = source.ReadInt32();
                    break;
                case 3:
                    if (value == null) {  global::proto.p_dungeon_dungeon_drops tmp = new global::proto.p_dungeon_dungeon_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.coin = source.ReadInt32();
                    break;
                default:
                    if (value == null) {  global::proto.p_dungeon_dungeon_drops tmp = new global::proto.p_dungeon_dungeon_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        source.AppendExtensionData(value);
                    break;
            }
        if (value == null) {  global::proto.p_dungeon_dungeon_drops tmp = new global::proto.p_dungeon_dungeon_drops(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes seven varint fields in order: goods_id, goods_tid, num, stren, star, exp and hero_id
    /// as fields 1 to 7. All are written even when zero.
    /// </summary>
    private static void Write(global::proto.p_goods_goods_info obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::proto.p_goods_goods_info))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_goods_goods_info), obj.GetType());
        int val22;
        val22 = obj.goods_id;
        ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val22, dest);
        int val23;
        val23 = obj.goods_tid;
        ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val23, dest);
        int val24;
        val24 = obj.num;
        ProtoWriter.WriteFieldHeader( 3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val24, dest);
        int val25;
        val25 = obj.stren;
        // Field 4 uses the header (4 << 3) | 0, which gives 0x20. Every header up to field 15 fits
        // in one byte, so each field here adds one header byte.
        ProtoWriter.WriteFieldHeader( 4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val25, dest);
        int val26;
        val26 = obj.star;
        ProtoWriter.WriteFieldHeader( 5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val26, dest);
        int val27;
        val27 = obj.exp;
        ProtoWriter.WriteFieldHeader( 6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val27, dest);
        int val28;
        val28 = obj.hero_id;
        ProtoWriter.WriteFieldHeader( 7, global::ProtoBuf.WireType.Variant, dest);
        // hero_id as field 7 uses the header 0x38. A value of 0 still adds the two bytes 0x38
        // 0x00.
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val28, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads fields 1 to 7 back into the same members the writer uses. Any field number above 7 is
    /// kept as extension data.
    /// </summary>
    private static global::proto.p_goods_goods_info Read(global::proto.p_goods_goods_info value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null) {  global::proto.p_goods_goods_info tmp = new global::proto.p_goods_goods_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.goods_id = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) {  global::proto.p_goods_goods_info tmp = new global::proto.p_goods_goods_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.goods_tid = source.ReadInt32();
                    break;
                case 3:
                    if (value == null) {  global::proto.p_goods_goods_info tmp = new global::proto.p_goods_goods_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.num = source.ReadInt32();
                    break;
                case 4:
                    if (value == null) {  global::proto.p_goods_goods_info tmp = new global::proto.p_goods_goods_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.stren = source.ReadInt32();
                    break;
                case 5:
                    if (value == null) {  global::proto.p_goods_goods_info tmp = new global::proto.p_goods_goods_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.star = source.ReadInt32();
                    break;
                case 6:
                    if (value == null) {  global::proto.p_goods_goods_info tmp = new global::proto.p_goods_goods_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.exp = source.ReadInt32();
                    break;
                case 7:
                    if (value == null) {  global::proto.p_goods_goods_info tmp = new global::proto.p_goods_goods_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.hero_id = source.ReadInt32();
                    break;
                default:
                    if (value == null) {  global::proto.p_goods_goods_info tmp = new global::proto.p_goods_goods_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        source.AppendExtensionData(value);
                    break;
            }
        if (value == null) {  global::proto.p_goods_goods_info tmp = new global::proto.p_goods_goods_info(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes goods_id as varint field 1 and num as varint field 2. For example, goods_id 1 with
    /// num 2 becomes 0x08 0x01 0x10 0x02.
    /// </summary>
    private static void Write(global::proto.p_goods_list obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::proto.p_goods_list))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_goods_list), obj.GetType());
        int val20;
        val20 = obj.goods_id;
        ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val20, dest);
        int val21;
        val21 = obj.num;
        ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val21, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads goods_id from field 1 and num from field 2. Merges into a passed instance, or creates
    /// a new one on the first field or on an empty stream.
    /// </summary>
    private static global::proto.p_goods_list Read(global::proto.p_goods_list value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null) {  global::proto.p_goods_list tmp = new global::proto.p_goods_list(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.goods_id = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) {  global::proto.p_goods_list tmp = new global::proto.p_goods_list(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.num = source.ReadInt32();
                    break;
                default:
                    if (value == null) {  global::proto.p_goods_list tmp = new global::proto.p_goods_list(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        source.AppendExtensionData(value);
                    break;
            }
        if (value == null) {  global::proto.p_goods_list tmp = new global::proto.p_goods_list(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Same two-field layout as p_goods_list, but field 1 carries goods_tid rather than goods_id.
    /// </summary>
    private static void Write(global::proto.p_goods_type_list obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::proto.p_goods_type_list))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_goods_type_list), obj.GetType());
        int val24;
        val24 = obj.goods_tid;
        ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val24, dest);
        int val25;
        val25 = obj.num;
        ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)val25, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads goods_tid from field 1 and num from field 2. Unknown fields go to extension data, and
    /// an empty stream yields a new instance.
    /// </summary>
    private static global::proto.p_goods_type_list Read(global::proto.p_goods_type_list value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null) {  global::proto.p_goods_type_list tmp = new global::proto.p_goods_type_list(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.goods_tid = source.ReadInt32();
                    break;
                case 2:
                    if (value == null) {  global::proto.p_goods_type_list tmp = new global::proto.p_goods_type_list(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        value.num = source.ReadInt32();
                    break;
                default:
                    if (value == null) {  global::proto.p_goods_type_list tmp = new global::proto.p_goods_type_list(); ProtoReader.NoteObject(tmp, source); value = tmp; }
                        source.AppendExtensionData(value);
                    break;
            }
        if (value == null) {  global::proto.p_goods_type_list tmp = new global::proto.p_goods_type_list(); ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
}

/*
 * Hand-written protobuf encoding and decoding for a set of dungeon request and response messages,
 * with one static Write and one Read overload per message type inside a TypeModel subclass. Each
 * Write checks that the object is exactly the declared type, emits every scalar field as a
 * numbered varint, emits nested and repeated messages as length-delimited sub-items by calling the
 * Write overload for the element type, and ends with any stored extension data. Each Read loops
 * over field headers until the reader reports none left, creates the target object lazily,
 * dispatches on the field number and hands fields it does not know to extension storage. Nested
 * messages recurse into their own Read inside a StartSubItem/EndSubItem pair. The field numbers in
 * a Write must match those in the Read for the same type, since nothing else in this code ties a
 * number to a member.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : TypeModel {
    /// <summary>
    /// Rebuilds an enter response from the reader. obj may be an existing instance to merge into,
    /// or null, in which case one is created on the first field, or at the end if no field arrives,
    /// so the method never returns null. Fields 1, 2 and 4 are int32 scalars; 3, 5 and 6 are
    /// repeated sub-messages.
    /// </summary>
    private static global::proto.m_dungeon_enter_toc Read(global::proto.m_dungeon_enter_toc obj, ProtoReader source) {
        int num;
        // ReadFieldHeader yields 0 at the end of the input or of the current sub-item, which ends
        // the loop; each pass consumes one header and the value or values that follow it.
        while (((num = source.ReadFieldHeader()) > 0)) {
            int num2;
            switch (num) {
                case 1:
                    // The object is created only once a field actually arrives, and NoteObject
                    // registers the fresh instance with the reader right after construction,
                    // before any member is set. The same check repeats in every case because any
                    // field number may come first.
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_enter_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // ReadInt32 decodes a varint; a later occurrence of the same field overwrites
                    // the earlier value, so the last one on the wire wins.
                    num2 = source.ReadInt32();
                    obj.result = num2;
                    continue;
                case 2:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_enter_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.dungeon_id = num2;
                    continue;
                case 3:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_enter_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Repeated fields are not packed here: each element arrives as its own
                    // length-delimited field 3 entry.
                    List<global::proto.p_dungeon_stage_drops> local_drops = obj.drops;
                    if ((null == local_drops)) {
                        local_drops = new List<global::proto.p_dungeon_stage_drops>();
                    }
                    // The current field number is kept so the loop below consumes only consecutive
                    // entries with that same number. For a stream ordered 3, 3, 3, 5 the loop
                    // reads three drop items and stops, leaving field 5 for the outer loop; a
                    // stream ordered 3, 5, 3 enters this case twice.
                    int field = source.FieldNumber;
                    do  {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read stops at the end of the sub-message. Passing
                        // null makes it build a fresh element each time rather than merging into
                        // one.
                        global::proto.p_dungeon_stage_drops item = Read((global::proto.p_dungeon_stage_drops)null, source);
                        // EndSubItem restores the outer message's bounds; without it the outer
                        // loop would still be limited to the inner length.
                        ProtoReader.EndSubItem(token, source);
                        local_drops.Add(item);
                    }
                    while ((source.TryReadFieldHeader(field)));
                    // continue returns to the header loop and skips the extension fallback below,
                    // which only handles numbers no case matched.
                    continue;
                case 4:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_enter_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.battle_type = num2;
                    continue;
                case 5:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_enter_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    List<global::proto.p_player> local_player = obj.player;
                    if ((null == local_player)) {
                        local_player = new List<global::proto.p_player>();
                    }
                    // Field 5 uses the same consecutive-entry loop, reading p_player elements
                    // through their own Read overload.
                    field = source.FieldNumber;
                    do  {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::proto.p_player item = Read((global::proto.p_player)null, source);
                        ProtoReader.EndSubItem(token, source);
                        local_player.Add(item);
                    }
                    while ((source.TryReadFieldHeader(field)));
                    continue;
                case 6:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_enter_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    List<global::proto.t_dungeon_state> local_dungeon_state = obj.dungeon_state;
                    if ((null == local_dungeon_state)) {
                        local_dungeon_state = new List<global::proto.t_dungeon_state>();
                    }
                    field = source.FieldNumber;
                    do  {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::proto.t_dungeon_state item = Read((global::proto.t_dungeon_state)null, source);
                        ProtoReader.EndSubItem(token, source);
                        local_dungeon_state.Add(item);
                    }
                    while ((source.TryReadFieldHeader(field)));
                    continue;
            }
            // Reached only for field numbers without a case above; the object is still created so
            // the unknown data has somewhere to go.
            if ((null == obj)) {
                obj = new global::proto.m_dungeon_enter_toc();
                ProtoReader.NoteObject(obj, source);
            }
            // AppendExtensionData reads the unknown field's value and keeps it in the object's
            // extension storage, so a later Write, which ends with
            // ProtoWriter.AppendExtensionData, can emit it again.
            source.AppendExtensionData(obj);
        }
        // An empty message, zero bytes long, still yields a default instance instead of null.
        if ((null == obj)) {
            obj = new global::proto.m_dungeon_enter_toc();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes a finish request: fields 1, 2 and 4 as varint int32 and field 3 as an optional nested
    /// battle-info message. Scalars are written even when zero; for battle_result = 1 the bytes are
    /// 0x08 0x01, the header being field number 1 shifted left three bits plus wire type 0.
    /// </summary>
    private static void Write(global::proto.m_dungeon_finish_tos obj, ProtoWriter dest) {
        // Exact type match only: a derived instance would otherwise be written with just this
        // type's layout, so ThrowUnexpectedSubtype rejects it.
        if ((obj.GetType() != typeof(global::proto.m_dungeon_finish_tos))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_finish_tos), obj.GetType());
        }
        {
            int num = obj.battle_result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Negative int32 values are sign-extended by the varint encoding and take ten bytes;
            // -1 becomes nine 0xFF bytes followed by 0x01.
            ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = obj.dungeon_id;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        {
            global::proto.p_dungeon_battle_info local = obj.dungeon_battle_info;
            // A null nested message is left out entirely rather than written as an empty sub-item,
            // so a reader sees field 3 as absent.
            if ((null != local)) {
                // WireType.String marks a length-delimited value; for field 3 the header byte is
                // 0x1A, that is 3 shifted left three bits plus wire type 2.
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested Write so the writer can prefix
                // its bytes with their length; the two calls must stay paired and in this order
                // around it.
                SubItemToken token = ProtoWriter.StartSubItem(local, dest);
                Write(local, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // Field 4 follows the nested message here, and Read accepts fields in any order, so
            // the number and not the position ties the value to star.
            int num = obj.star;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        // Unknown fields captured during an earlier Read of this object are written back after the
        // known ones.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a finish request; the scalar fields follow the same create-then-assign pattern as the
    /// enter response reader.
    /// </summary>
    private static global::proto.m_dungeon_finish_tos Read(global::proto.m_dungeon_finish_tos obj, ProtoReader source) {
        int num;
        while (((num = source.ReadFieldHeader()) > 0)) {
            int num2;
            switch (num) {
                case 1:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_tos();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.battle_result = num2;
                    continue;
                case 2:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_tos();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.dungeon_id = num2;
                    continue;
                case 3:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_tos();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Unlike the repeated fields, the nested battle info is merged: the existing
                    // instance, if any, is passed to its Read, so a second field 3 occurrence
                    // updates the same object instead of replacing it.
                    global::proto.p_dungeon_battle_info local = obj.dungeon_battle_info;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::proto.p_dungeon_battle_info item = Read(local, source);
                    ProtoReader.EndSubItem(token, source);
                    // Assignment happens only when the nested Read returns an object, so obj keeps
                    // its current value otherwise.
                    if ((item != null)) {
                        obj.dungeon_battle_info = item;
                    }
                    continue;
                case 4:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_tos();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.star = num2;
                    continue;
            }
            if ((null == obj)) {
                obj = new global::proto.m_dungeon_finish_tos();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData(obj);
        }
        if ((null == obj)) {
            obj = new global::proto.m_dungeon_finish_tos();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes a finish response: scalars at fields 1, 2, 5, 6 and 8, repeated heroes at 3, players
    /// at 4 and dungeon states at 7, in ascending field order.
    /// </summary>
    private static void Write(global::proto.m_dungeon_finish_toc obj, ProtoWriter dest) {
        if ((obj.GetType() != typeof(global::proto.m_dungeon_finish_toc))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_finish_toc), obj.GetType());
        }
        {
            int num = obj.result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = obj.dungeon_id;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        {
            // A null list writes nothing, and an empty list also writes nothing, so on the wire
            // the two cannot be told apart.
            List<global::proto.p_hero> list = obj.heros;
            if ((null != list)) {
                using (List<global::proto.p_hero>.Enumerator enumerator = list.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        global::proto.p_hero item = enumerator.Current;
                        // One header per element: a list of three heroes produces three separate
                        // field 3 entries, each followed by its own length-prefixed p_hero body,
                        // which the Read below gathers with its consecutive-entry loop.
                        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }
        {
            List<global::proto.p_player> list = obj.player;
            if ((null != list)) {
                using (List<global::proto.p_player>.Enumerator enumerator = list.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        global::proto.p_player item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }
        {
            // battle_result goes out as field 5 here, whereas the finish request writes
            // battle_result as field 1; each message numbers its fields independently.
            int num = obj.battle_result;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = obj.star;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        {
            List<global::proto.t_dungeon_state> list = obj.dungeon_state;
            if ((null != list)) {
                using (List<global::proto.t_dungeon_state>.Enumerator enumerator = list.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        global::proto.t_dungeon_state item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }
        {
            // team_exp is field 8, the highest number in this message, and must match case 8 in
            // the Read below.
            int num = obj.team_exp;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a finish response; cases 1 to 8 mirror the field numbers used by the Write above, and
    /// the method never returns null.
    /// </summary>
    private static global::proto.m_dungeon_finish_toc Read(global::proto.m_dungeon_finish_toc obj, ProtoReader source) {
        int num;
        while (((num = source.ReadFieldHeader()) > 0)) {
            int num2;
            switch (num) {
                case 1:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.result = num2;
                    continue;
                case 2:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.dungeon_id = num2;
                    continue;
                case 3:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Heroes arrive as repeated field 3 entries and are read with a null seed, so
                    // each entry becomes a new p_hero.
                    List<global::proto.p_hero> local_heros = obj.heros;
                    if ((null == local_heros)) {
                        local_heros = new List<global::proto.p_hero>();
                    }
                    // field is declared in this switch section and reassigned in later cases,
                    // which share the scope of the switch block.
                    int field = source.FieldNumber;
                    do  {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::proto.p_hero item = Read((global::proto.p_hero)null, source);
                        ProtoReader.EndSubItem(token, source);
                        local_heros.Add(item);
                    }
                    while ((source.TryReadFieldHeader(field)));
                    continue;
                case 4:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    List<global::proto.p_player> local_player = obj.player;
                    if ((null == local_player)) {
                        local_player = new List<global::proto.p_player>();
                    }
                    field = source.FieldNumber;
                    do  {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::proto.p_player item = Read((global::proto.p_player)null, source);
                        ProtoReader.EndSubItem(token, source);
                        local_player.Add(item);
                    }
                    while ((source.TryReadFieldHeader(field)));
                    continue;
                case 5:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.battle_result = num2;
                    continue;
                case 6:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.star = num2;
                    continue;
                case 7:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // The dungeon states at field 7 use the same t_dungeon_state Read as the enter
                    // and state responses.
                    List<global::proto.t_dungeon_state> local_dungeon_state = obj.dungeon_state;
                    if ((null == local_dungeon_state)) {
                        local_dungeon_state = new List<global::proto.t_dungeon_state>();
                    }
                    field = source.FieldNumber;
                    do  {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::proto.t_dungeon_state item = Read((global::proto.t_dungeon_state)null, source);
                        ProtoReader.EndSubItem(token, source);
                        local_dungeon_state.Add(item);
                    }
                    while ((source.TryReadFieldHeader(field)));
                    continue;
                case 8:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_finish_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.team_exp = num2;
                    continue;
            }
            if ((null == obj)) {
                obj = new global::proto.m_dungeon_finish_toc();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData(obj);
        }
        if ((null == obj)) {
            obj = new global::proto.m_dungeon_finish_toc();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// The state request has no fields of its own, so writing it emits only stored extension data;
    /// an instance without any serializes to zero bytes.
    /// </summary>
    private static void Write(global::proto.m_dungeon_state_tos obj, ProtoWriter dest) {
        if ((obj.GetType() != typeof(global::proto.m_dungeon_state_tos))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_state_tos), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Every field number counts as unknown here, so each one goes to extension storage, and the
    /// loop runs until the reader reports no more headers.
    /// </summary>
    private static global::proto.m_dungeon_state_tos Read(global::proto.m_dungeon_state_tos obj, ProtoReader source) {
        int num;
        while (((num = source.ReadFieldHeader()) > 0)) {
            if ((null == obj)) {
                obj = new global::proto.m_dungeon_state_tos();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData(obj);
        }
        if ((null == obj)) {
            obj = new global::proto.m_dungeon_state_tos();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes the state response as a run of field 1 entries, one per dungeon state.
    /// </summary>
    private static void Write(global::proto.m_dungeon_state_toc obj, ProtoWriter dest) {
        if ((obj.GetType() != typeof(global::proto.m_dungeon_state_toc))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_state_toc), obj.GetType());
        }
        {
            List<global::proto.t_dungeon_state> list = obj.dungeon_state;
            if ((null != list)) {
                using (List<global::proto.t_dungeon_state>.Enumerator enumerator = list.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        global::proto.t_dungeon_state item = enumerator.Current;
                        // Two states yield two field 1 headers, each the byte 0x0A (1 shifted left
                        // three bits plus wire type 2), each followed by the length and bytes of
                        // one t_dungeon_state.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the state response; field 1 collects dungeon states and any other number goes to
    /// extension storage.
    /// </summary>
    private static global::proto.m_dungeon_state_toc Read(global::proto.m_dungeon_state_toc obj, ProtoReader source) {
        int num;
        while (((num = source.ReadFieldHeader()) > 0)) {
            switch (num) {
                case 1:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_state_toc();
                        ProtoReader.NoteObject(obj, source);
                    }
                    List<global::proto.t_dungeon_state> local_dungeon_state = obj.dungeon_state;
                    if ((null == local_dungeon_state)) {
                        local_dungeon_state = new List<global::proto.t_dungeon_state>();
                    }
                    int field = source.FieldNumber;
                    do  {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::proto.t_dungeon_state item = Read((global::proto.t_dungeon_state)null, source);
                        ProtoReader.EndSubItem(token, source);
                        local_dungeon_state.Add(item);
                    }
                    while ((source.TryReadFieldHeader(field)));
                    continue;
            }
            if ((null == obj)) {
                obj = new global::proto.m_dungeon_state_toc();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData(obj);
        }
        if ((null == obj)) {
            obj = new global::proto.m_dungeon_state_toc();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes a farm request with dungeon_id at field 1 and times at field 2, both always written;
    /// times = 0 still produces the bytes 0x10 0x00.
    /// </summary>
    private static void Write(global::proto.m_dungeon_farm_tos obj, ProtoWriter dest) {
        if ((obj.GetType() != typeof(global::proto.m_dungeon_farm_tos))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_farm_tos), obj.GetType());
        }
        {
            int num = obj.dungeon_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = obj.times;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a farm request; the two cases match the Write above, and a repeated field 1 or 2 keeps
    /// the last value read.
    /// </summary>
    private static global::proto.m_dungeon_farm_tos Read(global::proto.m_dungeon_farm_tos obj, ProtoReader source) {
        int num;
        while (((num = source.ReadFieldHeader()) > 0)) {
            int num2;
            switch (num) {
                case 1:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_farm_tos();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.dungeon_id = num2;
                    continue;
                case 2:
                    if ((null == obj)) {
                        obj = new global::proto.m_dungeon_farm_tos();
                        ProtoReader.NoteObject(obj, source);
                    }
                    num2 = source.ReadInt32();
                    obj.times = num2;
                    continue;
            }
            if ((null == obj)) {
                obj = new global::proto.m_dungeon_farm_tos();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData(obj);
        }
        if ((null == obj)) {
            obj = new global::proto.m_dungeon_farm_tos();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes a farm response with scalars at fields 1 to 3 and four repeated sub-message lists at
    /// fields 4 to 7, in that order.
    /// </summary>
    private static void Write(global::proto.m_dungeon_farm_toc obj, ProtoWriter dest) {
        if ((obj.GetType() != typeof(global::proto.m_dungeon_farm_toc))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_farm_toc), obj.GetType());
        }
        {
            int num = obj.result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = obj.dungeon_id;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = obj.times;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        {
            // drops and drops_extra hold different element types, so each list reaches a different
            // Write overload through the element's static type.
            List<global::proto.p_dungeon_dungeon_drops> list = obj.drops;
            if ((null != list)) {
                using (List<global::proto.p_dungeon_dungeon_drops>.Enumerator enumerator = list.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        global::proto.p_dungeon_dungeon_drops item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }
        {
            // Field 5 entries are written only after every field 4 entry, so on the wire the two
            // lists never interleave.
            List<global::proto.p_dungeon_drops> list = obj.drops_extra;
            if ((null != list)) {
                using (List<global::proto.p_dungeon_drops>.Enumerator enumerator = list.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        global::proto.p_dungeon_drops item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }
        {
            List<global::proto.t_dungeon_state> list = obj.dungeon_state;
            if ((null != list)) {
                using (List<global::proto.t_dungeon_state>.Enumerator enumerator = list.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        global::proto.t_dungeon_state item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }
        {
            // Players go out as field 7 here but as field 4 in the finish response and field 5 in
            // the enter response; a reader must use the number for this message.
            List<global::proto.p_player> list = obj.player;
            if ((null != list)) {
                using (List<global::proto.p_player>.Enumerator enumerator = list.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        global::proto.p_player item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }
        // Extension data is appended last, after all known fields, as in the other writers.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}

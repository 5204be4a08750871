/*
 * Converts a set of guild war request and response messages, plus a guild info record, to and from
 * the protobuf wire format through static Write and Read overloads on a partial TypeModel
 * subclass. Each Write first rejects derived types, then emits the scalar and repeated fields in
 * ascending field-number order, and finally replays any unknown fields kept from an earlier read.
 * Each Read loops over field headers until the current message or sub-item ends, creates the
 * target object the first time it needs it, and routes each field number to the matching property.
 * Field numbers the Read does not handle go into the object's extension data. Nested entries are
 * bracketed by StartSubItem and EndSubItem token pairs, and the right nested overload is picked by
 * the static type of the element.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using proto;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Decodes a hero attribute response: field 1 is an int32 result, and field 2 is a repeated
    /// embedded p_hero_attr message. If the input holds no fields at all, a fresh empty instance is
    /// still returned rather than null.
    /// </summary>
    private static proto.m_guild_war_my_hero_attr_toc Read(proto.m_guild_war_my_hero_attr_toc value, ProtoReader source)
    {
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the sub-item opened
        // by the caller, so the loop never reads past this message's length prefix.
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
        {
        case 1 :
            { 
                    // The object is created lazily inside each case so that a caller-supplied
                    // instance is filled in place; NoteObject registers a new instance with the
                    // reader before any of its fields are assigned.
                    if (value == null) { object __newObject = new proto.m_guild_war_my_hero_attr_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_my_hero_attr_toc)__newObject; }
                    // A repeated scalar field overwrites the earlier value, so the last occurrence
                    // on the wire wins; for example, two field-1 entries of 3 and then 7 leave
                    // result as 7.
                    value.result = source.ReadInt32();
                    break;
            }
        case 2 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_my_hero_attr_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_my_hero_attr_toc)__newObject; }
                    List<proto.p_hero_attr> field_hero_attr_list = value.hero_attr_list;
                    if (field_hero_attr_list == null)
                        field_hero_attr_list = new List<proto.p_hero_attr>();

                // The current field number is captured so that the do-while below only keeps
                // consuming headers that repeat this same field.
                int num = source.FieldNumber;
                // Each element is length-delimited: StartSubItem limits the nested Read to that
                // element's bytes, and EndSubItem checks that they were all consumed. For example,
                // two consecutive field-2 entries are both read here, because
                // TryReadFieldHeader(2) consumes the second header. A following header with a
                // different number is left unread for the outer switch.
                do { SubItemToken __subItemToken = ProtoReader.StartSubItem(source); proto.p_hero_attr __item = Read((proto.p_hero_attr)null, source); ProtoReader.EndSubItem(__subItemToken, source); field_hero_attr_list.Add(__item); } while (source.TryReadFieldHeader(num));
                    break;
            }
        default:
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_my_hero_attr_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_my_hero_attr_toc)__newObject; }
                    // An unrecognised field is copied into the object's extension data instead of
                    // being dropped, so a later Write can emit it again.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // This runs only when the loop saw no fields at all, for example a zero-length sub-item,
        // so callers never receive null.
        if (value == null) { object __newObject = new proto.m_guild_war_my_hero_attr_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_my_hero_attr_toc)__newObject; }
        return value;
    }
    /// <summary>
    /// The request has no declared fields, so its encoding consists only of replayed extension
    /// data; an instance that has none produces zero bytes. The instance must be non-null, because
    /// GetType is called on it.
    /// </summary>
    private static void Write(proto.m_guild_war_guess_list_tos instance, ProtoWriter dest)
    {
        // Only the exact type is accepted: a subclass instance throws here instead of being
        // written with this type's field layout.
        if (instance.GetType() != typeof(proto.m_guild_war_guess_list_tos)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_guess_list_tos), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Because every field number falls into the default case, any fields present are kept as
    /// extension data; empty input yields a new, empty instance.
    /// </summary>
    private static proto.m_guild_war_guess_list_tos Read(proto.m_guild_war_guess_list_tos value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
        {
        default:
            {
                    if (value == null) { object __newObject = new proto.m_guild_war_guess_list_tos(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_guess_list_tos)__newObject; }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { object __newObject = new proto.m_guild_war_guess_list_tos(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_guess_list_tos)__newObject; }
        return value;
    }
    /// <summary>
    /// Encodes the guess list response as a field 1 int32 result, followed by one field 2 entry for
    /// each element of guess_list.
    /// </summary>
    private static void Write(proto.m_guild_war_guess_list_toc instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(proto.m_guild_war_guess_list_toc)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_guess_list_toc), instance.GetType());
        int field_result = instance.result;
            // Int32 fields are written even when they are zero. For example, result 5 becomes
            // header byte 0x08 followed by 0x05, and a negative value takes the full ten-byte
            // varint form.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_result, dest);
        List<proto.t_guild_war_guess_one> field_guess_list = instance.guess_list;
        // A null list writes nothing for field 2, so it decodes the same way as an empty list
        // would.
        if (field_guess_list != null)
        for (List<proto.t_guild_war_guess_one>.Enumerator enumerator = field_guess_list.GetEnumerator(); enumerator.MoveNext(); )
        {
            proto.t_guild_war_guess_one nested_8 = enumerator.Current;
            {
                // Each list element gets its own header with the length-delimited wire type, which
                // makes the field repeated rather than packed; for field 2 the header byte is
                // 0x12.
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // StartSubItem reserves a length prefix for the element, and EndSubItem fills it
                // in once the nested Write has finished, so the two calls must stay paired around
                // it.
                SubItemToken __nestedSubItemToken = ProtoWriter.StartSubItem(nested_8, dest);
                // This resolves to the Write overload for t_guild_war_guess_one at compile time,
                // based on the element type.
                Write(nested_8, dest);
                ProtoWriter.EndSubItem(__nestedSubItemToken, dest);
            }
        }
        // Extension data is appended after the declared fields, so unknown fields kept from an
        // earlier read come back out at the end of the message.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirrors the Write above: field 1 is assigned directly, and field 2 collects consecutive
    /// guess entries through the do-while sub-item loop.
    /// </summary>
    private static proto.m_guild_war_guess_list_toc Read(proto.m_guild_war_guess_list_toc value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
        {
        case 1 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_guess_list_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_guess_list_toc)__newObject; }
                    value.result = source.ReadInt32();
                    break;
            }
        case 2 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_guess_list_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_guess_list_toc)__newObject; }
                    List<proto.t_guild_war_guess_one> field_guess_list = value.guess_list;
                    if (field_guess_list == null)
                        field_guess_list = new List<proto.t_guild_war_guess_one>();

                int num = source.FieldNumber;
                // Elements are decoded with a null seed, so every entry is a freshly created
                // t_guild_war_guess_one returned by its own Read overload.
                do { SubItemToken __subItemToken = ProtoReader.StartSubItem(source); proto.t_guild_war_guess_one __item = Read((proto.t_guild_war_guess_one)null, source); ProtoReader.EndSubItem(__subItemToken, source); field_guess_list.Add(__item); } while (source.TryReadFieldHeader(num));
                    break;
            }
        default:
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_guess_list_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_guess_list_toc)__newObject; }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { object __newObject = new proto.m_guild_war_guess_list_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_guess_list_toc)__newObject; }
        return value;
    }
    /// <summary>
    /// The request carries a single int32, defend_id, as field 1, followed by any extension data.
    /// </summary>
    private static void Write(proto.m_guild_war_break_tos instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(proto.m_guild_war_break_tos)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_break_tos), instance.GetType());
        int field_defend_id = instance.defend_id;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_defend_id, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes field 1 into defend_id; every other field number is kept as extension data.
    /// </summary>
    private static proto.m_guild_war_break_tos Read(proto.m_guild_war_break_tos value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
        {
        case 1 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_break_tos(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_break_tos)__newObject; }
                    value.defend_id = source.ReadInt32();
                    break;
            }
        default:
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_break_tos(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_break_tos)__newObject; }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { object __newObject = new proto.m_guild_war_break_tos(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_break_tos)__newObject; }
        return value;
    }
    /// <summary>
    /// The response writes result as field 1 and defend_id as field 2, each unconditionally as an
    /// int32 varint.
    /// </summary>
    private static void Write(proto.m_guild_war_break_toc instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(proto.m_guild_war_break_toc)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_break_toc), instance.GetType());
        int field_result = instance.result;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_result, dest);
        int field_defend_id = instance.defend_id;
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_defend_id, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes fields 1 and 2 of the break response; if either is absent from the wire, that
    /// property keeps whatever value the new instance starts with.
    /// </summary>
    private static proto.m_guild_war_break_toc Read(proto.m_guild_war_break_toc value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
        {
        case 1 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_break_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_break_toc)__newObject; }
                    value.result = source.ReadInt32();
                    break;
            }
        case 2 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_break_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_break_toc)__newObject; }
                    value.defend_id = source.ReadInt32();
                    break;
            }
        default:
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_break_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_break_toc)__newObject; }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { object __newObject = new proto.m_guild_war_break_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_break_toc)__newObject; }
        return value;
    }
    /// <summary>
    /// Like the other field-less requests, this only replays extension data, and it needs a
    /// non-null instance of exactly this type.
    /// </summary>
    private static void Write(proto.m_guild_war_attacker_buff_state_tos instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(proto.m_guild_war_attacker_buff_state_tos)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_attacker_buff_state_tos), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// The switch has only a default case, so this returns an instance whose stored unknown fields
    /// are the only content read from the wire.
    /// </summary>
    private static proto.m_guild_war_attacker_buff_state_tos Read(proto.m_guild_war_attacker_buff_state_tos value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
        {
        default:
            {
                    if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_state_tos(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_state_tos)__newObject; }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_state_tos(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_state_tos)__newObject; }
        return value;
    }
    /// <summary>
    /// Encodes result as field 1, then one length-delimited field 2 entry for each buff state; a
    /// null buff_state list contributes no bytes.
    /// </summary>
    private static void Write(proto.m_guild_war_attacker_buff_state_toc instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(proto.m_guild_war_attacker_buff_state_toc)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_attacker_buff_state_toc), instance.GetType());
        int field_result = instance.result;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_result, dest);
        List<proto.t_guild_war_attacker_buff_state> field_buff_state = instance.buff_state;
        if (field_buff_state != null)
        for (List<proto.t_guild_war_attacker_buff_state>.Enumerator enumerator = field_buff_state.GetEnumerator(); enumerator.MoveNext(); )
        {
            proto.t_guild_war_attacker_buff_state nested_8 = enumerator.Current;
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                SubItemToken __nestedSubItemToken = ProtoWriter.StartSubItem(nested_8, dest);
                Write(nested_8, dest);
                ProtoWriter.EndSubItem(__nestedSubItemToken, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Field 2 entries are decoded one sub-item at a time through the
    /// t_guild_war_attacker_buff_state Read overload.
    /// </summary>
    private static proto.m_guild_war_attacker_buff_state_toc Read(proto.m_guild_war_attacker_buff_state_toc value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
        {
        case 1 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_state_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_state_toc)__newObject; }
                    value.result = source.ReadInt32();
                    break;
            }
        case 2 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_state_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_state_toc)__newObject; }
                    List<proto.t_guild_war_attacker_buff_state> field_buff_state = value.buff_state;
                    if (field_buff_state == null)
                        field_buff_state = new List<proto.t_guild_war_attacker_buff_state>();

                int num = source.FieldNumber;
                do { SubItemToken __subItemToken = ProtoReader.StartSubItem(source); proto.t_guild_war_attacker_buff_state __item = Read((proto.t_guild_war_attacker_buff_state)null, source); ProtoReader.EndSubItem(__subItemToken, source); field_buff_state.Add(__item); } while (source.TryReadFieldHeader(num));
                    break;
            }
        default:
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_state_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_state_toc)__newObject; }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_state_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_state_toc)__newObject; }
        return value;
    }
    /// <summary>
    /// The purchase request carries only buff_id as field 1, which is always written, so a buff_id
    /// of 0 still appears on the wire as 0x08 0x00.
    /// </summary>
    private static void Write(proto.m_guild_war_attacker_buff_buy_tos instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(proto.m_guild_war_attacker_buff_buy_tos)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_attacker_buff_buy_tos), instance.GetType());
        int field_buff_id = instance.buff_id;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_buff_id, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes buff_id from field 1; a repeated field 1 leaves the last value read.
    /// </summary>
    private static proto.m_guild_war_attacker_buff_buy_tos Read(proto.m_guild_war_attacker_buff_buy_tos value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
        {
        case 1 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_buy_tos(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_buy_tos)__newObject; }
                    value.buff_id = source.ReadInt32();
                    break;
            }
        default:
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_buy_tos(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_buy_tos)__newObject; }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_buy_tos(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_buy_tos)__newObject; }
        return value;
    }
    /// <summary>
    /// Writes three fields in order: the int32 result, the repeated p_player entries as field 2,
    /// and the repeated buff states as field 3.
    /// </summary>
    private static void Write(proto.m_guild_war_attacker_buff_buy_toc instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(proto.m_guild_war_attacker_buff_buy_toc)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_war_attacker_buff_buy_toc), instance.GetType());
        int field_result = instance.result;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_result, dest);
        List<proto.p_player> field_player_change = instance.player_change;
        if (field_player_change != null)
        for (List<proto.p_player>.Enumerator enumerator = field_player_change.GetEnumerator(); enumerator.MoveNext(); )
        {
            proto.p_player nested_8 = enumerator.Current;
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                SubItemToken __nestedSubItemToken = ProtoWriter.StartSubItem(nested_8, dest);
                Write(nested_8, dest);
                ProtoWriter.EndSubItem(__nestedSubItemToken, dest);
            }
        }
        // The buff state list uses field 3 here, while the buff state response above puts the same
        // element type under field 2, so the two messages do not share a layout.
        List<proto.t_guild_war_attacker_buff_state> field_buff_state = instance.buff_state;
        if (field_buff_state != null)
        for (List<proto.t_guild_war_attacker_buff_state>.Enumerator enumerator = field_buff_state.GetEnumerator(); enumerator.MoveNext(); )
        {
            proto.t_guild_war_attacker_buff_state nested_8 = enumerator.Current;
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                SubItemToken __nestedSubItemToken = ProtoWriter.StartSubItem(nested_8, dest);
                Write(nested_8, dest);
                ProtoWriter.EndSubItem(__nestedSubItemToken, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// The switch handles fields 1 to 3 and keeps all other field numbers as extension data. Each
    /// repeated field has its own do-while, so the entries of one field are gathered until a header
    /// with a different number appears.
    /// </summary>
    private static proto.m_guild_war_attacker_buff_buy_toc Read(proto.m_guild_war_attacker_buff_buy_toc value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
        {
        case 1 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_buy_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_buy_toc)__newObject; }
                    value.result = source.ReadInt32();
                    break;
            }
        case 2 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_buy_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_buy_toc)__newObject; }
                    List<proto.p_player> field_player_change = value.player_change;
                    if (field_player_change == null)
                        field_player_change = new List<proto.p_player>();

                int num = source.FieldNumber;
                do { SubItemToken __subItemToken = ProtoReader.StartSubItem(source); proto.p_player __item = Read((proto.p_player)null, source); ProtoReader.EndSubItem(__subItemToken, source); field_player_change.Add(__item); } while (source.TryReadFieldHeader(num));
                    break;
            }
        case 3 :
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_buy_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_buy_toc)__newObject; }
                    List<proto.t_guild_war_attacker_buff_state> field_buff_state = value.buff_state;
                    if (field_buff_state == null)
                        field_buff_state = new List<proto.t_guild_war_attacker_buff_state>();

                int num = source.FieldNumber;
                // The do-while compares against field 3, so an interleaved field 2 header ends
                // this run and is handled by the outer switch; a later field 3 run re-enters this
                // case.
                do { SubItemToken __subItemToken = ProtoReader.StartSubItem(source); proto.t_guild_war_attacker_buff_state __item = Read((proto.t_guild_war_attacker_buff_state)null, source); ProtoReader.EndSubItem(__subItemToken, source); field_buff_state.Add(__item); } while (source.TryReadFieldHeader(num));
                    break;
            }
        default:
            { 
                    if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_buy_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_buy_toc)__newObject; }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { object __newObject = new proto.m_guild_war_attacker_buff_buy_toc(); ProtoReader.NoteObject(__newObject, source); value = (proto.m_guild_war_attacker_buff_buy_toc)__newObject; }
        return value;
    }
    /// <summary>
    /// Encodes the guild record as twelve fields: the int32 values are always written, and the four
    /// strings at fields 2, 7, 8 and 9 are written only when non-null.
    /// </summary>
    private static void Write(proto.t_guild_info instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(proto.t_guild_info)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_info), instance.GetType());
        int field_guild_id = instance.guild_id;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_guild_id, dest);
        string field_guild_name = instance.guild_name;
        // A null string is left out entirely instead of being written as an empty string, so on
        // reading the property keeps its default value.
        if (field_guild_name != null)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(field_guild_name, dest);
        }
        int field_member_num = instance.member_num;
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_member_num, dest);
        int field_member_max = instance.member_max;
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_member_max, dest);
        // create_time is sent as a plain int32 varint, just like the other numeric fields.
        int field_create_time = instance.create_time;
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_create_time, dest);
        int field_icon = instance.icon;
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_icon, dest);
        string field_notice = instance.notice;
        if (field_notice != null)
        {
            ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(field_notice, dest);
        }
        string field_creater = instance.creater;
        if (field_creater != null)
        {
            ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(field_creater, dest);
        }
        string field_master = instance.master;
        if (field_master != null)
        {
            ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(field_master, dest);
        }
        int field_guild_pos = instance.guild_pos;
            ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_guild_pos, dest);
        int field_level_limit = instance.level_limit;
            ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(field_level_limit, dest);
        int field_auto_deal = instance.auto_deal;
            ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            // Field 12 has the header byte 0x60, which is (12 << 3) with the varint wire type 0.
            ProtoWriter.WriteInt32(field_auto_deal, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes up to twelve known fields in any order the wire presents them; fields that are
    /// missing keep the values of the new or supplied instance.
    /// </summary>
    private static proto.t_guild_info Read(proto.t_guild_info value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
        {
        case 1 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    value.guild_id = source.ReadInt32();
                    break;
            }
        case 2 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    // The string is assigned only when ReadString returns a non-null value;
                    // otherwise the property keeps what it already held.
                    string newString = source.ReadString();
                    if (newString != null)
                        value.guild_name = newString;
                    break;
            }
        case 3 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    value.member_num = source.ReadInt32();
                    break;
            }
        case 4 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    value.member_max = source.ReadInt32();
                    break;
            }
        case 5 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    value.create_time = source.ReadInt32();
                    break;
            }
        case 6 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    value.icon = source.ReadInt32();
                    break;
            }
        case 7 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    string newString = source.ReadString();
                    if (newString != null)
                        value.notice = newString;
                    break;
            }
        case 8 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    string newString = source.ReadString();
                    if (newString != null)
                        value.creater = newString;
                    break;
            }
        case 9 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    string newString = source.ReadString();
                    if (newString != null)
                        value.master = newString;
                    break;
            }
        case 10 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    value.guild_pos = source.ReadInt32();
                    break;
            }
        case 11 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    value.level_limit = source.ReadInt32();
                    break;
            }
        case 12 :
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    value.auto_deal = source.ReadInt32();
                    break;
            }
        default:
            { 
                    if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
                    // Field numbers above 12, or any other unhandled numbers, are kept here so
                    // that the Write overload above can append them again after field 12.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // A sub-item with no fields still yields a new t_guild_info instead of null.
        if (value == null) { object __newObject = new proto.t_guild_info(); ProtoReader.NoteObject(__newObject, source); value = (proto.t_guild_info)__newObject; }
        return value;
    }
}

public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel
{
/// <summary>
/// Fills `m_task_update_toc` from the reader. Field 1 is a repeated sub-message. Any other field
/// number is kept as extension data. When a non-null instance is passed in, its fields are updated
/// in place; otherwise a new one is created on the first field seen.
/// </summary>
private static proto.m_task_update_toc Read(proto.m_task_update_toc instance, ProtoBuf.ProtoReader source)
{
int fieldNumber;
// `ReadFieldHeader` returns 0 at the end of the current message or sub-item, which ends the loop.
// A header byte packs the field number and wire type: 0x0A is (1 << 3) | 2, meaning field 1,
// length-delimited.
while ((fieldNumber = source.ReadFieldHeader()) > 0)
{
switch (fieldNumber)
{
case 1:
// The instance is created lazily inside each case, so a caller-supplied instance is never
// replaced.
if (instance == null) {
proto.m_task_update_toc __newInstance = new proto.m_task_update_toc();
// `NoteObject` registers the new object with the reader before any of its fields are read into it.
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{global::System.Collections.Generic.List<proto.t_task_update_item> list = instance.state_update;
if (list == null) list = new global::System.Collections.Generic.List<proto.t_task_update_item>();
// The current field number is captured so the do/while below keeps consuming only further entries
// of this same field.
int num = source.FieldNumber;
do { global::System.Collections.Generic.List<proto.t_task_update_item> _localVariable = list;
// `StartSubItem` reads the length prefix and confines the reader to that one entry. `EndSubItem`
// then returns the reader to the enclosing message.
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
// Passing null makes the nested `Read` build a fresh `t_task_update_item` for every entry rather
// than reusing one.
proto.t_task_update_item item = Read((proto.t_task_update_item) null, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
_localVariable.Add(item);
} while (source.TryReadFieldHeader(num));}
break;
default:
if (instance == null) { proto.m_task_update_toc __newInstance = new proto.m_task_update_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
// Unrecognised fields are stored through `IExtensible`, so `Write` can emit them again unchanged.
// The message type must implement that interface or this cast throws.
source.AppendExtensionData((ProtoBuf.IExtensible)instance);
break;
}
}
  // Input with no headers at all still produces an empty object, so this method never returns
  // null.
  if (instance == null) { proto.m_task_update_toc __newInstance = new proto.m_task_update_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
return instance;
}
/// <summary>
/// Serialises `t_task_update_item` as two varint fields. Both are written on every call, zeros
/// included, followed by any retained extension data.
/// </summary>
private static void Write(proto.t_task_update_item instance, ProtoBuf.ProtoWriter dest)
{
// `Type` objects are compared by reference, so only the exact type passes. A subclass instance
// goes to `ThrowUnexpectedSubtype` instead.
if ((object)instance.GetType() != (object)typeof(proto.t_task_update_item)) ThrowUnexpectedSubtype(typeof(proto.t_task_update_item), instance.GetType());
{
int num = instance.type;
// The header for field 1 with varint wire type is the byte 0x08. A `type` of 5 is therefore
// written as 08 05. Under protobuf's int32 varint encoding, a negative value takes ten bytes.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}{
int num = instance.has_complete;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}
 // Retained extension data is appended after all known fields.
 ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Reads `t_task_update_item`. Fields 1 and 2 are plain ints, and every other field number goes to
/// extension data.
/// </summary>
private static proto.t_task_update_item Read(proto.t_task_update_item instance, ProtoBuf.ProtoReader source)
{
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0)
{
switch (fieldNumber)
{
case 1:
if (instance == null) { proto.t_task_update_item __newInstance = new proto.t_task_update_item();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
// Each occurrence assigns directly, so if field 1 appears twice in the input, the later value is
// the one kept.
instance.type = num;}
break;
case 2:
if (instance == null) { proto.t_task_update_item __newInstance = new proto.t_task_update_item();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
// The `has_complete` value is stored as whatever int arrives; it is not narrowed to 0 or 1 here.
instance.has_complete = num;}
break;
default:
if (instance == null) { proto.t_task_update_item __newInstance = new proto.t_task_update_item();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
source.AppendExtensionData((ProtoBuf.IExtensible)instance);
break;
}
}
  // The same fallback as in every `Read` here: an empty sub-item still yields a non-null object.
  if (instance == null) { proto.t_task_update_item __newInstance = new proto.t_task_update_item();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
return instance;
}
/// <summary>
/// Serialises `t_robpit_pit_state` in field order 1 to 10. The int fields are written
/// unconditionally. `nick` is written only when it is set. Each element of `hero_list` becomes its
/// own field-9 entry, nested through the `p_hero_base` `Write` overload.
/// </summary>
private static void Write(proto.t_robpit_pit_state instance, ProtoBuf.ProtoWriter dest)
{
if ((object)instance.GetType() != (object)typeof(proto.t_robpit_pit_state)) ThrowUnexpectedSubtype(typeof(proto.t_robpit_pit_state), instance.GetType());
{
int num = instance.tree_id;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}{
int num = instance.pit_id;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}{
int num = instance.player_id;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}{
int num = instance.avatar;
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}
// A null `nick` omits field 5 entirely. An empty string is still written, as a zero-length value.
if ((object)(instance.nick) != null) { string s = instance.nick;
ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(s, dest);
}{
int num = instance.level;
ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}{
int num = instance.rob_time;
ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}{
int num = instance.fight_times;
ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}
// A null list writes nothing, and an empty list writes nothing either, so the bytes do not
// distinguish the two cases.
if (instance.hero_list != null) { global::System.Collections.Generic.List<proto.p_hero_base> list = instance.hero_list;
{ global::System.Collections.Generic.List<proto.p_hero_base> _localVariable = list;
foreach (proto.p_hero_base item in _localVariable)
{
// The header for field 9, length-delimited, is (9 << 3) | 2 = 74, or 0x4A. Every hero gets its own
// header, so the list is emitted unpacked.
ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
// `StartSubItem` and `EndSubItem` bracket the nested write so that the hero's bytes are preceded
// by their length.
ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
Write(item, dest);
ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}
}}{
int num = instance.award_level;
ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}
 ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Reads `t_robpit_pit_state`. Fields 1–4 and 6–8 and 10 are ints, 5 is a string, and 9 is a
/// repeated hero sub-message. Unknown fields go to extension data.
/// </summary>
private static proto.t_robpit_pit_state Read(proto.t_robpit_pit_state instance, ProtoBuf.ProtoReader source)
{
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0)
{
switch (fieldNumber)
{
case 1:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.tree_id = num;}
break;
case 2:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.pit_id = num;}
break;
case 3:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.player_id = num;}
break;
case 4:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.avatar = num;}
break;
case 5:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{string s = source.ReadString();
// `nick` is assigned only when `ReadString` yields a non-null value; otherwise any existing `nick`
// is kept.
if ((object)(s) != null) { instance.nick = s;}}
break;
case 6:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.level = num;}
break;
case 7:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.rob_time = num;}
break;
case 8:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.fight_times = num;}
break;
case 9:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{global::System.Collections.Generic.List<proto.p_hero_base> list = instance.hero_list;
if (list == null) list = new global::System.Collections.Generic.List<proto.p_hero_base>();
// This follows the same repeated-sub-message pattern as the task update list: entries of field 9
// are read back to back until a different header appears.
int num = source.FieldNumber;
do { global::System.Collections.Generic.List<proto.p_hero_base> _localVariable = list;
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
// Each hero entry is read into a newly created `p_hero_base`, because null is passed in.
proto.p_hero_base item = Read((proto.p_hero_base) null, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
_localVariable.Add(item);
} while (source.TryReadFieldHeader(num));}
break;
case 10:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
// `award_level` is the last known field. It has no position requirement, since headers can arrive
// in any order and the switch matches on number alone.
instance.award_level = num;}
break;
default:
if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
source.AppendExtensionData((ProtoBuf.IExtensible)instance);
break;
}
}
  if (instance == null) { proto.t_robpit_pit_state __newInstance = new proto.t_robpit_pit_state();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
return instance;
}
/// <summary>
/// Serialises the list request. Its only known field is `tree_id`, written as field 1 even when it
/// is 0.
/// </summary>
private static void Write(proto.m_robpit_pit_list_tos instance, ProtoBuf.ProtoWriter dest)
{
if ((object)instance.GetType() != (object)typeof(proto.m_robpit_pit_list_tos)) ThrowUnexpectedSubtype(typeof(proto.m_robpit_pit_list_tos), instance.GetType());
{
int num = instance.tree_id;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}
 ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Reads the list request: field 1 fills `tree_id`, and everything else is kept as extension data.
/// </summary>
private static proto.m_robpit_pit_list_tos Read(proto.m_robpit_pit_list_tos instance, ProtoBuf.ProtoReader source)
{
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0)
{
switch (fieldNumber)
{
case 1:
if (instance == null) { proto.m_robpit_pit_list_tos __newInstance = new proto.m_robpit_pit_list_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.tree_id = num;}
break;
default:
if (instance == null) { proto.m_robpit_pit_list_tos __newInstance = new proto.m_robpit_pit_list_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
source.AppendExtensionData((ProtoBuf.IExtensible)instance);
break;
}
}
  if (instance == null) { proto.m_robpit_pit_list_tos __newInstance = new proto.m_robpit_pit_list_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
return instance;
}
/// <summary>
/// Serialises the list response as `tree_id`, then `reset_time`, then one field-3 entry per pit
/// state. Each pit state in turn nests its heroes, so the output is three levels deep.
/// </summary>
private static void Write(proto.m_robpit_pit_list_toc instance, ProtoBuf.ProtoWriter dest)
{
if ((object)instance.GetType() != (object)typeof(proto.m_robpit_pit_list_toc)) ThrowUnexpectedSubtype(typeof(proto.m_robpit_pit_list_toc), instance.GetType());
{
int num = instance.tree_id;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}{
int num = instance.reset_time;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}
if (instance.pit_state_list != null) { global::System.Collections.Generic.List<proto.t_robpit_pit_state> list = instance.pit_state_list;
{ global::System.Collections.Generic.List<proto.t_robpit_pit_state> _localVariable = list;
foreach (proto.t_robpit_pit_state item in _localVariable)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
// This calls the `t_robpit_pit_state` writer defined above, which performs its own exact-type
// check on each element.
Write(item, dest);
ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}
}}
 ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Reads the list response. Fields 1 and 2 are ints, and field 3 collects pit states using the
/// consecutive-entry loop.
/// </summary>
private static proto.m_robpit_pit_list_toc Read(proto.m_robpit_pit_list_toc instance, ProtoBuf.ProtoReader source)
{
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0)
{
switch (fieldNumber)
{
case 1:
if (instance == null) { proto.m_robpit_pit_list_toc __newInstance = new proto.m_robpit_pit_list_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.tree_id = num;}
break;
case 2:
if (instance == null) { proto.m_robpit_pit_list_toc __newInstance = new proto.m_robpit_pit_list_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.reset_time = num;}
break;
case 3:
if (instance == null) { proto.m_robpit_pit_list_toc __newInstance = new proto.m_robpit_pit_list_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{global::System.Collections.Generic.List<proto.t_robpit_pit_state> list = instance.pit_state_list;
if (list == null) list = new global::System.Collections.Generic.List<proto.t_robpit_pit_state>();
int num = source.FieldNumber;
do { global::System.Collections.Generic.List<proto.t_robpit_pit_state> _localVariable = list;
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
// Each pit state is read with null, so its own `Read` creates it and recursively fills its
// `hero_list`.
proto.t_robpit_pit_state item = Read((proto.t_robpit_pit_state) null, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
_localVariable.Add(item);
} while (source.TryReadFieldHeader(num));}
break;
default:
if (instance == null) { proto.m_robpit_pit_list_toc __newInstance = new proto.m_robpit_pit_list_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
source.AppendExtensionData((ProtoBuf.IExtensible)instance);
break;
}
}
  if (instance == null) { proto.m_robpit_pit_list_toc __newInstance = new proto.m_robpit_pit_list_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
return instance;
}
/// <summary>
/// Serialises the info request: `tree_id` as field 1 and `pit_id` as field 2, both always written.
/// </summary>
private static void Write(proto.m_robpit_info_tos instance, ProtoBuf.ProtoWriter dest)
{
if ((object)instance.GetType() != (object)typeof(proto.m_robpit_info_tos)) ThrowUnexpectedSubtype(typeof(proto.m_robpit_info_tos), instance.GetType());
{
int num = instance.tree_id;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}{
int num = instance.pit_id;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}
 ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Reads the info request. Only fields 1 and 2 are recognised.
/// </summary>
private static proto.m_robpit_info_tos Read(proto.m_robpit_info_tos instance, ProtoBuf.ProtoReader source)
{
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0)
{
switch (fieldNumber)
{
case 1:
if (instance == null) { proto.m_robpit_info_tos __newInstance = new proto.m_robpit_info_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.tree_id = num;}
break;
case 2:
if (instance == null) { proto.m_robpit_info_tos __newInstance = new proto.m_robpit_info_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.pit_id = num;}
break;
default:
if (instance == null) { proto.m_robpit_info_tos __newInstance = new proto.m_robpit_info_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
source.AppendExtensionData((ProtoBuf.IExtensible)instance);
break;
}
}
  if (instance == null) { proto.m_robpit_info_tos __newInstance = new proto.m_robpit_info_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
return instance;
}
/// <summary>
/// Serialises the info response as `result` in field 1, then the pit states in field 2. The field
/// number differs from the list response, which uses 3, so the two encodings are not
/// interchangeable.
/// </summary>
private static void Write(proto.m_robpit_info_toc instance, ProtoBuf.ProtoWriter dest)
{
if ((object)instance.GetType() != (object)typeof(proto.m_robpit_info_toc)) ThrowUnexpectedSubtype(typeof(proto.m_robpit_info_toc), instance.GetType());
{
int num = instance.result;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}
if (instance.pit_state_list != null) { global::System.Collections.Generic.List<proto.t_robpit_pit_state> list = instance.pit_state_list;
{ global::System.Collections.Generic.List<proto.t_robpit_pit_state> _localVariable = list;
foreach (proto.t_robpit_pit_state item in _localVariable)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
Write(item, dest);
ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}
}}
 ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Reads the info response. Field 2 holds the repeated pit states, each read into a new object.
/// </summary>
private static proto.m_robpit_info_toc Read(proto.m_robpit_info_toc instance, ProtoBuf.ProtoReader source)
{
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0)
{
switch (fieldNumber)
{
case 1:
if (instance == null) { proto.m_robpit_info_toc __newInstance = new proto.m_robpit_info_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.result = num;}
break;
case 2:
if (instance == null) { proto.m_robpit_info_toc __newInstance = new proto.m_robpit_info_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{global::System.Collections.Generic.List<proto.t_robpit_pit_state> list = instance.pit_state_list;
if (list == null) list = new global::System.Collections.Generic.List<proto.t_robpit_pit_state>();
int num = source.FieldNumber;
do { global::System.Collections.Generic.List<proto.t_robpit_pit_state> _localVariable = list;
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
proto.t_robpit_pit_state item = Read((proto.t_robpit_pit_state) null, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
_localVariable.Add(item);
} while (source.TryReadFieldHeader(num));}
break;
default:
if (instance == null) { proto.m_robpit_info_toc __newInstance = new proto.m_robpit_info_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
source.AppendExtensionData((ProtoBuf.IExtensible)instance);
break;
}
}
  if (instance == null) { proto.m_robpit_info_toc __newInstance = new proto.m_robpit_info_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
return instance;
}
/// <summary>
/// This message has no known fields, so its serialised form is only its retained extension data and
/// may be zero bytes.
/// </summary>
private static void Write(proto.m_robpit_my_pit_tos instance, ProtoBuf.ProtoWriter dest)
{
if ((object)instance.GetType() != (object)typeof(proto.m_robpit_my_pit_tos)) ThrowUnexpectedSubtype(typeof(proto.m_robpit_my_pit_tos), instance.GetType());
 ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// The switch has only a default branch, so every field in the input is stored as extension data.
/// </summary>
private static proto.m_robpit_my_pit_tos Read(proto.m_robpit_my_pit_tos instance, ProtoBuf.ProtoReader source)
{
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0)
{
switch (fieldNumber)
{
default:
if (instance == null) { proto.m_robpit_my_pit_tos __newInstance = new proto.m_robpit_my_pit_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
source.AppendExtensionData((ProtoBuf.IExtensible)instance);
break;
}
}
  if (instance == null) { proto.m_robpit_my_pit_tos __newInstance = new proto.m_robpit_my_pit_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
return instance;
}
/// <summary>
/// Serialises the own-pit response. Its sole known field, number 1, is the repeated pit-state list,
/// written one entry per element.
/// </summary>
private static void Write(proto.m_robpit_my_pit_toc instance, ProtoBuf.ProtoWriter dest)
{
if ((object)instance.GetType() != (object)typeof(proto.m_robpit_my_pit_toc)) ThrowUnexpectedSubtype(typeof(proto.m_robpit_my_pit_toc), instance.GetType());
if (instance.pit_state_list != null) { global::System.Collections.Generic.List<proto.t_robpit_pit_state> list = instance.pit_state_list;
{ global::System.Collections.Generic.List<proto.t_robpit_pit_state> _localVariable = list;
foreach (proto.t_robpit_pit_state item in _localVariable)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
Write(item, dest);
ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}
}}
 ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Reads the own-pit response. Field-1 entries are collected as pit states, and other fields are
/// retained as extensions.
/// </summary>
private static proto.m_robpit_my_pit_toc Read(proto.m_robpit_my_pit_toc instance, ProtoBuf.ProtoReader source)
{
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0)
{
switch (fieldNumber)
{
case 1:
if (instance == null) { proto.m_robpit_my_pit_toc __newInstance = new proto.m_robpit_my_pit_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{global::System.Collections.Generic.List<proto.t_robpit_pit_state> list = instance.pit_state_list;
if (list == null) list = new global::System.Collections.Generic.List<proto.t_robpit_pit_state>();
int num = source.FieldNumber;
do { global::System.Collections.Generic.List<proto.t_robpit_pit_state> _localVariable = list;
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
proto.t_robpit_pit_state item = Read((proto.t_robpit_pit_state) null, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
_localVariable.Add(item);
} while (source.TryReadFieldHeader(num));}
break;
default:
if (instance == null) { proto.m_robpit_my_pit_toc __newInstance = new proto.m_robpit_my_pit_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
source.AppendExtensionData((ProtoBuf.IExtensible)instance);
break;
}
}
  if (instance == null) { proto.m_robpit_my_pit_toc __newInstance = new proto.m_robpit_my_pit_toc();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
return instance;
}
/// <summary>
/// Serialises the occupy request as `tree_id`, `pit_id`, then `hero_ids`. Each id is written with
/// its own field-3 varint header rather than as a packed block.
/// </summary>
private static void Write(proto.m_robpit_occupy_tos instance, ProtoBuf.ProtoWriter dest)
{
if ((object)instance.GetType() != (object)typeof(proto.m_robpit_occupy_tos)) ThrowUnexpectedSubtype(typeof(proto.m_robpit_occupy_tos), instance.GetType());
{
int num = instance.tree_id;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}{
int num = instance.pit_id;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(num, dest);
}
if (instance.hero_ids != null) { global::System.Collections.Generic.List<int> list = instance.hero_ids;
{ global::System.Collections.Generic.List<int> _localVariable = list;
foreach (int item in _localVariable)
{
// The header for field 3 varint is (3 << 3) | 0 = 0x18. So a `hero_ids` list of [7, 9] is written
// as 18 07 18 09.
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(item, dest);
}
}}
 ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Reads the occupy request. Fields 1 and 2 are ints, and field 3 accepts both the unpacked and the
/// packed encoding of the int list.
/// </summary>
private static proto.m_robpit_occupy_tos Read(proto.m_robpit_occupy_tos instance, ProtoBuf.ProtoReader source)
{
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0)
{
switch (fieldNumber)
{
case 1:
if (instance == null) { proto.m_robpit_occupy_tos __newInstance = new proto.m_robpit_occupy_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.tree_id = num;}
break;
case 2:
if (instance == null) { proto.m_robpit_occupy_tos __newInstance = new proto.m_robpit_occupy_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{int num = source.ReadInt32();
instance.pit_id = num;}
break;
case 3:
if (instance == null) { proto.m_robpit_occupy_tos __newInstance = new proto.m_robpit_occupy_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
{global::System.Collections.Generic.List<int> list = instance.hero_ids;
if (list == null) list = new global::System.Collections.Generic.List<int>();
// A non-length-delimited wire type means the ids arrive one per header, the form this class's own
// `Write` produces.
if (source.WireType != ProtoBuf.WireType.String)
{
int num = source.FieldNumber;
// Consecutive field-3 varints are consumed here without going back through the switch.
do { int num2 = source.ReadInt32();
 list.Add(num2);
} while (source.TryReadFieldHeader(num));
}
else { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
// `HasSubValue` stays true while bytes remain inside the packed block, so the loop ends exactly at
// its length.
while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
{
int num2 = source.ReadInt32();
list.Add(num2);
}
ProtoBuf.ProtoReader.EndSubItem(token, source);}}
break;
default:
if (instance == null) { proto.m_robpit_occupy_tos __newInstance = new proto.m_robpit_occupy_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
source.AppendExtensionData((ProtoBuf.IExtensible)instance);
break;
}
}
  if (instance == null) { proto.m_robpit_occupy_tos __newInstance = new proto.m_robpit_occupy_tos();
ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
instance = __newInstance;
}
return instance;
}
}

/*
 * Serializes and deserializes protobuf messages for box opening, shop opening, gateway login and
 * server lists, and dungeon entry, using protobuf-net's ProtoWriter and ProtoReader. Each message
 * type has a Write overload that emits its fields in field-number order and a Read overload that
 * loops over incoming field headers and fills the matching member. Nested and repeated messages
 * are framed with StartSubItem/EndSubItem and handed to the Write or Read overload for the inner
 * type, so these overloads call one another recursively. Fields that Read does not recognize are
 * kept as extension data on the object, and the matching Write emits them again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class ProtoModelSerializerCreator
:  TypeModel
{
	/// <summary>
	/// ThrowUnexpectedSubtype throws when obj's runtime type is a subclass, because this overload
	/// only knows the exact type's fields. A null obj fails earlier, at GetType, with a
	/// NullReferenceException.
	/// </summary>
	private static void Write(global::proto.m_goods_open_box_toc obj,ProtoWriter dest)
	{if(obj.GetType() != typeof(global::proto.m_goods_open_box_toc)){ThrowUnexpectedSubtype(typeof(global::proto.m_goods_open_box_toc),obj.GetType());}
{int x__=obj.result;
{ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
// Scalar fields are written unconditionally, even when zero. The header for field 1 with the
// varint wire type is the byte (1<<3)|0 = 8, so result = 3 encodes as the two bytes 08 03.
ProtoWriter.WriteInt32(x__,dest);}}
{int x__=obj.goods_id;
{ProtoWriter.WriteFieldHeader(2,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{int x__=obj.key_id;
{ProtoWriter.WriteFieldHeader(3,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{System.Collections.Generic.List<global::proto.p_goods_type_list>x__ = obj.goods_type_list;
// A null list writes nothing. An empty list also writes no bytes, so a reader cannot tell the two
// apart.
if(x__!=null){
// Each element gets its own field-4 header, with tag byte (4<<3)|2 = 34 for length-delimited,
// rather than one shared block.
foreach(global::proto.p_goods_type_list current_goods_type_list in x__)
{
{ProtoWriter.WriteFieldHeader(4,WireType.String,dest);
// StartSubItem reserves the length prefix, and EndSubItem fills it in after the nested Write
// finishes. The two calls must stay paired around the nested Write, and the token ties them
// together.
SubItemToken currentToken__ = ProtoWriter.StartSubItem(current_goods_type_list,dest);
{Write(current_goods_type_list,dest);}
ProtoWriter.EndSubItem(currentToken__,dest);}}}}
// Writes out any unknown fields that Read captured, after the known ones. Data carried in field
// numbers this code does not know therefore survives a read-then-write round trip.
ProtoWriter.AppendExtensionData(obj,dest);}
/// <summary>
/// obj may be null. An instance is created when the first field header arrives, or at the end if
/// none arrive, so the method never returns null. Passing an existing object makes incoming fields
/// overwrite its members.
/// </summary>
private static global::proto.m_goods_open_box_toc Read(global::proto.m_goods_open_box_toc obj, ProtoReader source)
{int num;while((num=source.ReadFieldHeader())>0){do{
// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. The
// do/while(false) wrapper lets each recognized field break out to the next header, while an
// unmatched number falls through to the extension-data path at the bottom.
if(num==1){
// NoteObject registers the new instance with the reader right after construction and before any
// field is set. Reference tracking therefore sees the same object that will be returned.
if(obj==null){global::proto.m_goods_open_box_toc _dummy__=new global::proto.m_goods_open_box_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.result=x__;}
break;}
if(num==2){
if(obj==null){global::proto.m_goods_open_box_toc _dummy__=new global::proto.m_goods_open_box_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.goods_id=x__;}
break;}
if(num==3){
if(obj==null){global::proto.m_goods_open_box_toc _dummy__=new global::proto.m_goods_open_box_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.key_id=x__;}
break;}
if(num==4)
{
if(obj==null){global::proto.m_goods_open_box_toc _dummy__=new global::proto.m_goods_open_box_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{ List<global::proto.p_goods_type_list> x__=obj.goods_type_list; if(x__==null){x__=new List<global::proto.p_goods_type_list>();}
{int gnum__=source.FieldNumber;
// gnum__ holds the current field number. After each element, TryReadFieldHeader consumes the next
// header only if it carries that same number. A run of consecutive field-4 entries is read in this
// one pass, and anything else is left for the outer loop.
do{
global::proto.p_goods_type_list currenttype_goods_type_list;{SubItemToken token__ = ProtoReader.StartSubItem(source);
// Passing null makes the nested Read create a fresh element for each entry instead of reusing an
// earlier one.
currenttype_goods_type_list=Read((global::proto.p_goods_type_list)null,source);
ProtoReader.EndSubItem(token__,source);}
x__.Add(currenttype_goods_type_list);}
while(source.TryReadFieldHeader(gnum__));}}
break;}
if(obj==null){global::proto.m_goods_open_box_toc _dummy__=new global::proto.m_goods_open_box_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
// Any field number not matched above, such as a field 5 in this message, is stored on obj so the
// matching Write can emit it again.
source.AppendExtensionData(obj);}while(false);}
// Reached when the input held no fields at all. An empty message still yields a fresh, registered
// instance with default member values.
if(obj==null){global::proto.m_goods_open_box_toc _dummy__=new global::proto.m_goods_open_box_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
return obj;}
	/// <summary>
	/// This single-field message writes shop_id as field 1 varint even when it is 0, followed by
	/// any retained extension data.
	/// </summary>
	private static void Write(global::proto.m_goods_shop_open_toc obj,ProtoWriter dest)
	{if(obj.GetType() != typeof(global::proto.m_goods_shop_open_toc)){ThrowUnexpectedSubtype(typeof(global::proto.m_goods_shop_open_toc),obj.GetType());}
{int x__=obj.shop_id;
{ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
ProtoWriter.AppendExtensionData(obj,dest);}
private static global::proto.m_goods_shop_open_toc Read(global::proto.m_goods_shop_open_toc obj, ProtoReader source)
{int num;while((num=source.ReadFieldHeader())>0){do{
if(num==1){
if(obj==null){global::proto.m_goods_shop_open_toc _dummy__=new global::proto.m_goods_shop_open_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.shop_id=x__;}
break;}
if(obj==null){global::proto.m_goods_shop_open_toc _dummy__=new global::proto.m_goods_shop_open_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
source.AppendExtensionData(obj);}while(false);}
if(obj==null){global::proto.m_goods_shop_open_toc _dummy__=new global::proto.m_goods_shop_open_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
return obj;}
	/// <summary>
	/// server_ip (field 2) and server_name (field 4) are skipped when null, while the integer
	/// fields 1 and 3 are always written.
	/// </summary>
	private static void Write(global::proto.t_gateway_server obj,ProtoWriter dest)
	{if(obj.GetType() != typeof(global::proto.t_gateway_server)){ThrowUnexpectedSubtype(typeof(global::proto.t_gateway_server),obj.GetType());}
{int x__=obj.server_id;
{ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{string x__=obj.server_ip;
if(x__!=null){
{ProtoWriter.WriteFieldHeader(2,WireType.String,dest);
ProtoWriter.WriteString(x__,dest);}}}
{int x__=obj.port;
{ProtoWriter.WriteFieldHeader(3,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{string x__=obj.server_name;
if(x__!=null){
{ProtoWriter.WriteFieldHeader(4,WireType.String,dest);
ProtoWriter.WriteString(x__,dest);}}}
ProtoWriter.AppendExtensionData(obj,dest);}
/// <summary>
/// Fields may arrive in any order, and a repeated number overwrites the earlier value. For example,
/// if port appears twice, the last occurrence wins.
/// </summary>
private static global::proto.t_gateway_server Read(global::proto.t_gateway_server obj, ProtoReader source)
{int num;while((num=source.ReadFieldHeader())>0){do{
if(num==1){
if(obj==null){global::proto.t_gateway_server _dummy__=new global::proto.t_gateway_server();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.server_id=x__;}
break;}
if(num==2){
if(obj==null){global::proto.t_gateway_server _dummy__=new global::proto.t_gateway_server();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{string x__=source.ReadString();
if(x__!=null){obj.server_ip=x__;}}
break;}
if(num==3){
if(obj==null){global::proto.t_gateway_server _dummy__=new global::proto.t_gateway_server();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.port=x__;}
break;}
if(num==4){
if(obj==null){global::proto.t_gateway_server _dummy__=new global::proto.t_gateway_server();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{string x__=source.ReadString();
if(x__!=null){obj.server_name=x__;}}
break;}
if(obj==null){global::proto.t_gateway_server _dummy__=new global::proto.t_gateway_server();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
source.AppendExtensionData(obj);}while(false);}
if(obj==null){global::proto.t_gateway_server _dummy__=new global::proto.t_gateway_server();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
return obj;}
	/// <summary>
	/// accid and password are written as length-delimited fields 1 and 2 and are omitted entirely
	/// when null. Reading such a message leaves the receiving object's members unchanged.
	/// </summary>
	private static void Write(global::proto.m_gateway_account_login_tos obj,ProtoWriter dest)
	{if(obj.GetType() != typeof(global::proto.m_gateway_account_login_tos)){ThrowUnexpectedSubtype(typeof(global::proto.m_gateway_account_login_tos),obj.GetType());}
{string x__=obj.accid;
if(x__!=null){
{ProtoWriter.WriteFieldHeader(1,WireType.String,dest);
ProtoWriter.WriteString(x__,dest);}}}
{string x__=obj.password;
if(x__!=null){
{ProtoWriter.WriteFieldHeader(2,WireType.String,dest);
ProtoWriter.WriteString(x__,dest);}}}
ProtoWriter.AppendExtensionData(obj,dest);}
private static global::proto.m_gateway_account_login_tos Read(global::proto.m_gateway_account_login_tos obj, ProtoReader source)
{int num;while((num=source.ReadFieldHeader())>0){do{
if(num==1){
if(obj==null){global::proto.m_gateway_account_login_tos _dummy__=new global::proto.m_gateway_account_login_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{string x__=source.ReadString();
if(x__!=null){obj.accid=x__;}}
break;}
if(num==2){
if(obj==null){global::proto.m_gateway_account_login_tos _dummy__=new global::proto.m_gateway_account_login_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{string x__=source.ReadString();
if(x__!=null){obj.password=x__;}}
break;}
if(obj==null){global::proto.m_gateway_account_login_tos _dummy__=new global::proto.m_gateway_account_login_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
source.AppendExtensionData(obj);}while(false);}
if(obj==null){global::proto.m_gateway_account_login_tos _dummy__=new global::proto.m_gateway_account_login_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
return obj;}
	/// <summary>
	/// A negative result or timestamp is sign-extended and takes ten varint bytes under the
	/// protobuf int32 encoding. Small non-negative values take one byte each.
	/// </summary>
	private static void Write(global::proto.m_gateway_account_login_toc obj,ProtoWriter dest)
	{if(obj.GetType() != typeof(global::proto.m_gateway_account_login_toc)){ThrowUnexpectedSubtype(typeof(global::proto.m_gateway_account_login_toc),obj.GetType());}
{int x__=obj.result;
{ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{int x__=obj.timestamp;
{ProtoWriter.WriteFieldHeader(2,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{string x__=obj.safecode;
if(x__!=null){
{ProtoWriter.WriteFieldHeader(3,WireType.String,dest);
ProtoWriter.WriteString(x__,dest);}}}
ProtoWriter.AppendExtensionData(obj,dest);}
private static global::proto.m_gateway_account_login_toc Read(global::proto.m_gateway_account_login_toc obj, ProtoReader source)
{int num;while((num=source.ReadFieldHeader())>0){do{
if(num==1){
if(obj==null){global::proto.m_gateway_account_login_toc _dummy__=new global::proto.m_gateway_account_login_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.result=x__;}
break;}
if(num==2){
if(obj==null){global::proto.m_gateway_account_login_toc _dummy__=new global::proto.m_gateway_account_login_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.timestamp=x__;}
break;}
if(num==3){
if(obj==null){global::proto.m_gateway_account_login_toc _dummy__=new global::proto.m_gateway_account_login_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{string x__=source.ReadString();
if(x__!=null){obj.safecode=x__;}}
break;}
if(obj==null){global::proto.m_gateway_account_login_toc _dummy__=new global::proto.m_gateway_account_login_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
source.AppendExtensionData(obj);}while(false);}
if(obj==null){global::proto.m_gateway_account_login_toc _dummy__=new global::proto.m_gateway_account_login_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
return obj;}
	/// <summary>
	/// This message declares no fields, so Write emits only extension data. Its Read sends every
	/// incoming field to extension data.
	/// </summary>
	private static void Write(global::proto.m_gateway_server_list_tos obj,ProtoWriter dest)
	{if(obj.GetType() != typeof(global::proto.m_gateway_server_list_tos)){ThrowUnexpectedSubtype(typeof(global::proto.m_gateway_server_list_tos),obj.GetType());}
ProtoWriter.AppendExtensionData(obj,dest);}
private static global::proto.m_gateway_server_list_tos Read(global::proto.m_gateway_server_list_tos obj, ProtoReader source)
{int num;while((num=source.ReadFieldHeader())>0){do{
// With no known field numbers, every header lands here.
if(obj==null){global::proto.m_gateway_server_list_tos _dummy__=new global::proto.m_gateway_server_list_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
source.AppendExtensionData(obj);}while(false);}
if(obj==null){global::proto.m_gateway_server_list_tos _dummy__=new global::proto.m_gateway_server_list_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
return obj;}
	private static void Write(global::proto.m_gateway_server_list_toc obj,ProtoWriter dest)
	{if(obj.GetType() != typeof(global::proto.m_gateway_server_list_toc)){ThrowUnexpectedSubtype(typeof(global::proto.m_gateway_server_list_toc),obj.GetType());}
{System.Collections.Generic.List<global::proto.t_gateway_server>x__ = obj.server_list;
// Each server entry is written as a length-delimited field 1 that wraps the t_gateway_server Write
// above.
if(x__!=null){
foreach(global::proto.t_gateway_server current_server_list in x__)
{
{ProtoWriter.WriteFieldHeader(1,WireType.String,dest);
SubItemToken currentToken__ = ProtoWriter.StartSubItem(current_server_list,dest);
{Write(current_server_list,dest);}
ProtoWriter.EndSubItem(currentToken__,dest);}}}}
ProtoWriter.AppendExtensionData(obj,dest);}
private static global::proto.m_gateway_server_list_toc Read(global::proto.m_gateway_server_list_toc obj, ProtoReader source)
{int num;while((num=source.ReadFieldHeader())>0){do{
if(num==1)
{
if(obj==null){global::proto.m_gateway_server_list_toc _dummy__=new global::proto.m_gateway_server_list_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{ List<global::proto.t_gateway_server> x__=obj.server_list; if(x__==null){x__=new List<global::proto.t_gateway_server>();}
{int gnum__=source.FieldNumber;
// Uses the same consecutive-run reading as goods_type_list. Back-to-back entries with header 1 are
// read in one pass, each through the t_gateway_server Read with a null seed.
do{
global::proto.t_gateway_server currenttype_server_list;{SubItemToken token__ = ProtoReader.StartSubItem(source);
currenttype_server_list=Read((global::proto.t_gateway_server)null,source);
ProtoReader.EndSubItem(token__,source);}
x__.Add(currenttype_server_list);}
while(source.TryReadFieldHeader(gnum__));}}
break;}
if(obj==null){global::proto.m_gateway_server_list_toc _dummy__=new global::proto.m_gateway_server_list_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
source.AppendExtensionData(obj);}while(false);}
if(obj==null){global::proto.m_gateway_server_list_toc _dummy__=new global::proto.m_gateway_server_list_toc();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
return obj;}
	/// <summary>
	/// All five integers are written unconditionally as fields 1 through 5. An all-zero state
	/// therefore still takes ten bytes, one header byte and one value byte per field, plus any
	/// extension data.
	/// </summary>
	private static void Write(global::proto.t_dungeon_state obj,ProtoWriter dest)
	{if(obj.GetType() != typeof(global::proto.t_dungeon_state)){ThrowUnexpectedSubtype(typeof(global::proto.t_dungeon_state),obj.GetType());}
{int x__=obj.dungeon_id;
{ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{int x__=obj.star;
{ProtoWriter.WriteFieldHeader(2,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{int x__=obj.reset;
{ProtoWriter.WriteFieldHeader(3,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{int x__=obj.times;
{ProtoWriter.WriteFieldHeader(4,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{int x__=obj.last_finish_time;
{ProtoWriter.WriteFieldHeader(5,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
ProtoWriter.AppendExtensionData(obj,dest);}
private static global::proto.t_dungeon_state Read(global::proto.t_dungeon_state obj, ProtoReader source)
{int num;while((num=source.ReadFieldHeader())>0){do{
if(num==1){
if(obj==null){global::proto.t_dungeon_state _dummy__=new global::proto.t_dungeon_state();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.dungeon_id=x__;}
break;}
if(num==2){
if(obj==null){global::proto.t_dungeon_state _dummy__=new global::proto.t_dungeon_state();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.star=x__;}
break;}
if(num==3){
if(obj==null){global::proto.t_dungeon_state _dummy__=new global::proto.t_dungeon_state();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.reset=x__;}
break;}
if(num==4){
if(obj==null){global::proto.t_dungeon_state _dummy__=new global::proto.t_dungeon_state();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.times=x__;}
break;}
if(num==5){
if(obj==null){global::proto.t_dungeon_state _dummy__=new global::proto.t_dungeon_state();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.last_finish_time=x__;}
break;}
if(obj==null){global::proto.t_dungeon_state _dummy__=new global::proto.t_dungeon_state();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
source.AppendExtensionData(obj);}while(false);}
if(obj==null){global::proto.t_dungeon_state _dummy__=new global::proto.t_dungeon_state();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
return obj;}
	/// <summary>
	/// formation is a nested message written as length-delimited field 2, between fields 1 and 3,
	/// and only when it is non-null.
	/// </summary>
	private static void Write(global::proto.m_dungeon_enter_tos obj,ProtoWriter dest)
	{if(obj.GetType() != typeof(global::proto.m_dungeon_enter_tos)){ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_enter_tos),obj.GetType());}
{int x__=obj.dungeon_id;
{ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{global::proto.p_dungeon_formation x__=obj.formation;
if(x__!=null){
{ProtoWriter.WriteFieldHeader(2,WireType.String,dest);
SubItemToken currentToken__ = ProtoWriter.StartSubItem(x__,dest);
{Write(x__,dest);}
ProtoWriter.EndSubItem(currentToken__,dest);}}}
{int x__=obj.battle_type;
{ProtoWriter.WriteFieldHeader(3,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
ProtoWriter.AppendExtensionData(obj,dest);}
private static global::proto.m_dungeon_enter_tos Read(global::proto.m_dungeon_enter_tos obj, ProtoReader source)
{int num;while((num=source.ReadFieldHeader())>0){do{
if(num==1){
if(obj==null){global::proto.m_dungeon_enter_tos _dummy__=new global::proto.m_dungeon_enter_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.dungeon_id=x__;}
break;}
if(num==2){
if(obj==null){global::proto.m_dungeon_enter_tos _dummy__=new global::proto.m_dungeon_enter_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{ SubItemToken token__ = ProtoReader.StartSubItem(source);
 // Unlike the repeated fields, the current formation is handed to the nested Read as its target
 // instead of null. obj.formation is assigned only if that Read returns a non-null instance.
 global::proto.p_dungeon_formation oldx__ =obj.formation;
global::proto.p_dungeon_formation newx__;   
{    newx__ = Read(oldx__,source);  }
ProtoReader.EndSubItem(token__,source);
if(newx__!=null)
{obj.formation=newx__;}}
break;}
if(num==3){
if(obj==null){global::proto.m_dungeon_enter_tos _dummy__=new global::proto.m_dungeon_enter_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
{int x__=source.ReadInt32();
obj.battle_type=x__;}
break;}
if(obj==null){global::proto.m_dungeon_enter_tos _dummy__=new global::proto.m_dungeon_enter_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
source.AppendExtensionData(obj);}while(false);}
if(obj==null){global::proto.m_dungeon_enter_tos _dummy__=new global::proto.m_dungeon_enter_tos();ProtoReader.NoteObject(_dummy__, source);obj=_dummy__;}
return obj;}
	/// <summary>
	/// Three repeated message lists, drops (3), player (5) and dungeon_state (6), are interleaved
	/// with the scalars in field-number order. Each element is framed as its own sub-item and
	/// written by the overload for its type, and a null list is skipped.
	/// </summary>
	private static void Write(global::proto.m_dungeon_enter_toc obj,ProtoWriter dest)
	{if(obj.GetType() != typeof(global::proto.m_dungeon_enter_toc)){ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_enter_toc),obj.GetType());}
{int x__=obj.result;
{ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{int x__=obj.dungeon_id;
{ProtoWriter.WriteFieldHeader(2,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{System.Collections.Generic.List<global::proto.p_dungeon_stage_drops>x__ = obj.drops;
if(x__!=null){
foreach(global::proto.p_dungeon_stage_drops current_drops in x__)
{
{ProtoWriter.WriteFieldHeader(3,WireType.String,dest);
SubItemToken currentToken__ = ProtoWriter.StartSubItem(current_drops,dest);
{Write(current_drops,dest);}
ProtoWriter.EndSubItem(currentToken__,dest);}}}}
{int x__=obj.battle_type;
{ProtoWriter.WriteFieldHeader(4,WireType.Variant,dest);
ProtoWriter.WriteInt32(x__,dest);}}
{System.Collections.Generic.List<global::proto.p_player>x__ = obj.player;
if(x__!=null){
foreach(global::proto.p_player current_player in x__)
{
{ProtoWriter.WriteFieldHeader(5,WireType.String,dest);
SubItemToken currentToken__ = ProtoWriter.StartSubItem(current_player,dest);
{Write(current_player,dest);}
ProtoWriter.EndSubItem(currentToken__,dest);}}}}
{System.Collections.Generic.List<global::proto.t_dungeon_state>x__ = obj.dungeon_state;
if(x__!=null){
foreach(global::proto.t_dungeon_state current_dungeon_state in x__)
{
{ProtoWriter.WriteFieldHeader(6,WireType.String,dest);
// dungeon_state entries reuse the t_dungeon_state Write above. Each entry therefore carries its
// five varint fields inside its own length prefix.
SubItemToken currentToken__ = ProtoWriter.StartSubItem(current_dungeon_state,dest);
{Write(current_dungeon_state,dest);}
ProtoWriter.EndSubItem(currentToken__,dest);}}}}
// Extension data goes last, after field 6, in the same position where the other Write overloads
// append it.
ProtoWriter.AppendExtensionData(obj,dest);}
}

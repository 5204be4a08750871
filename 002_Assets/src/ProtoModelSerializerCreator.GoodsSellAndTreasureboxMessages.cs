/*
 * Encodes and decodes nine goods-related protobuf messages (shop sell, treasure box info and open,
 * compose, open box) as paired static Write and Read overloads on this TypeModel. Each Write
 * rejects subclasses, then emits fields in ascending field-number order. Nested messages are
 * written inside a StartSubItem/EndSubItem pair that delegates the body to the overload for the
 * element's type. Any fields it cannot match are appended from the object's extension data. Each
 * Read loops over field headers, creates and registers the target object lazily on the first
 * field, and keeps unmatched fields as extension data. Each Read returns a non-null object even
 * for an empty payload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel
{
		/// <summary>
		/// Writes each goods_list entry as its own field-1 record, with tag byte 0x0A (field 1,
		/// wire type 2). A list of three items yields three consecutive field-1 records, and a null
		/// or empty list writes nothing for field 1.
		/// </summary>
		private static void Write(proto.m_goods_shop_sell_tos obj, ProtoWriter dest)
		{
			// Only the exact type is accepted: a subclass instance would carry members this method
			// has no code for, so ThrowUnexpectedSubtype stops it before any bytes are written.
			if (((object) obj).GetType() != typeof(proto.m_goods_shop_sell_tos))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_shop_sell_tos), ((object) obj).GetType());
			}
			if (obj.goods_list != null)
			{
				// This is the non-packed repeated form, with one header per element rather than
				// one header for the whole list, which is what the Read side's inner loop expects.
				using (List<proto.p_goods_list>.Enumerator enumerator = obj.goods_list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						proto.p_goods_list  item = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
						// StartSubItem and EndSubItem bracket the nested body so the writer can
						// produce its length prefix. The element must be written between them, and
						// the same token must go back to EndSubItem.
						SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
						ProtoModelSerializerCreator.Write(item, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Unknown fields captured by Read are re-emitted here. This is why a message decoded
			// and encoded again keeps fields this overload has no case for.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
		}
		/// <summary>
		/// Decodes into obj when a caller supplies one, otherwise into a new instance; fields
		/// absent from the stream leave the existing values untouched.
		/// </summary>
		private static proto.m_goods_shop_sell_tos Read(proto.m_goods_shop_sell_tos obj, ProtoReader source)
		{
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop; each positive value is dispatched on below.
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					// The object is created on the first field seen. NoteObject registers it with
					// the reader before any nested element is read, keeping the reader's object
					// tracking in step with the order of creation.
					if (obj == null)
					{
						proto.m_goods_shop_sell_tos obj_0 = new proto.m_goods_shop_sell_tos();
						global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
						obj = obj_0;
					}
					List<proto.p_goods_list> goods_list_0 = obj.goods_list;
					if (goods_list_0 == null)
					{
						goods_list_0 = new List<proto.p_goods_list>();
					}
					// The inner loop below only continues while the next header carries this same
					// field number.
					fieldNumber = source.FieldNumber;
					// Consecutive field-1 records are consumed in one pass, because
					// TryReadFieldHeader takes the next header only when its number matches. For
					// headers 1, 1, 5, both field-1 items are read here and header 5 is left for
					// the outer loop. A later run of field 1 that is not adjacent re-enters this
					// branch.
					do
					{
						List<proto.p_goods_list>  grow_0 = goods_list_0;
						// Each element is length-delimited: StartSubItem limits the reader to that
						// element's bytes, and EndSubItem returns to the enclosing limit.
						SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the element overload create a fresh object for every
						// record, so no element ever shares an instance.
						proto.p_goods_list  item = ProtoModelSerializerCreator.Read((proto.p_goods_list ) null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						grow_0.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					// continue skips the extension-data path below; only field numbers without a
					// case should land there.
					continue;
				}
				if (obj == null)
				{
					proto.m_goods_shop_sell_tos obj_0 = new proto.m_goods_shop_sell_tos();
					global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
					obj = obj_0;
				}
				// A field number with no case is stored as raw extension data on the object
				// instead of being dropped, which lets Write emit it again.
				source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
			}
			// An empty payload has no headers at all, so this fallback is what still yields an
			// empty, registered instance.
			if (obj == null)
			{
				proto.m_goods_shop_sell_tos obj_0 = new proto.m_goods_shop_sell_tos();
				global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
				obj = obj_0;
			}
			return obj;
		}
		/// <summary>
		/// Writes result as field 1 (tag 0x08) even when it is 0. It then writes each player_change
		/// entry as a length-delimited field-2 record (tag 0x12).
		/// </summary>
		private static void Write(proto.m_goods_shop_sell_toc obj, ProtoWriter dest)
		{
			if (((object) obj).GetType() != typeof(proto.m_goods_shop_sell_toc))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_shop_sell_toc), ((object) obj).GetType());
			}
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			// Writes the value as a varint: a result of 5 takes one byte, while a negative value
			// is sign-extended per protobuf int32 rules and takes ten bytes.
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.result, dest);
			if (obj.player_change != null)
			{
				using (List<proto.p_player>.Enumerator enumerator = obj.player_change.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						proto.p_player  item = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
						SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
						ProtoModelSerializerCreator.Write(item, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
		}
		/// <summary>
		/// Fields may arrive in any order. If result appears twice, the later value wins, because
		/// each case simply assigns.
		/// </summary>
		private static proto.m_goods_shop_sell_toc Read(proto.m_goods_shop_sell_toc obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				// Cases 1 and 2 break back to the outer loop. The default case reaches the same
				// place with continue.
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							proto.m_goods_shop_sell_toc obj_0 = new proto.m_goods_shop_sell_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						// ReadInt32 reads the varint written by WriteInt32, and a ten-byte
						// negative encoding comes back as the original negative value.
						obj.result = source.ReadInt32();
						break;
					case 2:
						if (obj == null)
						{
							proto.m_goods_shop_sell_toc obj_0 = new proto.m_goods_shop_sell_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						List<proto.p_player> player_change_0 = obj.player_change;
						if (player_change_0 == null)
						{
							player_change_0 = new List<proto.p_player>();
						}
						// Only this number keeps the player_change inner loop going; a different
						// header ends the run and is handled by the outer switch.
						fieldNumber = source.FieldNumber;
						// Consumes adjacent field-2 records as one run. With three player records
						// in a row, TryReadFieldHeader succeeds twice and then fails on the next
						// header or at the end of the message.
						do
						{
							List<proto.p_player>  grow_0 = player_change_0;
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// Each player record is decoded into a fresh object by the overload
							// for its type, within the limit set by StartSubItem.
							proto.p_player  item = ProtoModelSerializerCreator.Read((proto.p_player ) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							grow_0.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						break;
					default:
					{
						if (obj == null)
						{
							proto.m_goods_shop_sell_toc obj_0 = new proto.m_goods_shop_sell_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						// Unmatched field numbers are kept as extension data so that a re-encode
						// by Write preserves them.
						source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
						continue;
					}
				}
			}
			if (obj == null)
			{
				proto.m_goods_shop_sell_toc obj_0 = new proto.m_goods_shop_sell_toc();
				global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
				obj = obj_0;
			}
			return obj;
		}
		/// <summary>
		/// The info request declares no fields, so only the type check and any captured extension
		/// data are written.
		/// </summary>
		private static void Write(proto.m_goods_treasurebox_info_tos obj, ProtoWriter dest)
		{
			if (((object) obj).GetType() != typeof(proto.m_goods_treasurebox_info_tos))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_treasurebox_info_tos), ((object) obj).GetType());
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
		}
		/// <summary>
		/// With no known fields, every header read here is routed into extension data. The loop
		/// must still run so that each field is consumed rather than left in the stream.
		/// </summary>
		private static proto.m_goods_treasurebox_info_tos Read(proto.m_goods_treasurebox_info_tos obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					proto.m_goods_treasurebox_info_tos obj_0 = new proto.m_goods_treasurebox_info_tos();
					global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
					obj = obj_0;
				}
				// Appending here both stores the unknown field and advances the reader past it, so
				// the next ReadFieldHeader sees the following field.
				source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
			}
			if (obj == null)
			{
				proto.m_goods_treasurebox_info_tos obj_0 = new proto.m_goods_treasurebox_info_tos();
				global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
				obj = obj_0;
			}
			return obj;
		}
		/// <summary>
		/// Each box_list entry becomes a field-1 record (tag 0x0A), and a null list contributes no
		/// bytes.
		/// </summary>
		private static void Write(proto.m_goods_treasurebox_info_toc obj, ProtoWriter dest)
		{
			if (((object) obj).GetType() != typeof(proto.m_goods_treasurebox_info_toc))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_treasurebox_info_toc), ((object) obj).GetType());
			}
			if (obj.box_list != null)
			{
				using (List<proto.t_goods_treasurebox_info>.Enumerator enumerator = obj.box_list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						proto.t_goods_treasurebox_info  item = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
						SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
						ProtoModelSerializerCreator.Write(item, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
		}
		/// <summary>
		/// Only field 1 is known. Runs of box records are read through the inner loop, and anything
		/// else becomes extension data.
		/// </summary>
		private static proto.m_goods_treasurebox_info_toc Read(proto.m_goods_treasurebox_info_toc obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (obj == null)
					{
						proto.m_goods_treasurebox_info_toc obj_0 = new proto.m_goods_treasurebox_info_toc();
						global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
						obj = obj_0;
					}
					List<proto.t_goods_treasurebox_info> box_list_0 = obj.box_list;
					if (box_list_0 == null)
					{
						box_list_0 = new List<proto.t_goods_treasurebox_info>();
					}
					// The box_list inner loop matches field 1 only; once the run ends, the outer
					// loop reads the following header.
					fieldNumber = source.FieldNumber;
					do
					{
						List<proto.t_goods_treasurebox_info>  grow_0 = box_list_0;
						SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						proto.t_goods_treasurebox_info  item = ProtoModelSerializerCreator.Read((proto.t_goods_treasurebox_info ) null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						grow_0.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					continue;
				}
				if (obj == null)
				{
					proto.m_goods_treasurebox_info_toc obj_0 = new proto.m_goods_treasurebox_info_toc();
					global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
					obj = obj_0;
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
			}
			if (obj == null)
			{
				proto.m_goods_treasurebox_info_toc obj_0 = new proto.m_goods_treasurebox_info_toc();
				global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
				obj = obj_0;
			}
			return obj;
		}
		/// <summary>
		/// Writes box_id and times unconditionally as fields 1 and 2. For example, box_id 7 and
		/// times 10 encode as 08 07 10 0A.
		/// </summary>
		private static void Write(proto.m_goods_treasurebox_open_tos obj, ProtoWriter dest)
		{
			if (((object) obj).GetType() != typeof(proto.m_goods_treasurebox_open_tos))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_treasurebox_open_tos), ((object) obj).GetType());
			}
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.box_id, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.times, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
		}
		/// <summary>
		/// Two scalar cases. A field missing from the stream leaves whatever the supplied or
		/// freshly created object already held, which is 0 for a new int.
		/// </summary>
		private static proto.m_goods_treasurebox_open_tos Read(proto.m_goods_treasurebox_open_tos obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							proto.m_goods_treasurebox_open_tos obj_0 = new proto.m_goods_treasurebox_open_tos();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						obj.box_id = source.ReadInt32();
						break;
					case 2:
						if (obj == null)
						{
							proto.m_goods_treasurebox_open_tos obj_0 = new proto.m_goods_treasurebox_open_tos();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						// times arrives as field 2 and is assigned directly; the value's range is
						// not checked here.
						obj.times = source.ReadInt32();
						break;
					default:
					{
						if (obj == null)
						{
							proto.m_goods_treasurebox_open_tos obj_0 = new proto.m_goods_treasurebox_open_tos();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						// Field numbers other than 1 and 2 are preserved as extension data.
						source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
						continue;
					}
				}
			}
			if (obj == null)
			{
				proto.m_goods_treasurebox_open_tos obj_0 = new proto.m_goods_treasurebox_open_tos();
				global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
				obj = obj_0;
			}
			return obj;
		}
		/// <summary>
		/// Writes three scalars as fields 1 to 3 (tags 0x08, 0x10, 0x18). It then writes three
		/// repeated message lists as fields 4 to 6 (tags 0x22, 0x2A, 0x32), and each null list is
		/// skipped on its own.
		/// </summary>
		private static void Write(proto.m_goods_treasurebox_open_toc obj, ProtoWriter dest)
		{
			if (((object) obj).GetType() != typeof(proto.m_goods_treasurebox_open_toc))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_treasurebox_open_toc), ((object) obj).GetType());
			}
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.result, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.box_id, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.times, dest);
			if (obj.goods_type_list != null)
			{
				using (List<proto.p_goods_type_list>.Enumerator enumerator = obj.goods_type_list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						proto.p_goods_type_list  item = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
						SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
						ProtoModelSerializerCreator.Write(item, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			if (obj.player_change != null)
			{
				// Each list gets its own enumerator variable, and each is disposed by its own
				// using block before the next list starts.
				using (List<proto.p_player>.Enumerator enumerator_0 = obj.player_change.GetEnumerator())
				{
					while (enumerator_0.MoveNext())
					{
						proto.p_player  item = enumerator_0.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
						SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
						ProtoModelSerializerCreator.Write(item, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// box_info goes last as field 6, keeping field numbers ascending across the whole
			// message.
			if (obj.box_info != null)
			{
				using (List<proto.t_goods_treasurebox_info>.Enumerator enumerator_1 = obj.box_info.GetEnumerator())
				{
					while (enumerator_1.MoveNext())
					{
						proto.t_goods_treasurebox_info  item = enumerator_1.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
						SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
						ProtoModelSerializerCreator.Write(item, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
		}
		/// <summary>
		/// Six cases: 1 to 3 assign scalars, and 4 to 6 collect repeated messages with the same
		/// adjacent-run inner loop, each with its own local for the list being grown.
		/// </summary>
		private static proto.m_goods_treasurebox_open_toc Read(proto.m_goods_treasurebox_open_toc obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							proto.m_goods_treasurebox_open_toc obj_0 = new proto.m_goods_treasurebox_open_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						obj.result = source.ReadInt32();
						break;
					case 2:
						if (obj == null)
						{
							proto.m_goods_treasurebox_open_toc obj_0 = new proto.m_goods_treasurebox_open_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						obj.box_id = source.ReadInt32();
						break;
					case 3:
						if (obj == null)
						{
							proto.m_goods_treasurebox_open_toc obj_0 = new proto.m_goods_treasurebox_open_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						obj.times = source.ReadInt32();
						break;
					case 4:
						if (obj == null)
						{
							proto.m_goods_treasurebox_open_toc obj_0 = new proto.m_goods_treasurebox_open_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						List<proto.p_goods_type_list> goods_type_list_0 = obj.goods_type_list;
						if (goods_type_list_0 == null)
						{
							goods_type_list_0 = new List<proto.p_goods_type_list>();
						}
						// Records with field number 4 that are adjacent are taken together; a
						// switch to field 5 or 6 ends this run.
						fieldNumber = source.FieldNumber;
						do
						{
							List<proto.p_goods_type_list>  grow_0 = goods_type_list_0;
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							proto.p_goods_type_list  item = ProtoModelSerializerCreator.Read((proto.p_goods_type_list ) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							grow_0.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						break;
					case 5:
						if (obj == null)
						{
							proto.m_goods_treasurebox_open_toc obj_0 = new proto.m_goods_treasurebox_open_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						List<proto.p_player> player_change_0 = obj.player_change;
						if (player_change_0 == null)
						{
							player_change_0 = new List<proto.p_player>();
						}
						// Same run logic for field 5: the number read here is the only one the
						// do-while accepts.
						fieldNumber = source.FieldNumber;
						do
						{
							List<proto.p_player>  grow_1 = player_change_0;
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							proto.p_player  item = ProtoModelSerializerCreator.Read((proto.p_player ) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							grow_1.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						break;
					case 6:
						if (obj == null)
						{
							proto.m_goods_treasurebox_open_toc obj_0 = new proto.m_goods_treasurebox_open_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						List<proto.t_goods_treasurebox_info> box_info_0 = obj.box_info;
						if (box_info_0 == null)
						{
							box_info_0 = new List<proto.t_goods_treasurebox_info>();
						}
						// Same run logic for field 6, with each box record read into a fresh
						// object.
						fieldNumber = source.FieldNumber;
						do
						{
							List<proto.t_goods_treasurebox_info>  grow_2 = box_info_0;
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							proto.t_goods_treasurebox_info  item = ProtoModelSerializerCreator.Read((proto.t_goods_treasurebox_info ) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							grow_2.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						break;
					default:
					{
						if (obj == null)
						{
							proto.m_goods_treasurebox_open_toc obj_0 = new proto.m_goods_treasurebox_open_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						// Field numbers above 6 or otherwise unmatched are kept as extension data.
						source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
						continue;
					}
				}
			}
			if (obj == null)
			{
				proto.m_goods_treasurebox_open_toc obj_0 = new proto.m_goods_treasurebox_open_toc();
				global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
				obj = obj_0;
			}
			return obj;
		}
		/// <summary>
		/// Writes compose_id as field 1 (tag 0x08), then each goods_list entry as a field-2 record
		/// (tag 0x12).
		/// </summary>
		private static void Write(proto.m_goods_compose_tos obj, ProtoWriter dest)
		{
			if (((object) obj).GetType() != typeof(proto.m_goods_compose_tos))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_compose_tos), ((object) obj).GetType());
			}
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.compose_id, dest);
			if (obj.goods_list != null)
			{
				using (List<proto.p_goods_list>.Enumerator enumerator = obj.goods_list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						proto.p_goods_list  item = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
						SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
						ProtoModelSerializerCreator.Write(item, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
		}
		/// <summary>
		/// compose_id and goods_list may arrive in either order, because dispatch is per header
		/// rather than by position.
		/// </summary>
		private static proto.m_goods_compose_tos Read(proto.m_goods_compose_tos obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							proto.m_goods_compose_tos obj_0 = new proto.m_goods_compose_tos();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						obj.compose_id = source.ReadInt32();
						break;
					case 2:
						if (obj == null)
						{
							proto.m_goods_compose_tos obj_0 = new proto.m_goods_compose_tos();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						List<proto.p_goods_list> goods_list_0 = obj.goods_list;
						if (goods_list_0 == null)
						{
							goods_list_0 = new List<proto.p_goods_list>();
						}
						// The goods_list inner loop keys on field 2 here, unlike the sell request,
						// where the same list type uses field 1.
						fieldNumber = source.FieldNumber;
						do
						{
							List<proto.p_goods_list>  grow_0 = goods_list_0;
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							proto.p_goods_list  item = ProtoModelSerializerCreator.Read((proto.p_goods_list ) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							grow_0.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						break;
					default:
					{
						if (obj == null)
						{
							proto.m_goods_compose_tos obj_0 = new proto.m_goods_compose_tos();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						// Any field other than 1 or 2 is kept as extension data.
						source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
						continue;
					}
				}
			}
			if (obj == null)
			{
				proto.m_goods_compose_tos obj_0 = new proto.m_goods_compose_tos();
				global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
				obj = obj_0;
			}
			return obj;
		}
		/// <summary>
		/// Writes result (field 1), compose_id (field 2), each player_change record (field 3, tag
		/// 0x1A) and then goods_id (field 4, tag 0x20). goods_id follows the list so that field
		/// numbers stay ascending.
		/// </summary>
		private static void Write(proto.m_goods_compose_toc obj, ProtoWriter dest)
		{
			if (((object) obj).GetType() != typeof(proto.m_goods_compose_toc))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_compose_toc), ((object) obj).GetType());
			}
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.result, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.compose_id, dest);
			if (obj.player_change != null)
			{
				using (List<proto.p_player>.Enumerator enumerator = obj.player_change.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						proto.p_player  item = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
						SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
						ProtoModelSerializerCreator.Write(item, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// goods_id is written even when it is 0, so a decoder always sees field 4.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.goods_id, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
		}
		/// <summary>
		/// Four cases: the scalars 1, 2 and 4 assign directly, while 3 collects player records in
		/// adjacent runs.
		/// </summary>
		private static proto.m_goods_compose_toc Read(proto.m_goods_compose_toc obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							proto.m_goods_compose_toc obj_0 = new proto.m_goods_compose_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						obj.result = source.ReadInt32();
						break;
					case 2:
						if (obj == null)
						{
							proto.m_goods_compose_toc obj_0 = new proto.m_goods_compose_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						obj.compose_id = source.ReadInt32();
						break;
					case 3:
						if (obj == null)
						{
							proto.m_goods_compose_toc obj_0 = new proto.m_goods_compose_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						List<proto.p_player> player_change_0 = obj.player_change;
						if (player_change_0 == null)
						{
							player_change_0 = new List<proto.p_player>();
						}
						// Only headers for field 3 continue this player run; a following field 4
						// header goes back to the outer switch.
						fieldNumber = source.FieldNumber;
						do
						{
							List<proto.p_player>  grow_0 = player_change_0;
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							proto.p_player  item = ProtoModelSerializerCreator.Read((proto.p_player ) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							grow_0.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						break;
					case 4:
						if (obj == null)
						{
							proto.m_goods_compose_toc obj_0 = new proto.m_goods_compose_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						obj.goods_id = source.ReadInt32();
						break;
					default:
					{
						if (obj == null)
						{
							proto.m_goods_compose_toc obj_0 = new proto.m_goods_compose_toc();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
						continue;
					}
				}
			}
			if (obj == null)
			{
				proto.m_goods_compose_toc obj_0 = new proto.m_goods_compose_toc();
				global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
				obj = obj_0;
			}
			return obj;
		}
		/// <summary>
		/// The single field goods_id goes out as field 1. For example, goods_id 300 encodes as 08
		/// AC 02, a two-byte varint.
		/// </summary>
		private static void Write(proto.m_goods_open_box_tos obj, ProtoWriter dest)
		{
			if (((object) obj).GetType() != typeof(proto.m_goods_open_box_tos))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_open_box_tos), ((object) obj).GetType());
			}
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.goods_id, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
		}
		/// <summary>
		/// Only field 1 is known; every other header is preserved as extension data.
		/// </summary>
		private static proto.m_goods_open_box_tos Read(proto.m_goods_open_box_tos obj, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (obj == null)
						{
							proto.m_goods_open_box_tos obj_0 = new proto.m_goods_open_box_tos();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						// The value is assigned without any range check, so any int32 from the
						// stream is accepted.
						obj.goods_id = source.ReadInt32();
						break;
					default:
					{
						if (obj == null)
						{
							proto.m_goods_open_box_tos obj_0 = new proto.m_goods_open_box_tos();
							global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
							obj = obj_0;
						}
						source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
						continue;
					}
				}
			}
			// Reached when the payload carried no fields, so the caller still gets a registered
			// instance with goods_id 0.
			if (obj == null)
			{
				proto.m_goods_open_box_tos obj_0 = new proto.m_goods_open_box_tos();
				global::ProtoBuf.ProtoReader.NoteObject((object) obj_0, source);
				obj = obj_0;
			}
			return obj;
		}
}

/*
 * Protobuf-net serializers for goods, shop and treasure-box messages. Each Write method emits a
 * message's fields to a ProtoWriter in field-number order. Each Read method walks the
 * ProtoReader's field headers until the reader reports the end of the current message, filling one
 * instance. Nested messages are written between StartSubItem and EndSubItem by the Write overload
 * chosen for the element's type, and read back through the matching Read overload, so every
 * Read/Write pair must agree on field numbers and wire types. Readers create their target lazily
 * and register it with NoteObject. Fields a Read does not recognise are kept as extension data,
 * and Write appends them after the known fields.
 */
using System.Collections.Generic;

public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Decodes a shop-info record by dispatching each header through nested inequality tests: 2 is
	/// shop_id, 3 refresh_time, 4 refresh_cost, 5 refresh_times, 6 disappear_time and 7 the
	/// repeated shop_goods sub-messages. Any other number, 1 included, falls to the innermost
	/// branch and becomes extension data. The caller may pass an existing obj to merge into, or
	/// null to receive a new instance; input with no fields still returns a new, empty object.
	/// </summary>
	private static proto.t_goods_shop_info Read(proto.t_goods_shop_info obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message, which ends the loop. For a
		// nested call, that end is the length limit set by the caller's StartSubItem, so this loop
		// stops at the element's boundary rather than the end of the stream.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// num holds either the decoded scalar for the branch taken or, in the repeated branch,
			// the field number used to keep reading the same run.
			int num;
			if (fieldNumber != 2)
			{
				if (fieldNumber != 3)
				{
					if (fieldNumber != 4)
					{
						if (fieldNumber != 5)
						{
							if (fieldNumber != 6)
							{
								if (fieldNumber != 7)
								{
									// The target is created only on the first field that needs it.
									// NoteObject registers the new instance with the reader before
									// anything is stored in it.
									if (obj == null)
									{
										proto.t_goods_shop_info t_goods_shop_info = new proto.t_goods_shop_info();
										ProtoBuf.ProtoReader.NoteObject(t_goods_shop_info, source);
										obj = t_goods_shop_info;
									}
									// Unknown field: the reader copies the raw field into obj's
									// extension data so a later Write can append it back, keeping
									// fields this code does not model.
									source.AppendExtensionData(obj);
								}
								else
								{
									if (obj == null)
									{
										proto.t_goods_shop_info t_goods_shop_info2 = new proto.t_goods_shop_info();
										ProtoBuf.ProtoReader.NoteObject(t_goods_shop_info2, source);
										obj = t_goods_shop_info2;
									}
									List<proto.p_shop_goods> list = obj.shop_goods;
									if (list == null)
									{
										list = new List<proto.p_shop_goods>();
									}
									// The current field number is kept so the do/while below can
									// consume consecutive occurrences of field 7.
									// TryReadFieldHeader advances only when the next header
									// carries that number; otherwise it leaves the header for the
									// outer loop to dispatch.
									num = source.FieldNumber;
									do
									{
										List<proto.p_shop_goods> list2 = list;
										// Each element is a length-prefixed sub-message.
										// StartSubItem limits the reader to that length so the
										// nested Read stops at the element's end, and EndSubItem
										// with the same token restores the outer limit. The two
										// calls must stay paired and in this order.
										ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
										// Passing null makes the nested Read create a fresh
										// element, so each element in the run is a separate
										// object.
										proto.p_shop_goods item = Read((proto.p_shop_goods)null, source);
										ProtoBuf.ProtoReader.EndSubItem(token, source);
										list2.Add(item);
									}
									while (source.TryReadFieldHeader(num));
								}
							}
							else
							{
								if (obj == null)
								{
									proto.t_goods_shop_info t_goods_shop_info3 = new proto.t_goods_shop_info();
									ProtoBuf.ProtoReader.NoteObject(t_goods_shop_info3, source);
									obj = t_goods_shop_info3;
								}
								// Scalars are varint int32 values. A field number that appears
								// twice overwrites the earlier value, so the last occurrence wins,
								// as protobuf expects for singular fields.
								num = source.ReadInt32();
								obj.disappear_time = num;
							}
						}
						else
						{
							if (obj == null)
							{
								proto.t_goods_shop_info t_goods_shop_info4 = new proto.t_goods_shop_info();
								ProtoBuf.ProtoReader.NoteObject(t_goods_shop_info4, source);
								obj = t_goods_shop_info4;
							}
							num = source.ReadInt32();
							obj.refresh_times = num;
						}
					}
					else
					{
						if (obj == null)
						{
							proto.t_goods_shop_info t_goods_shop_info5 = new proto.t_goods_shop_info();
							ProtoBuf.ProtoReader.NoteObject(t_goods_shop_info5, source);
							obj = t_goods_shop_info5;
						}
						num = source.ReadInt32();
						obj.refresh_cost = num;
					}
				}
				else
				{
					if (obj == null)
					{
						proto.t_goods_shop_info t_goods_shop_info6 = new proto.t_goods_shop_info();
						ProtoBuf.ProtoReader.NoteObject(t_goods_shop_info6, source);
						obj = t_goods_shop_info6;
					}
					num = source.ReadInt32();
					obj.refresh_time = num;
				}
			}
			else
			{
				if (obj == null)
				{
					proto.t_goods_shop_info t_goods_shop_info7 = new proto.t_goods_shop_info();
					ProtoBuf.ProtoReader.NoteObject(t_goods_shop_info7, source);
					obj = t_goods_shop_info7;
				}
				num = source.ReadInt32();
				obj.shop_id = num;
			}
		}
		// Reached only when the message had no fields at all, so an empty sub-message still yields
		// an object rather than null.
		if (obj == null)
		{
			proto.t_goods_shop_info t_goods_shop_info8 = new proto.t_goods_shop_info();
			ProtoBuf.ProtoReader.NoteObject(t_goods_shop_info8, source);
			obj = t_goods_shop_info8;
		}
		return obj;
	}

	/// <summary>
	/// Encodes a treasure-box record as six varint fields: 1 box_id, 2 free_now_times, 3
	/// free_next_time, 4 times, 5 today_times and 6 ten_open_times. Each is written even when it is
	/// zero, followed by any extension data captured on an earlier read.
	/// </summary>
	private static void Write(proto.t_goods_treasurebox_info obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A subclass could carry members this method does not
		// write, so ThrowUnexpectedSubtype raises an exception instead of emitting a partial
		// message.
		if (obj.GetType() != typeof(proto.t_goods_treasurebox_info))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_goods_treasurebox_info), obj.GetType());
		}
		int box_id = obj.box_id;
		// A header is (field << 3) | wire type, with Variant as 0. Field 1 therefore gives byte
		// 0x08, and box_id = 5 is written as 08 05. A negative int32 is sign-extended and takes
		// ten bytes as a varint.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(box_id, dest);
		int free_now_times = obj.free_now_times;
		// Field 2 with Variant gives header 0x10; free_now_times = 0 still costs two bytes, 10 00,
		// because this method writes zero values too.
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(free_now_times, dest);
		int free_next_time = obj.free_next_time;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(free_next_time, dest);
		int times = obj.times;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(times, dest);
		int today_times = obj.today_times;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(today_times, dest);
		int ten_open_times = obj.ten_open_times;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(ten_open_times, dest);
		// Extension data is written after the known fields, so unknown fields read into this
		// object earlier are passed along unchanged.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Inverse of the Write above: fields 1 through 6 map to the same six properties, and any other
	/// number becomes extension data. An existing obj is updated in place, so a field absent from
	/// the input keeps its current value. For example, input 08 05 10 00 sets box_id to 5 and
	/// free_now_times to 0 and leaves the rest untouched.
	/// </summary>
	private static proto.t_goods_treasurebox_info Read(proto.t_goods_treasurebox_info obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			int num;
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (obj == null)
									{
										proto.t_goods_treasurebox_info t_goods_treasurebox_info = new proto.t_goods_treasurebox_info();
										ProtoBuf.ProtoReader.NoteObject(t_goods_treasurebox_info, source);
										obj = t_goods_treasurebox_info;
									}
									// Fields 7 and above, and any other number not matched here,
									// are preserved rather than skipped.
									source.AppendExtensionData(obj);
								}
								else
								{
									if (obj == null)
									{
										proto.t_goods_treasurebox_info t_goods_treasurebox_info2 = new proto.t_goods_treasurebox_info();
										ProtoBuf.ProtoReader.NoteObject(t_goods_treasurebox_info2, source);
										obj = t_goods_treasurebox_info2;
									}
									num = source.ReadInt32();
									obj.ten_open_times = num;
								}
							}
							else
							{
								if (obj == null)
								{
									proto.t_goods_treasurebox_info t_goods_treasurebox_info3 = new proto.t_goods_treasurebox_info();
									ProtoBuf.ProtoReader.NoteObject(t_goods_treasurebox_info3, source);
									obj = t_goods_treasurebox_info3;
								}
								num = source.ReadInt32();
								obj.today_times = num;
							}
						}
						else
						{
							if (obj == null)
							{
								proto.t_goods_treasurebox_info t_goods_treasurebox_info4 = new proto.t_goods_treasurebox_info();
								ProtoBuf.ProtoReader.NoteObject(t_goods_treasurebox_info4, source);
								obj = t_goods_treasurebox_info4;
							}
							num = source.ReadInt32();
							obj.times = num;
						}
					}
					else
					{
						if (obj == null)
						{
							proto.t_goods_treasurebox_info t_goods_treasurebox_info5 = new proto.t_goods_treasurebox_info();
							ProtoBuf.ProtoReader.NoteObject(t_goods_treasurebox_info5, source);
							obj = t_goods_treasurebox_info5;
						}
						num = source.ReadInt32();
						obj.free_next_time = num;
					}
				}
				else
				{
					if (obj == null)
					{
						proto.t_goods_treasurebox_info t_goods_treasurebox_info6 = new proto.t_goods_treasurebox_info();
						ProtoBuf.ProtoReader.NoteObject(t_goods_treasurebox_info6, source);
						obj = t_goods_treasurebox_info6;
					}
					num = source.ReadInt32();
					obj.free_now_times = num;
				}
			}
			else
			{
				if (obj == null)
				{
					proto.t_goods_treasurebox_info t_goods_treasurebox_info7 = new proto.t_goods_treasurebox_info();
					ProtoBuf.ProtoReader.NoteObject(t_goods_treasurebox_info7, source);
					obj = t_goods_treasurebox_info7;
				}
				num = source.ReadInt32();
				obj.box_id = num;
			}
		}
		// With an empty payload the loop never runs, and this branch supplies the returned object.
		if (obj == null)
		{
			proto.t_goods_treasurebox_info t_goods_treasurebox_info8 = new proto.t_goods_treasurebox_info();
			ProtoBuf.ProtoReader.NoteObject(t_goods_treasurebox_info8, source);
			obj = t_goods_treasurebox_info8;
		}
		return obj;
	}

	/// <summary>
	/// Request with a single varint field: location as field 1. For location = 3 the payload is 08
	/// 03, followed by any extension data.
	/// </summary>
	private static void Write(proto.m_goods_get_goods_list_tos obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_get_goods_list_tos))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_get_goods_list_tos), obj.GetType());
		}
		int location = obj.location;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(location, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Single-field reader: field 1 fills location, and every other header is kept as extension
	/// data on obj.
	/// </summary>
	private static proto.m_goods_get_goods_list_tos Read(proto.m_goods_get_goods_list_tos obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					proto.m_goods_get_goods_list_tos m_goods_get_goods_list_tos = new proto.m_goods_get_goods_list_tos();
					ProtoBuf.ProtoReader.NoteObject(m_goods_get_goods_list_tos, source);
					obj = m_goods_get_goods_list_tos;
				}
				// Unknown numbers are stored so they survive a round trip through Write.
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					proto.m_goods_get_goods_list_tos m_goods_get_goods_list_tos2 = new proto.m_goods_get_goods_list_tos();
					ProtoBuf.ProtoReader.NoteObject(m_goods_get_goods_list_tos2, source);
					obj = m_goods_get_goods_list_tos2;
				}
				int num = source.ReadInt32();
				obj.location = num;
			}
		}
		if (obj == null)
		{
			proto.m_goods_get_goods_list_tos m_goods_get_goods_list_tos3 = new proto.m_goods_get_goods_list_tos();
			ProtoBuf.ProtoReader.NoteObject(m_goods_get_goods_list_tos3, source);
			obj = m_goods_get_goods_list_tos3;
		}
		return obj;
	}

	/// <summary>
	/// Writes location as field 1, then each goods_list entry as its own field-2 occurrence. A null
	/// list and an empty list both produce no field-2 bytes, so a reader cannot tell them apart.
	/// </summary>
	private static void Write(proto.m_goods_get_goods_list_toc obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_get_goods_list_toc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_get_goods_list_toc), obj.GetType());
		}
		int location = obj.location;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(location, dest);
		List<proto.p_goods_goods_info> goods_list = obj.goods_list;
		if (goods_list != null)
		{
			List<proto.p_goods_goods_info> list = goods_list;
			foreach (proto.p_goods_goods_info item in list)
			{
				// Wire type String (2) marks a length-delimited payload, so field 2 gets header
				// byte 0x12. StartSubItem reserves room for the length, the element's Write fills
				// the payload, and EndSubItem fixes the length, so the three calls must stay
				// together.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				// Overload resolution on the element type selects the Write for p_goods_goods_info
				// in this class.
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is location. Field 2 is a run of p_goods_goods_info sub-messages taken in wire
	/// order; anything else goes to extension data. For input 08 01 12 .. 12 .., location becomes 1
	/// and one pass of the do/while reads both elements.
	/// </summary>
	private static proto.m_goods_get_goods_list_toc Read(proto.m_goods_get_goods_list_toc obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			int num;
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						proto.m_goods_get_goods_list_toc m_goods_get_goods_list_toc = new proto.m_goods_get_goods_list_toc();
						ProtoBuf.ProtoReader.NoteObject(m_goods_get_goods_list_toc, source);
						obj = m_goods_get_goods_list_toc;
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						proto.m_goods_get_goods_list_toc m_goods_get_goods_list_toc2 = new proto.m_goods_get_goods_list_toc();
						ProtoBuf.ProtoReader.NoteObject(m_goods_get_goods_list_toc2, source);
						obj = m_goods_get_goods_list_toc2;
					}
					List<proto.p_goods_goods_info> list = obj.goods_list;
					if (list == null)
					{
						list = new List<proto.p_goods_goods_info>();
					}
					// The number 2 is recorded so TryReadFieldHeader keeps the loop on field-2
					// headers only.
					num = source.FieldNumber;
					do
					{
						List<proto.p_goods_goods_info> list2 = list;
						// Each element is read inside its own length bracket, so a malformed
						// element cannot read past its declared length into its siblings.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						proto.p_goods_goods_info item = Read((proto.p_goods_goods_info)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list2.Add(item);
					}
					while (source.TryReadFieldHeader(num));
				}
			}
			else
			{
				if (obj == null)
				{
					proto.m_goods_get_goods_list_toc m_goods_get_goods_list_toc3 = new proto.m_goods_get_goods_list_toc();
					ProtoBuf.ProtoReader.NoteObject(m_goods_get_goods_list_toc3, source);
					obj = m_goods_get_goods_list_toc3;
				}
				num = source.ReadInt32();
				obj.location = num;
			}
		}
		if (obj == null)
		{
			proto.m_goods_get_goods_list_toc m_goods_get_goods_list_toc4 = new proto.m_goods_get_goods_list_toc();
			ProtoBuf.ProtoReader.NoteObject(m_goods_get_goods_list_toc4, source);
			obj = m_goods_get_goods_list_toc4;
		}
		return obj;
	}

	/// <summary>
	/// This request has no scalar fields. Each t_goods_use_one entry is written as a field-1
	/// sub-message, so a null or empty goods_list produces a payload holding only extension data,
	/// if any.
	/// </summary>
	private static void Write(proto.m_goods_use_tos obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_use_tos))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_use_tos), obj.GetType());
		}
		List<proto.t_goods_use_one> goods_list = obj.goods_list;
		if (goods_list != null)
		{
			List<proto.t_goods_use_one> list = goods_list;
			foreach (proto.t_goods_use_one item in list)
			{
				// Field 1 with wire type String gives header byte 0x0A, followed by the element's
				// length and bytes.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is read as a run of t_goods_use_one sub-messages, and every other number becomes
	/// extension data. An empty input returns a new object with no elements read.
	/// </summary>
	private static proto.m_goods_use_tos Read(proto.m_goods_use_tos obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					proto.m_goods_use_tos m_goods_use_tos = new proto.m_goods_use_tos();
					ProtoBuf.ProtoReader.NoteObject(m_goods_use_tos, source);
					obj = m_goods_use_tos;
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					proto.m_goods_use_tos m_goods_use_tos2 = new proto.m_goods_use_tos();
					ProtoBuf.ProtoReader.NoteObject(m_goods_use_tos2, source);
					obj = m_goods_use_tos2;
				}
				List<proto.t_goods_use_one> list = obj.goods_list;
				if (list == null)
				{
					list = new List<proto.t_goods_use_one>();
				}
				// The repeated run is bounded by this field number; the first differing header
				// goes back to the outer loop.
				int fieldNumber2 = source.FieldNumber;
				do
				{
					List<proto.t_goods_use_one> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					proto.t_goods_use_one item = Read((proto.t_goods_use_one)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
		}
		if (obj == null)
		{
			proto.m_goods_use_tos m_goods_use_tos3 = new proto.m_goods_use_tos();
			ProtoBuf.ProtoReader.NoteObject(m_goods_use_tos3, source);
			obj = m_goods_use_tos3;
		}
		return obj;
	}

	/// <summary>
	/// Writes result as field 1, then three repeated nested lists in a fixed order: player_change
	/// as field 2, hero_change as field 3 and goods_change as field 4. Each list is skipped when
	/// null. A reader must accept the lists in any order, so this order is a convention of the
	/// writer only.
	/// </summary>
	private static void Write(proto.m_goods_use_toc obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_use_toc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_use_toc), obj.GetType());
		}
		int result = obj.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(result, dest);
		List<proto.p_player> player_change = obj.player_change;
		// list and token are declared once and reused by the three loops; each token is consumed
		// by its EndSubItem before the next StartSubItem.
		List<proto.p_player> list;
		ProtoBuf.SubItemToken token;
		if (player_change != null)
		{
			list = player_change;
			foreach (proto.p_player item in list)
			{
				// Field 2 length-delimited gives header 0x12; field 3 gives 0x1A and field 4 gives
				// 0x22.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<proto.p_hero> hero_change = obj.hero_change;
		if (hero_change != null)
		{
			List<proto.p_hero> list2 = hero_change;
			foreach (proto.p_hero item2 in list2)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				token = ProtoBuf.ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<proto.p_goods_list> goods_change = obj.goods_change;
		if (goods_change != null)
		{
			List<proto.p_goods_list> list3 = goods_change;
			foreach (proto.p_goods_list item3 in list3)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				token = ProtoBuf.ProtoWriter.StartSubItem(item3, dest);
				Write(item3, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Dispatch: 1 is result, 2 a run of p_player, 3 a run of p_hero, 4 a run of p_goods_list, and
	/// anything else extension data. A repeated field split by other fields on the wire re-enters
	/// its branch once per run, so items are read in wire order.
	/// </summary>
	private static proto.m_goods_use_toc Read(proto.m_goods_use_toc obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			int num;
			if (fieldNumber != 1)
			{
				List<proto.p_player> list;
				ProtoBuf.SubItemToken token;
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (obj == null)
							{
								proto.m_goods_use_toc m_goods_use_toc = new proto.m_goods_use_toc();
								ProtoBuf.ProtoReader.NoteObject(m_goods_use_toc, source);
								obj = m_goods_use_toc;
							}
							source.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								proto.m_goods_use_toc m_goods_use_toc2 = new proto.m_goods_use_toc();
								ProtoBuf.ProtoReader.NoteObject(m_goods_use_toc2, source);
								obj = m_goods_use_toc2;
							}
							List<proto.p_goods_list> goodsList = obj.goods_change;
							if (goodsList == null)
							{
								goodsList = new List<proto.p_goods_list>();
							}
							// Field number 4 is kept so the do/while stays on consecutive
							// goods_change elements.
							num = source.FieldNumber;
							do
							{
								List<proto.p_goods_list> list2 = goodsList;
								// The shared token is reassigned per element; EndSubItem must get
								// the token from the matching StartSubItem, or the reader's
								// position checks fail.
								token = ProtoBuf.ProtoReader.StartSubItem(source);
								proto.p_goods_list item = Read((proto.p_goods_list)null, source);
								ProtoBuf.ProtoReader.EndSubItem(token, source);
								list2.Add(item);
							}
							while (source.TryReadFieldHeader(num));
						}
					}
					else
					{
						if (obj == null)
						{
							proto.m_goods_use_toc m_goods_use_toc3 = new proto.m_goods_use_toc();
							ProtoBuf.ProtoReader.NoteObject(m_goods_use_toc3, source);
							obj = m_goods_use_toc3;
						}
						List<proto.p_hero> heroList = obj.hero_change;
						if (heroList == null)
						{
							heroList = new List<proto.p_hero>();
						}
						num = source.FieldNumber;
						do
						{
							List<proto.p_hero> list3 = heroList;
							token = ProtoBuf.ProtoReader.StartSubItem(source);
							proto.p_hero item2 = Read((proto.p_hero)null, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							list3.Add(item2);
						}
						while (source.TryReadFieldHeader(num));
					}
				}
				else
				{
					if (obj == null)
					{
						proto.m_goods_use_toc m_goods_use_toc4 = new proto.m_goods_use_toc();
						ProtoBuf.ProtoReader.NoteObject(m_goods_use_toc4, source);
						obj = m_goods_use_toc4;
					}
					list = obj.player_change;
					if (list == null)
					{
						list = new List<proto.p_player>();
					}
					num = source.FieldNumber;
					do
					{
						List<proto.p_player> list4 = list;
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						proto.p_player item3 = Read((proto.p_player)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list4.Add(item3);
					}
					while (source.TryReadFieldHeader(num));
				}
			}
			else
			{
				if (obj == null)
				{
					proto.m_goods_use_toc m_goods_use_toc5 = new proto.m_goods_use_toc();
					ProtoBuf.ProtoReader.NoteObject(m_goods_use_toc5, source);
					obj = m_goods_use_toc5;
				}
				// result arrives as a varint int32; a negative value on the wire decodes back to
				// the same negative number.
				num = source.ReadInt32();
				obj.result = num;
			}
		}
		if (obj == null)
		{
			proto.m_goods_use_toc m_goods_use_toc6 = new proto.m_goods_use_toc();
			ProtoBuf.ProtoReader.NoteObject(m_goods_use_toc6, source);
			obj = m_goods_use_toc6;
		}
		return obj;
	}

	/// <summary>
	/// Request of two varints: goods_id as field 1 and stren as field 2. goods_id = 10 and stren =
	/// 1 encode as 08 0A 10 01.
	/// </summary>
	private static void Write(proto.m_goods_strengthen_tos obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_strengthen_tos))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_strengthen_tos), obj.GetType());
		}
		int goods_id = obj.goods_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(goods_id, dest);
		int stren = obj.stren;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(stren, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes the two varints of the Write above into goods_id and stren. Other numbers are kept
	/// as extension data, and missing fields keep the values already on obj.
	/// </summary>
	private static proto.m_goods_strengthen_tos Read(proto.m_goods_strengthen_tos obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			int num;
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						proto.m_goods_strengthen_tos m_goods_strengthen_tos = new proto.m_goods_strengthen_tos();
						ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_tos, source);
						obj = m_goods_strengthen_tos;
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						proto.m_goods_strengthen_tos m_goods_strengthen_tos2 = new proto.m_goods_strengthen_tos();
						ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_tos2, source);
						obj = m_goods_strengthen_tos2;
					}
					num = source.ReadInt32();
					obj.stren = num;
				}
			}
			else
			{
				if (obj == null)
				{
					proto.m_goods_strengthen_tos m_goods_strengthen_tos3 = new proto.m_goods_strengthen_tos();
					ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_tos3, source);
					obj = m_goods_strengthen_tos3;
				}
				num = source.ReadInt32();
				obj.goods_id = num;
			}
		}
		if (obj == null)
		{
			proto.m_goods_strengthen_tos m_goods_strengthen_tos4 = new proto.m_goods_strengthen_tos();
			ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_tos4, source);
			obj = m_goods_strengthen_tos4;
		}
		return obj;
	}

	/// <summary>
	/// Writes result, goods_id and stren as varint fields 1 to 3, then hero_change as repeated
	/// field 4 and player as repeated field 5. Each nested list is skipped when null.
	/// </summary>
	private static void Write(proto.m_goods_strengthen_toc obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_strengthen_toc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_strengthen_toc), obj.GetType());
		}
		int result = obj.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(result, dest);
		int goods_id = obj.goods_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(goods_id, dest);
		int stren = obj.stren;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(stren, dest);
		List<proto.p_hero> hero_change = obj.hero_change;
		List<proto.p_hero> list;
		ProtoBuf.SubItemToken token;
		if (hero_change != null)
		{
			list = hero_change;
			foreach (proto.p_hero item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<proto.p_player> player = obj.player;
		if (player != null)
		{
			List<proto.p_player> list2 = player;
			foreach (proto.p_player item2 in list2)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				token = ProtoBuf.ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Five-way dispatch matching the Write above: 1 result, 2 goods_id, 3 stren, 4 a run of p_hero
	/// elements and 5 a run of p_player elements. Any other number is stored as extension data.
	/// </summary>
	private static proto.m_goods_strengthen_toc Read(proto.m_goods_strengthen_toc obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			int num;
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						List<proto.p_hero> list;
						ProtoBuf.SubItemToken token;
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (obj == null)
								{
									proto.m_goods_strengthen_toc m_goods_strengthen_toc = new proto.m_goods_strengthen_toc();
									ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_toc, source);
									obj = m_goods_strengthen_toc;
								}
								source.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									proto.m_goods_strengthen_toc m_goods_strengthen_toc2 = new proto.m_goods_strengthen_toc();
									ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_toc2, source);
									obj = m_goods_strengthen_toc2;
								}
								List<proto.p_player> playerList = obj.player;
								if (playerList == null)
								{
									playerList = new List<proto.p_player>();
								}
								num = source.FieldNumber;
								do
								{
									List<proto.p_player> list2 = playerList;
									token = ProtoBuf.ProtoReader.StartSubItem(source);
									proto.p_player item = Read((proto.p_player)null, source);
									ProtoBuf.ProtoReader.EndSubItem(token, source);
									list2.Add(item);
								}
								while (source.TryReadFieldHeader(num));
							}
						}
						else
						{
							if (obj == null)
							{
								proto.m_goods_strengthen_toc m_goods_strengthen_toc3 = new proto.m_goods_strengthen_toc();
								ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_toc3, source);
								obj = m_goods_strengthen_toc3;
							}
							list = obj.hero_change;
							if (list == null)
							{
								list = new List<proto.p_hero>();
							}
							// Field number 4 keeps the loop on hero elements; a following field-5
							// header ends it and is dispatched by the outer loop.
							num = source.FieldNumber;
							do
							{
								List<proto.p_hero> list3 = list;
								token = ProtoBuf.ProtoReader.StartSubItem(source);
								proto.p_hero item2 = Read((proto.p_hero)null, source);
								ProtoBuf.ProtoReader.EndSubItem(token, source);
								list3.Add(item2);
							}
							while (source.TryReadFieldHeader(num));
						}
					}
					else
					{
						if (obj == null)
						{
							proto.m_goods_strengthen_toc m_goods_strengthen_toc4 = new proto.m_goods_strengthen_toc();
							ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_toc4, source);
							obj = m_goods_strengthen_toc4;
						}
						num = source.ReadInt32();
						obj.stren = num;
					}
				}
				else
				{
					if (obj == null)
					{
						proto.m_goods_strengthen_toc m_goods_strengthen_toc5 = new proto.m_goods_strengthen_toc();
						ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_toc5, source);
						obj = m_goods_strengthen_toc5;
					}
					num = source.ReadInt32();
					obj.goods_id = num;
				}
			}
			else
			{
				if (obj == null)
				{
					proto.m_goods_strengthen_toc m_goods_strengthen_toc6 = new proto.m_goods_strengthen_toc();
					ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_toc6, source);
					obj = m_goods_strengthen_toc6;
				}
				num = source.ReadInt32();
				obj.result = num;
			}
		}
		if (obj == null)
		{
			proto.m_goods_strengthen_toc m_goods_strengthen_toc7 = new proto.m_goods_strengthen_toc();
			ProtoBuf.ProtoReader.NoteObject(m_goods_strengthen_toc7, source);
			obj = m_goods_strengthen_toc7;
		}
		return obj;
	}

	/// <summary>
	/// Writes goods_id as field 1, then each goods_list entry as a field-2 sub-message encoded by
	/// the p_goods_list overload.
	/// </summary>
	private static void Write(proto.m_goods_upgrade_star_tos obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_upgrade_star_tos))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_upgrade_star_tos), obj.GetType());
		}
		int goods_id = obj.goods_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(goods_id, dest);
		List<proto.p_goods_list> goods_list = obj.goods_list;
		if (goods_list != null)
		{
			List<proto.p_goods_list> list = goods_list;
			foreach (proto.p_goods_list item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Same decoding as the nested-if readers, written as a switch. The object is created before
	/// dispatch, on the first header, so every case can assume obj is set.
	/// </summary>
	private static proto.m_goods_upgrade_star_tos Read(proto.m_goods_upgrade_star_tos obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new proto.m_goods_upgrade_star_tos();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			switch (fieldNumber)
			{
				case 1:
					obj.goods_id = source.ReadInt32();
					break;
				// One entry into this case reads the whole run of adjacent field-2 elements. A
				// later, separated field-2 run enters the case again and keeps appending after the
				// existing items.
				case 2:
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						obj.goods_list.Add(Read((proto.p_goods_list)null, source));
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(2));
					break;
				default:
					// Anything other than 1 or 2 is saved as extension data for re-emission on
					// Write.
					source.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new proto.m_goods_upgrade_star_tos();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes four varints (result 1, goods_id 2, star 3, exp 4), then three repeated nested lists:
	/// goods_change as field 5, hero_change as field 6 and player as field 7. A list that is null
	/// is skipped.
	/// </summary>
	private static void Write(proto.m_goods_upgrade_star_toc obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_upgrade_star_toc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_upgrade_star_toc), obj.GetType());
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.result, dest);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.goods_id, dest);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.star, dest);
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.exp, dest);
		if (obj.goods_change != null)
		{
			foreach (proto.p_goods_list item in obj.goods_change)
			{
				// Field 5 length-delimited gives header 0x2A; fields 6 and 7 give 0x32 and 0x3A.
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		if (obj.hero_change != null)
		{
			foreach (proto.p_hero item in obj.hero_change)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		if (obj.player != null)
		{
			foreach (proto.p_player item in obj.player)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Switch-based reader for the Write above: cases 1 to 4 are varint scalars, and cases 5 to 7
	/// each consume a run of nested elements of their own type. Unmatched numbers become extension
	/// data.
	/// </summary>
	private static proto.m_goods_upgrade_star_toc Read(proto.m_goods_upgrade_star_toc obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new proto.m_goods_upgrade_star_toc();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			switch (fieldNumber)
			{
				case 1:
					obj.result = source.ReadInt32();
					break;
				case 2:
					obj.goods_id = source.ReadInt32();
					break;
				case 3:
					obj.star = source.ReadInt32();
					break;
				case 4:
					obj.exp = source.ReadInt32();
					break;
				case 5:
					// TryReadFieldHeader(5) stops at the first header that is not 5, leaving it
					// for the switch to dispatch on the next loop pass.
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						obj.goods_change.Add(Read((proto.p_goods_list)null, source));
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(5));
					break;
				case 6:
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						obj.hero_change.Add(Read((proto.p_hero)null, source));
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(6));
					break;
				case 7:
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						obj.player.Add(Read((proto.p_player)null, source));
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(7));
					break;
				default:
					source.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new proto.m_goods_upgrade_star_toc();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Request with one varint: shop_id as field 1. shop_id = 2 encodes as 08 02.
	/// </summary>
	private static void Write(proto.m_goods_shop_info_tos obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_shop_info_tos))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_shop_info_tos), obj.GetType());
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.shop_id, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 fills shop_id, and every other header becomes extension data. An empty input yields
	/// a new object with default values.
	/// </summary>
	private static proto.m_goods_shop_info_tos Read(proto.m_goods_shop_info_tos obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new proto.m_goods_shop_info_tos();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			switch (fieldNumber)
			{
				case 1:
					obj.shop_id = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new proto.m_goods_shop_info_tos();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes result as field 1, then every shop_info entry as a field-2 sub-message through the
	/// t_goods_shop_info Write overload.
	/// </summary>
	private static void Write(proto.m_goods_shop_info_toc obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_shop_info_toc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_shop_info_toc), obj.GetType());
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.result, dest);
		if (obj.shop_info != null)
		{
			foreach (proto.t_goods_shop_info item in obj.shop_info)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is result. Field 2 is a run of shop-info sub-messages, each decoded by the shop-info
	/// Read at the top of this class within its own length bracket.
	/// </summary>
	private static proto.m_goods_shop_info_toc Read(proto.m_goods_shop_info_toc obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new proto.m_goods_shop_info_toc();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			switch (fieldNumber)
			{
				case 1:
					obj.result = source.ReadInt32();
					break;
				case 2:
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// A null first argument makes the shop-info Read build a fresh record for
						// each element.
						obj.shop_info.Add(Read((proto.t_goods_shop_info)null, source));
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(2));
					break;
				default:
					source.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new proto.m_goods_shop_info_toc();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Three varints in order: shop_id as field 1, shop_goods_id as field 2 and goods_tid as field
	/// 3. For shop_id = 7, shop_goods_id = 2 and goods_tid = 300 the bytes are 08 07 10 02 18 AC
	/// 02. 300 needs two varint bytes: the low seven bits 0x2C with the continuation bit give 0xAC,
	/// and 300 &gt;&gt; 7 = 2 gives 0x02.
	/// </summary>
	private static void Write(proto.m_goods_shop_buy_tos obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_shop_buy_tos))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_shop_buy_tos), obj.GetType());
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.shop_id, dest);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.shop_goods_id, dest);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.goods_tid, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Maps fields 1 to 3 back onto shop_id, shop_goods_id and goods_tid; other numbers are kept as
	/// extension data. The bytes from the Write example decode to 7, 2 and 300.
	/// </summary>
	private static proto.m_goods_shop_buy_tos Read(proto.m_goods_shop_buy_tos obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new proto.m_goods_shop_buy_tos();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			switch (fieldNumber)
			{
				case 1:
					obj.shop_id = source.ReadInt32();
					break;
				case 2:
					obj.shop_goods_id = source.ReadInt32();
					break;
				case 3:
					obj.goods_tid = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new proto.m_goods_shop_buy_tos();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes result, shop_id and goods_tid as varint fields 1 to 3, then each player_change entry
	/// as a field-4 sub-message.
	/// </summary>
	private static void Write(proto.m_goods_shop_buy_toc obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_shop_buy_toc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_shop_buy_toc), obj.GetType());
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.result, dest);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.shop_id, dest);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.goods_tid, dest);
		if (obj.player_change != null)
		{
			foreach (proto.p_player item in obj.player_change)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Cases 1 to 3 read the varint scalars, and case 4 consumes a run of p_player sub-messages.
	/// Unknown numbers go to extension data.
	/// </summary>
	private static proto.m_goods_shop_buy_toc Read(proto.m_goods_shop_buy_toc obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new proto.m_goods_shop_buy_toc();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			switch (fieldNumber)
			{
				case 1:
					obj.result = source.ReadInt32();
					break;
				case 2:
					obj.shop_id = source.ReadInt32();
					break;
				case 3:
					obj.goods_tid = source.ReadInt32();
					break;
				case 4:
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						obj.player_change.Add(Read((proto.p_player)null, source));
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(4));
					break;
				default:
					source.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new proto.m_goods_shop_buy_toc();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Request with one varint, shop_id as field 1, laid out like the shop-info request above.
	/// </summary>
	private static void Write(proto.m_goods_shop_refresh_tos obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_shop_refresh_tos))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_shop_refresh_tos), obj.GetType());
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.shop_id, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 fills shop_id, and anything else is stored as extension data.
	/// </summary>
	private static proto.m_goods_shop_refresh_tos Read(proto.m_goods_shop_refresh_tos obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new proto.m_goods_shop_refresh_tos();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			switch (fieldNumber)
			{
				case 1:
					obj.shop_id = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new proto.m_goods_shop_refresh_tos();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes result as field 1, then player_change as repeated field 2 and shop_info as repeated
	/// field 3. Each nested element is length-delimited, and a null list is skipped.
	/// </summary>
	private static void Write(proto.m_goods_shop_refresh_toc obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(proto.m_goods_shop_refresh_toc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_goods_shop_refresh_toc), obj.GetType());
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(obj.result, dest);
		if (obj.player_change != null)
		{
			foreach (proto.p_player item in obj.player_change)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		if (obj.shop_info != null)
		{
			foreach (proto.t_goods_shop_info item in obj.shop_info)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Case 1 reads result. Case 2 reads runs of p_player elements, and case 3 reads runs of
	/// shop-info elements decoded by the shop-info Read. Other numbers are kept as extension data.
	/// </summary>
	private static proto.m_goods_shop_refresh_toc Read(proto.m_goods_shop_refresh_toc obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new proto.m_goods_shop_refresh_toc();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			switch (fieldNumber)
			{
				case 1:
					obj.result = source.ReadInt32();
					break;
				case 2:
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						obj.player_change.Add(Read((proto.p_player)null, source));
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(2));
					break;
				// Each shop-info element gets its own StartSubItem bracket, so that Read's header
				// loop ends at the element's length rather than at the end of this message.
				case 3:
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						obj.shop_info.Add(Read((proto.t_goods_shop_info)null, source));
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(3));
					break;
				default:
					source.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new proto.m_goods_shop_refresh_toc();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
}

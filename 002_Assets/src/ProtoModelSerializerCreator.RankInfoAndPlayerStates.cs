using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Writes every field in ascending field-number order, and int fields go out even when they are
    /// zero. For example, a t_rank_info with rank 0 still yields tag byte 8 ((1 &lt;&lt; 3) | 0 for
    /// field 1, Variant) followed by a single 0 byte.
    /// </summary>
    static void Write(proto.t_rank_info instance, ProtoWriter dest)
	{
		// Only the exact type is accepted. An instance of a derived class makes this comparison
		// fail, and ThrowUnexpectedSubtype aborts before any byte is written.
		if(instance.GetType()!=typeof(proto.t_rank_info))ThrowUnexpectedSubtype(typeof(proto.t_rank_info), instance.GetType());
		int num1 = instance.rank;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// With the Variant wire type, negative ints are encoded as ten-byte varints, so a rank of
		// -1 costs ten bytes after its header while 5 costs one.
		ProtoWriter.WriteInt32(num1, dest);
		int num2 = instance.player_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		// A null nick is left out entirely, so a reader merging into an existing object keeps the
		// nick it already had. An empty string is still written, with length 0.
		if(instance.nick != null)
		{
		string str = instance.nick;
		// Field 3 uses the length-delimited wire type, which gives tag byte 26 ((3 << 3) | 2).
		ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
		ProtoWriter.WriteString(str, dest);
		}
		int num3 = instance.level;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num3, dest);
		int num4 = instance.avatar;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num4, dest);
		int num5 = instance.data1;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num5, dest);
		int num6 = instance.data2;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num6, dest);
		// Re-emits the unknown fields that Read stored on this object, so fields this schema does
		// not declare survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Decodes into the given instance, or into a fresh one when instance is null. If a scalar
	/// field appears more than once, each occurrence overwrites the previous one, so the last one
	/// wins.
	/// </summary>
	static proto.t_rank_info Read(proto.t_rank_info instance, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
		// sub-item, which is what stops this loop for nested messages too.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber)
			{
				case 1:
					// The object is created lazily on the first field seen, and NoteObject
					// registers it with the reader before any field is assigned. This block is
					// repeated in every case because any field number may arrive first.
					if (instance == null) {
					proto.t_rank_info newObj = new proto.t_rank_info();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).rank = source.ReadInt32();
					break;
				case 2:
					if (instance == null) {
					proto.t_rank_info newObj = new proto.t_rank_info();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).player_id = source.ReadInt32();
					break;
				case 3:
					if (instance == null) {
					proto.t_rank_info newObj = new proto.t_rank_info();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					string str = source.ReadString();
					// Assigns only a non-null string, so this step never clears a nick already
					// present on a reused instance.
					if (str != null)
						(instance).nick = str;
					break;
				case 4:
					if (instance == null) {
					proto.t_rank_info newObj = new proto.t_rank_info();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).level = source.ReadInt32();
					break;
				case 5:
					if (instance == null) {
					proto.t_rank_info newObj = new proto.t_rank_info();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).avatar = source.ReadInt32();
					break;
				case 6:
					if (instance == null) {
					proto.t_rank_info newObj = new proto.t_rank_info();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).data1 = source.ReadInt32();
					break;
				case 7:
					if (instance == null) {
					proto.t_rank_info newObj = new proto.t_rank_info();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).data2 = source.ReadInt32();
					break;
				// Field numbers outside 1 to 7 are kept as extension data on the instance rather
				// than dropped, and Write replays them through AppendExtensionData.
				default:
					if (instance == null) {
					proto.t_rank_info newObj = new proto.t_rank_info();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		// When the input has no fields at all, as with an empty sub-message, the loop body never
		// runs and this creates a default object. As a result, Read never returns null.
		if (instance == null) {
		proto.t_rank_info newObj = new proto.t_rank_info();
		ProtoReader.NoteObject(newObj, source);
		instance = newObj;
		}
		return instance;
	}
	
	/// <summary>
	/// The request carries a single int, rank_id, which is always written as field 1, including
	/// when it is 0.
	/// </summary>
	static void Write(proto.m_rank_info_tos instance, ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(proto.m_rank_info_tos))ThrowUnexpectedSubtype(typeof(proto.m_rank_info_tos), instance.GetType());
		int num1 = instance.rank_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num1, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Follows the same lazy-creation pattern as the t_rank_info reader. Field 1 sets rank_id,
	/// every other field number goes to extension data, and empty input still yields a new object.
	/// </summary>
	static proto.m_rank_info_tos Read(proto.m_rank_info_tos instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber)
			{
				case 1:
					if (instance == null) {
					proto.m_rank_info_tos newObj = new proto.m_rank_info_tos();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).rank_id = source.ReadInt32();
					break;
				default:
					if (instance == null) {
					proto.m_rank_info_tos newObj = new proto.m_rank_info_tos();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
		proto.m_rank_info_tos newObj = new proto.m_rank_info_tos();
		ProtoReader.NoteObject(newObj, source);
		instance = newObj;
		}
		return instance;
	}
	
	/// <summary>
	/// Writes two ints, then the optional player_rank_info as one embedded message, then each
	/// rank_info element as its own field-4 entry. Embedded messages are never packed, so a list of
	/// three entries produces three field-4 headers (tag byte 34 each).
	/// </summary>
	static void Write(proto.m_rank_info_toc instance, ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(proto.m_rank_info_toc))ThrowUnexpectedSubtype(typeof(proto.m_rank_info_toc), instance.GetType());
		int num1 = instance.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num1, dest);
		int num2 = instance.rank_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		// A null player_rank_info is omitted. A null rank_info list and an empty one both produce
		// no field-4 entries.
		if(instance.player_rank_info != null)
		{
		ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
		// StartSubItem opens a length-delimited block and returns the token that EndSubItem needs
		// to close it. The nested Write must run between the two calls so its bytes land inside
		// the block.
		SubItemToken key1 = ProtoWriter.StartSubItem(instance.player_rank_info, dest);
		// Overload resolution picks the t_rank_info writer, so the nested object also gets the
		// exact-type check and has its own extension data appended.
		Write(instance.player_rank_info, dest);
		ProtoWriter.EndSubItem(key1, dest);
		}
		if(instance.rank_info != null)
		{
		List<proto.t_rank_info> list = instance.rank_info;
		foreach (proto.t_rank_info val in list)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken key2 = ProtoWriter.StartSubItem(val, dest);
			Write(val, dest);
			ProtoWriter.EndSubItem(key2, dest);
		}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Scalars 1 and 2 overwrite on repeat. Field 3 merges into the existing nested object, field 4
	/// adds elements, and unknown fields become extension data.
	/// </summary>
	static proto.m_rank_info_toc Read(proto.m_rank_info_toc instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber)
			{
				case 1:
					if (instance == null) {
					proto.m_rank_info_toc newObj = new proto.m_rank_info_toc();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).result = source.ReadInt32();
					break;
				case 2:
					if (instance == null) {
					proto.m_rank_info_toc newObj = new proto.m_rank_info_toc();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).rank_id = source.ReadInt32();
					break;
				case 3:
					{
					if (instance == null) {
					proto.m_rank_info_toc newObj = new proto.m_rank_info_toc();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					// The current player_rank_info is passed in, so a repeated field 3 merges into
					// the existing object instead of replacing it. Fields present in the later
					// occurrence overwrite, and the others are kept.
					proto.t_rank_info tempObj2 = (instance).player_rank_info;
					// StartSubItem limits the reader to this block's length. The nested Read loop
					// therefore stops at the block end, when ReadFieldHeader returns 0, instead of
					// consuming the outer message's fields.
					SubItemToken key1 = ProtoReader.StartSubItem(source);
					proto.t_rank_info val1 = Read(tempObj2, source);
					ProtoReader.EndSubItem(key1, source);
					proto.t_rank_info val2 = val1;
					if(val2 != null)
						(instance).player_rank_info = val2;
					break;
				}
				case 4:
					if(instance == null) {
					proto.m_rank_info_toc newObj = new proto.m_rank_info_toc();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					List<proto.t_rank_info> list = (instance).rank_info;
					if(list == null)
						list = new List<proto.t_rank_info>();
					// Remembers the field number so the loop keeps consuming only adjacent field-4
					// entries. When the next header has another number, TryReadFieldHeader leaves
					// it for the outer switch.
					Int32 numK = source.FieldNumber;
					do {
						List<proto.t_rank_info> list1 = list;
						SubItemToken key1 = ProtoReader.StartSubItem(source);
						// Null is passed so each element becomes a fresh t_rank_info, unlike field
						// 3, which merges into the existing value.
						proto.t_rank_info val1 = Read((proto.t_rank_info)null, source);
						ProtoReader.EndSubItem(key1, source);
						// Elements are appended in wire order, so runs of field 4 separated by
						// other fields add up in one list when rank_info already holds one.
						list1.Add(val1);
					}
					while(source.TryReadFieldHeader(numK));
					break;
				default:
					if (instance == null) {
					proto.m_rank_info_toc newObj = new proto.m_rank_info_toc();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
		proto.m_rank_info_toc newObj = new proto.m_rank_info_toc();
		ProtoReader.NoteObject(newObj, source);
		instance = newObj;
		}
		return instance;
	}
	
	/// <summary>
	/// Two ints, id as field 1 and times as field 2, are both always written, even when zero.
	/// </summary>
	static void Write(proto.t_charge_shop_buy_times instance, ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(proto.t_charge_shop_buy_times))ThrowUnexpectedSubtype(typeof(proto.t_charge_shop_buy_times), instance.GetType());
		int num1 = instance.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num1, dest);
		int num2 = instance.times;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Scalar fields overwrite on repeat, and unknown numbers go to extension data. The object is
	/// created on the first field or, for empty input, after the loop.
	/// </summary>
	static proto.t_charge_shop_buy_times Read(proto.t_charge_shop_buy_times instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber)
			{
				case 1:
					if (instance == null) {
					proto.t_charge_shop_buy_times newObj = new proto.t_charge_shop_buy_times();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).id = source.ReadInt32();
					break;
				case 2:
					if (instance == null) {
					proto.t_charge_shop_buy_times newObj = new proto.t_charge_shop_buy_times();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).times = source.ReadInt32();
					break;
				default:
					if (instance == null) {
					proto.t_charge_shop_buy_times newObj = new proto.t_charge_shop_buy_times();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
		proto.t_charge_shop_buy_times newObj = new proto.t_charge_shop_buy_times();
		ProtoReader.NoteObject(newObj, source);
		instance = newObj;
		}
		return instance;
	}
	
	/// <summary>
	/// The three int lists are written unpacked, with one Variant header per element. For example,
	/// acc_awards = [3, 5] becomes 40, 3, 40, 5, since field 5 Variant gives (5 &lt;&lt; 3) | 0 =
	/// 40.
	/// </summary>
	static void Write(proto.t_charge_state instance, ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(proto.t_charge_state))ThrowUnexpectedSubtype(typeof(proto.t_charge_state), instance.GetType());
		int num1 = instance.acc_gold;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num1, dest);
		int num2 = instance.last_charge_time;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		int num3 = instance.cont_charge_times;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num3, dest);
		// A null list writes nothing for its field, the same output as an empty list.
		if(instance.acc_awards_got != null)
		{
		List<int> list = instance.acc_awards_got;
		foreach (Int32 val in list)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		}
		if(instance.acc_awards != null)
		{
		List<int> list = instance.acc_awards;
		foreach (Int32 val in list)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		}
		if(instance.cont_awards != null)
		{
		List<int> list = instance.cont_awards;
		foreach (Int32 val in list)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Each list field accepts both the unpacked and the packed encoding, so data from a writer
	/// that packs repeated ints decodes to the same values.
	/// </summary>
	static proto.t_charge_state Read(proto.t_charge_state instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber)
			{
				case 1:
					if (instance == null) {
					proto.t_charge_state newObj = new proto.t_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).acc_gold = source.ReadInt32();
					break;
				case 2:
					if (instance == null) {
					proto.t_charge_state newObj = new proto.t_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).last_charge_time = source.ReadInt32();
					break;
				case 3:
					if (instance == null) {
					proto.t_charge_state newObj = new proto.t_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).cont_charge_times = source.ReadInt32();
					break;
				case 4:
					{
					if (instance == null) {
					proto.t_charge_state newObj = new proto.t_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					// New values are appended after any already in the list, so entries on a
					// reused instance are kept, not replaced.
					List<int> list = (instance).acc_awards_got;
					if(list == null)
						list = new List<Int32>();
					// A Variant wire type means unpacked entries, one value per header. The String
					// wire type means a packed block holding several varints under one length
					// prefix.
					if(source.WireType != WireType.String) {
						Int32 numK = source.FieldNumber;
						// Reads the first value under the header already consumed, then continues
						// while the next header repeats the same field number.
						do {
							list.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(numK));
					} else {
						// For example, packed [3, 5] arrives as one length-delimited field with
						// the two payload bytes 3 and 5. HasSubValue reports true twice, then
						// false at the block end.
						SubItemToken token = ProtoReader.StartSubItem(source);
						while(ProtoReader.HasSubValue(WireType.Variant, source))
							list.Add(source.ReadInt32());
						ProtoReader.EndSubItem(token, source);
					}
					break;
				}
				case 5:
					{
					if (instance == null) {
					proto.t_charge_state newObj = new proto.t_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					// Uses the same packed-or-unpacked branch as field 4, applied to acc_awards.
					List<int> list = (instance).acc_awards;
					if(list == null)
						list = new List<Int32>();
					if(source.WireType != WireType.String) {
						Int32 numK = source.FieldNumber;
						do {
							list.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(numK));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(source);
						while(ProtoReader.HasSubValue(WireType.Variant, source))
							list.Add(source.ReadInt32());
						ProtoReader.EndSubItem(token, source);
					}
					break;
				}
				case 6:
					{
					if (instance == null) {
					proto.t_charge_state newObj = new proto.t_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					// Uses the same packed-or-unpacked branch, applied to cont_awards.
					List<int> list = (instance).cont_awards;
					if(list == null)
						list = new List<Int32>();
					if(source.WireType != WireType.String) {
						Int32 numK = source.FieldNumber;
						do {
							list.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(numK));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(source);
						while(ProtoReader.HasSubValue(WireType.Variant, source))
							list.Add(source.ReadInt32());
						ProtoReader.EndSubItem(token, source);
					}
					break;
				}
				default:
					if (instance == null) {
					proto.t_charge_state newObj = new proto.t_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
		proto.t_charge_state newObj = new proto.t_charge_state();
		ProtoReader.NoteObject(newObj, source);
		instance = newObj;
		}
		return instance;
	}
	
	/// <summary>
	/// Writes seven int fields in field-number order without skipping zeros, so the encoded size
	/// depends on each value's varint length. For example, a goods_num of 300 needs two payload
	/// bytes, while 100 needs one.
	/// </summary>
	static void Write(proto.t_section_charge_state instance, ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(proto.t_section_charge_state))ThrowUnexpectedSubtype(typeof(proto.t_section_charge_state), instance.GetType());
		int num1 = instance.state;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num1, dest);
		int num2 = instance.goods_tid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		int num3 = instance.goods_num;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num3, dest);
		int num4 = instance.charge_acc;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num4, dest);
		int num5 = instance.charge_need;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num5, dest);
		int num6 = instance.expire_time;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num6, dest);
		int num7 = instance.tag;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num7, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Fields may arrive in any order. Each scalar overwrites on repeat, and numbers above 7 or
	/// otherwise unknown are kept as extension data.
	/// </summary>
	static proto.t_section_charge_state Read(proto.t_section_charge_state instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber)
			{
				case 1:
					if (instance == null) {
					proto.t_section_charge_state newObj = new proto.t_section_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).state = source.ReadInt32();
					break;
				case 2:
					if (instance == null) {
					proto.t_section_charge_state newObj = new proto.t_section_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).goods_tid = source.ReadInt32();
					break;
				case 3:
					if (instance == null) {
					proto.t_section_charge_state newObj = new proto.t_section_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).goods_num = source.ReadInt32();
					break;
				case 4:
					if (instance == null) {
					proto.t_section_charge_state newObj = new proto.t_section_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).charge_acc = source.ReadInt32();
					break;
				case 5:
					if (instance == null) {
					proto.t_section_charge_state newObj = new proto.t_section_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).charge_need = source.ReadInt32();
					break;
				case 6:
					if (instance == null) {
					proto.t_section_charge_state newObj = new proto.t_section_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).expire_time = source.ReadInt32();
					break;
				case 7:
					if (instance == null) {
					proto.t_section_charge_state newObj = new proto.t_section_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).tag = source.ReadInt32();
					break;
				default:
					if (instance == null) {
					proto.t_section_charge_state newObj = new proto.t_section_charge_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
		proto.t_section_charge_state newObj = new proto.t_section_charge_state();
		ProtoReader.NoteObject(newObj, source);
		instance = newObj;
		}
		return instance;
	}
	
	/// <summary>
	/// sign_days and gift_got_list are written unpacked like the t_charge_state lists, as fields 3
	/// and 4 with one header per value. The reader below also accepts their packed form.
	/// </summary>
	static void Write(proto.t_player_sign_state instance, ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(proto.t_player_sign_state))ThrowUnexpectedSubtype(typeof(proto.t_player_sign_state), instance.GetType());
		int num1 = instance.month;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num1, dest);
		int num2 = instance.sign_times;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		if(instance.sign_days != null)
		{
		List<int> list = instance.sign_days;
		foreach (Int32 val in list)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		}
		if(instance.gift_got_list != null)
		{
		List<int> list = instance.gift_got_list;
		foreach (Int32 val in list)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Fields 1 and 2 overwrite on repeat. Fields 3 and 4 append to their lists and accept either
	/// list encoding.
	/// </summary>
	static proto.t_player_sign_state Read(proto.t_player_sign_state instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber)
			{
				case 1:
					if (instance == null) {
					proto.t_player_sign_state newObj = new proto.t_player_sign_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).month = source.ReadInt32();
					break;
				case 2:
					if (instance == null) {
					proto.t_player_sign_state newObj = new proto.t_player_sign_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					(instance).sign_times = source.ReadInt32();
					break;
				case 3:
					{
					if (instance == null) {
					proto.t_player_sign_state newObj = new proto.t_player_sign_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					// sign_days uses the same branch on wire type as the other int lists, so both
					// packed and unpacked input work.
					List<int> list = (instance).sign_days;
					if(list == null)
						list = new List<Int32>();
					if(source.WireType != WireType.String) {
						Int32 numK = source.FieldNumber;
						do {
							list.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(numK));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(source);
						while(ProtoReader.HasSubValue(WireType.Variant, source))
							list.Add(source.ReadInt32());
						ProtoReader.EndSubItem(token, source);
					}
					break;
				}
				case 4:
					{
					if (instance == null) {
					proto.t_player_sign_state newObj = new proto.t_player_sign_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					// gift_got_list is handled the same way as sign_days, with values appended
					// after any existing entries.
					List<int> list = (instance).gift_got_list;
					if(list == null)
						list = new List<Int32>();
					if(source.WireType != WireType.String) {
						Int32 numK = source.FieldNumber;
						do {
							list.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(numK));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(source);
						while(ProtoReader.HasSubValue(WireType.Variant, source))
							list.Add(source.ReadInt32());
						ProtoReader.EndSubItem(token, source);
					}
					break;
				}
				default:
					if (instance == null) {
					proto.t_player_sign_state newObj = new proto.t_player_sign_state();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
		proto.t_player_sign_state newObj = new proto.t_player_sign_state();
		ProtoReader.NoteObject(newObj, source);
		instance = newObj;
		}
		return instance;
	}
	
	/// <summary>
	/// The request declares no fields. Write emits only extension data captured by a previous Read,
	/// so an instance without stored extension data adds no fields.
	/// </summary>
	static void Write(proto.m_player_info_tos instance, ProtoWriter dest)
	{
		if(instance.GetType()!=typeof(proto.m_player_info_tos))ThrowUnexpectedSubtype(typeof(proto.m_player_info_tos), instance.GetType());
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Every field number falls into the default branch and is stored as extension data. Empty
	/// input still produces a new instance through the check after the loop.
	/// </summary>
	static proto.m_player_info_tos Read(proto.m_player_info_tos instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber)
			{
				default:
					if (instance == null) {
					proto.m_player_info_tos newObj = new proto.m_player_info_tos();
					ProtoReader.NoteObject(newObj, source);
					instance = newObj;
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
		proto.m_player_info_tos newObj = new proto.m_player_info_tos();
		ProtoReader.NoteObject(newObj, source);
		instance = newObj;
		}
		return instance;
	}
	
}

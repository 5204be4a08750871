/*
 * Encodes and decodes five message types with protobuf-net: shop goods, battle record events,
 * battle record skills, battle records and chat player info. Each type has a Write overload and a
 * Read overload. Write puts the type's fields onto a ProtoWriter in ascending field-number order.
 * Read consumes field headers from a ProtoReader until the current message or sub-item ends.
 * p_battle_record is the only composite type among them: its Write and Read call the event, skill
 * and p_hero overloads for its nested repeated messages, wrapping each one in a length-prefixed
 * sub-item. Fields that Read does not recognise are kept on the instance as extension data and
 * re-emitted at the end of Write, so they survive a read-write round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Meta;
using proto;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Writes a p_shop_goods as seven varint fields numbered 1 to 7. Every int is written even when
    /// it is zero, so an all-zero item still costs two bytes per field. Under the protobuf
    /// encoding, a negative value such as a price of -1 is sign-extended to a ten-byte varint.
    /// Extension data goes last, after field 7.
    /// </summary>
    private static void Write(proto.p_shop_goods p_shop_goods, ProtoWriter writer)
    {
    // Only the exact p_shop_goods type is accepted. An instance of a derived class is sent to
    // ThrowUnexpectedSubtype instead of being written with the base layout, because this overload
    // knows only the base fields.
    if ((object) p_shop_goods.GetType() != typeof (proto.p_shop_goods))
      ThrowUnexpectedSubtype(typeof (proto.p_shop_goods), p_shop_goods.GetType());
    int num1 = p_shop_goods.shop_goods_id;
    // The header encodes (field << 3) | wire type, so field 1 as Variant is the single byte 0x08
    // and field 7 is 0x38.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num1, writer);
    int num2 = p_shop_goods.goods_tid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2, writer);
    int num3 = p_shop_goods.num;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num3, writer);
    int num4 = p_shop_goods.price_type;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num4, writer);
    int num5 = p_shop_goods.price;
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num5, writer);
    int num6 = p_shop_goods.vip_limit;
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num6, writer);
    int num7 = p_shop_goods.discount;
    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num7, writer);
    // Re-emits the fields that the default branch of the matching Read stored on the instance, so
    // a round trip keeps fields this schema does not know.
    ProtoWriter.AppendExtensionData((IExtensible) p_shop_goods, writer);
  }

  /// <summary>
  /// Merges fields from the reader into instance, or into a new p_shop_goods when instance is null.
  /// Fields may arrive in any order. A repeated field number overwrites the earlier value, so the
  /// last occurrence wins, as protobuf merge rules require for scalars.
  /// </summary>
  private static proto.p_shop_goods Read(proto.p_shop_goods instance, ProtoReader reader)
  {
    int field;
    // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, and that
    // is what stops this loop when the record is nested.
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          // The instance is created on the first field and registered with NoteObject before any
          // value is assigned. Every case repeats this check because any field may be the first to
          // arrive.
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_shop_goods()), reader);
          int num1 = reader.ReadInt32();
          instance.shop_goods_id = num1;
          continue;
        case 2:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_shop_goods()), reader);
          int num2 = reader.ReadInt32();
          instance.goods_tid = num2;
          continue;
        case 3:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_shop_goods()), reader);
          int num3 = reader.ReadInt32();
          instance.num = num3;
          continue;
        case 4:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_shop_goods()), reader);
          int num4 = reader.ReadInt32();
          instance.price_type = num4;
          continue;
        case 5:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_shop_goods()), reader);
          int num5 = reader.ReadInt32();
          instance.price = num5;
          continue;
        case 6:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_shop_goods()), reader);
          int num6 = reader.ReadInt32();
          instance.vip_limit = num6;
          continue;
        case 7:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_shop_goods()), reader);
          int num7 = reader.ReadInt32();
          instance.discount = num7;
          continue;
        // Field numbers outside 1..7 are not discarded. They are stored on the instance as
        // extension data, which the matching Write re-emits.
        default:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_shop_goods()), reader);
          reader.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    // A message with no fields before its end still yields a fresh, registered instance, so this
    // method returns a non-null object for every input, including zero bytes.
    if (instance == null)
      ProtoReader.NoteObject((object) (instance = new proto.p_shop_goods()), reader);
    return instance;
  }

  /// <summary>
  /// Writes hero_id as field 1, then each entry of time as its own field-2 record in list order.
  /// This is the unpacked layout: a 0x15 header byte ((2 &lt;&lt; 3) | 5) followed by four
  /// little-endian bytes. A list of three floats therefore costs 15 bytes. A null list writes
  /// nothing, which decodes the same as an empty one.
  /// </summary>
  private static void Write(proto.p_battle_record_event p_battle_record_event, ProtoWriter writer)
  {
    if ((object) p_battle_record_event.GetType() != typeof (proto.p_battle_record_event))
      ThrowUnexpectedSubtype(typeof (proto.p_battle_record_event), p_battle_record_event.GetType());
    int num1 = p_battle_record_event.hero_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num1, writer);
    List<float> time = p_battle_record_event.time;
    if (time != null)
    {
      List<float> list = time;
      int count = list.Count;
      for (int index = 0; index < count; ++index)
      {
        float num2 = list[index];
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(num2, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) p_battle_record_event, writer);
  }

  /// <summary>
  /// Reads hero_id and the time values. Field 2 is accepted both in the unpacked form the Write
  /// above produces and in the packed form, so data from either kind of encoder decodes.
  /// </summary>
  private static proto.p_battle_record_event Read(proto.p_battle_record_event instance, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record_event()), reader);
          int num1 = reader.ReadInt32();
          instance.hero_id = num1;
          continue;
        case 2:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record_event()), reader);
          List<float> time = instance.time;
          if (time == null)
            time = new List<float>();
          // Any wire type other than String means unpacked floats, each with its own header. The
          // do-while reads the current value, then TryReadFieldHeader consumes the next header
          // only if it has the same field number. A run of adjacent field-2 entries is read in one
          // pass, and any other header is left for the outer loop.
          if (reader.WireType != WireType.String)
          {
            int fieldNumber = reader.FieldNumber;
            do
            {
              time.Add(reader.ReadSingle());
            }
            while (reader.TryReadFieldHeader(fieldNumber));
          }
          else
          {
            // Packed form: one length-delimited block holding only the raw four-byte floats.
            // StartSubItem limits the reader to that length, HasSubValue reports whether bytes
            // remain, and EndSubItem restores the outer limit. For [1.5, 2.0] the block is 0x12, a
            // length byte of 8, then eight bytes read as two values.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
              time.Add(reader.ReadSingle());
            ProtoReader.EndSubItem(token, reader);
          }
          continue;
        default:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record_event()), reader);
          reader.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
      ProtoReader.NoteObject((object) (instance = new proto.p_battle_record_event()), reader);
    return instance;
  }

  /// <summary>
  /// Same layout as the event writer, plus a second repeated field. hero_id is field 1, each
  /// skill_id is an unpacked varint under field 2, and each time entry is an unpacked float under
  /// field 3. The two lists are written independently; nothing here requires them to have equal
  /// length or pairs their entries.
  /// </summary>
  private static void Write(proto.p_battle_record_skill p_battle_record_skill, ProtoWriter writer)
  {
    if ((object) p_battle_record_skill.GetType() != typeof (proto.p_battle_record_skill))
      ThrowUnexpectedSubtype(typeof (proto.p_battle_record_skill), p_battle_record_skill.GetType());
    int num1 = p_battle_record_skill.hero_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num1, writer);
    // A null skill_id list and an empty one both emit no field 2, so they are indistinguishable on
    // the wire.
    List<int> skillId = p_battle_record_skill.skill_id;
    if (skillId != null)
    {
      List<int> list = skillId;
      int count = list.Count;
      for (int index = 0; index < count; ++index)
      {
        int num2 = list[index];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
      }
    }
    List<float> time = p_battle_record_skill.time;
    if (time != null)
    {
      List<float> list = time;
      int count = list.Count;
      for (int index = 0; index < count; ++index)
      {
        float num2 = list[index];
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(num2, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) p_battle_record_skill, writer);
  }

  /// <summary>
  /// Reads hero_id, skill_id and time. Both repeated fields accept packed and unpacked input. If
  /// entries of one field are split into several runs by other fields, each run is handled by a
  /// separate visit to the same case, reading its values in wire order.
  /// </summary>
  private static proto.p_battle_record_skill Read(proto.p_battle_record_skill instance, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record_skill()), reader);
          int num1 = reader.ReadInt32();
          instance.hero_id = num1;
          continue;
        case 2:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record_skill()), reader);
          List<int> skillId = instance.skill_id;
          if (skillId == null)
            skillId = new List<int>();
          // Unpacked ints arrive as separate Variant records. A header for any other field ends
          // the run without being consumed.
          if (reader.WireType != WireType.String)
          {
            int fieldNumber = reader.FieldNumber;
            do
            {
              skillId.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(fieldNumber));
          }
          else
          {
            // In the packed form the varints are concatenated without headers inside one length
            // prefix, and HasSubValue(Variant) keeps reading until that length is used up. For
            // example, skill ids 5 and 300 occupy 0x05, then 0xAC 0x02: three bytes in all.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader))
              skillId.Add(reader.ReadInt32());
            ProtoReader.EndSubItem(token, reader);
          }
          continue;
        case 3:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record_skill()), reader);
          List<float> time = instance.time;
          if (time == null)
            time = new List<float>();
          // The time floats get the same dual handling, with Fixed32 as the expected packed
          // element type.
          if (reader.WireType != WireType.String)
          {
            int fieldNumber = reader.FieldNumber;
            do
            {
              time.Add(reader.ReadSingle());
            }
            while (reader.TryReadFieldHeader(fieldNumber));
          }
          else
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
              time.Add(reader.ReadSingle());
            ProtoReader.EndSubItem(token, reader);
          }
          continue;
        default:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record_skill()), reader);
          reader.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
      ProtoReader.NoteObject((object) (instance = new proto.p_battle_record_skill()), reader);
    return instance;
  }

  /// <summary>
  /// Writes a p_battle_record in field order 1 to 17. The eleven int fields are always written, and
  /// attacker_nick and defender_nick are left out when null. The four lists attacker_heros,
  /// defender_heros, event_list and skill_list become one length-delimited field per element, each
  /// written by the matching Write overload inside a sub-item.
  /// </summary>
  private static void Write(proto.p_battle_record p_battle_record, ProtoWriter writer)
  {
    if ((object) p_battle_record.GetType() != typeof (proto.p_battle_record))
      ThrowUnexpectedSubtype(typeof (proto.p_battle_record), p_battle_record.GetType());
    int num1 = p_battle_record.record_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num1, writer);
    int num2 = p_battle_record.type;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2, writer);
    int num3 = p_battle_record.battle_result;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num3, writer);
    int num4 = p_battle_record.attacker_id;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num4, writer);
    // A null nick writes no field 5 at all. An empty string writes header 0x2A and a zero length,
    // so on reading it arrives as an empty string, while the null case leaves attacker_nick
    // untouched.
    string attackerNick = p_battle_record.attacker_nick;
    if (attackerNick != null)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      ProtoWriter.WriteString(attackerNick, writer);
    }
    int num5 = p_battle_record.attacker_level;
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num5, writer);
    int num6 = p_battle_record.attacker_avatar;
    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num6, writer);
    int num7 = p_battle_record.defender_id;
    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num7, writer);
    string defenderNick = p_battle_record.defender_nick;
    if (defenderNick != null)
    {
      ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
      ProtoWriter.WriteString(defenderNick, writer);
    }
    int num8 = p_battle_record.defender_level;
    ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num8, writer);
    int num9 = p_battle_record.defender_avatar;
    ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num9, writer);
    int num10 = p_battle_record.time;
    // (12 << 3) | 0 gives the one-byte header 0x60. Like the other ints, time is written even when
    // it is zero.
    ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num10, writer);
    // Each attacker hero becomes its own field-13 record. StartSubItem reserves the length prefix,
    // the p_hero overload writes the body, and EndSubItem fills in the length. The three calls
    // must stay paired and in this order, or the prefix and the body will disagree.
    List<proto.p_hero> attackerHeros = p_battle_record.attacker_heros;
    if (attackerHeros != null)
    {
      // The list is walked with its enumerator, so changing attacker_heros during the write makes
      // List<T> throw InvalidOperationException. The finally block disposes the enumerator even
      // when a nested Write throws.
      List<proto.p_hero>.Enumerator enumerator = attackerHeros.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          proto.p_hero current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem((object) current, writer);
          Write(current, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    List<proto.p_hero> defenderHeros = p_battle_record.defender_heros;
    if (defenderHeros != null)
    {
      // defender_heros uses the same per-element sub-item framing as the attacker list, under
      // field 14.
      List<proto.p_hero>.Enumerator enumerator = defenderHeros.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          proto.p_hero current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem((object) current, writer);
          Write(current, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    // seed is written as field 15, after both hero lists, which keeps the fields in ascending
    // order.
    int num11 = p_battle_record.seed;
    ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num11, writer);
    List<proto.p_battle_record_event> eventList = p_battle_record.event_list;
    if (eventList != null)
    {
      List<proto.p_battle_record_event> list = eventList;
      int count = list.Count;
      for (int index = 0; index < count; ++index)
      {
        proto.p_battle_record_event instance = list[index];
        // From field 16 on, the header no longer fits in one byte: (16 << 3) | 2 = 130 is written
        // as the varint 0x82 0x01.
        ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) instance, writer);
        Write(instance, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    List<proto.p_battle_record_skill> skillList = p_battle_record.skill_list;
    if (skillList != null)
    {
      List<proto.p_battle_record_skill> list = skillList;
      int count = list.Count;
      for (int index = 0; index < count; ++index)
      {
        proto.p_battle_record_skill instance = list[index];
        // Skill records go under field 17 in list order, with each element framed like the event
        // records above.
        ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) instance, writer);
        Write(instance, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) p_battle_record, writer);
  }

  /// <summary>
  /// Merges a p_battle_record from the reader into instance, creating one when it is null. Scalars
  /// and strings take the last value seen. Each repeated message field reads one nested object per
  /// record through the Read overload for its type.
  /// </summary>
  private static proto.p_battle_record Read(proto.p_battle_record instance, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num1 = reader.ReadInt32();
          instance.record_id = num1;
          continue;
        case 2:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num2 = reader.ReadInt32();
          instance.type = num2;
          continue;
        case 3:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num3 = reader.ReadInt32();
          instance.battle_result = num3;
          continue;
        case 4:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num4 = reader.ReadInt32();
          instance.attacker_id = num4;
          continue;
        case 5:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          // A null string from the reader leaves attacker_nick unchanged. Any non-null value,
          // including an empty one, replaces it.
          string str1 = reader.ReadString();
          if (str1 != null)
          {
            instance.attacker_nick = str1;
            continue;
          }
          continue;
        case 6:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num5 = reader.ReadInt32();
          instance.attacker_level = num5;
          continue;
        case 7:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num6 = reader.ReadInt32();
          instance.attacker_avatar = num6;
          continue;
        case 8:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num7 = reader.ReadInt32();
          instance.defender_id = num7;
          continue;
        case 9:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          string str2 = reader.ReadString();
          if (str2 != null)
          {
            instance.defender_nick = str2;
            continue;
          }
          continue;
        case 10:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num8 = reader.ReadInt32();
          instance.defender_level = num8;
          continue;
        case 11:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num9 = reader.ReadInt32();
          instance.defender_avatar = num9;
          continue;
        case 12:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num10 = reader.ReadInt32();
          instance.time = num10;
          continue;
        case 13:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          List<proto.p_hero> attackerHeros = instance.attacker_heros;
          if (attackerHeros == null)
            attackerHeros = new List<proto.p_hero>();
          // Each field-13 record is a length-delimited p_hero. The do-while reads one hero, then
          // TryReadFieldHeader pulls in the next header only if it is field 13 again, so adjacent
          // heroes are read in one pass. A different header ends the run and returns control to
          // the outer switch.
          int fieldNumber1 = reader.FieldNumber;
          do
          {
            List<proto.p_hero> list = attackerHeros;
            // StartSubItem confines the nested Read to this record's length, so the p_hero reader
            // stops when its ReadFieldHeader returns 0. EndSubItem then moves the outer reader
            // past the record. Passing null makes the nested Read build a new hero instead of
            // merging into an existing one.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            proto.p_hero instance1 = Read((proto.p_hero) null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(instance1);
          }
          while (reader.TryReadFieldHeader(fieldNumber1));
          continue;
        case 14:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          List<proto.p_hero> defenderHeros = instance.defender_heros;
          if (defenderHeros == null)
            defenderHeros = new List<proto.p_hero>();
          // Defender heroes use the same framing and loop as field 13.
          int fieldNumber2 = reader.FieldNumber;
          do
          {
            List<proto.p_hero> list = defenderHeros;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            proto.p_hero instance1 = Read((proto.p_hero) null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(instance1);
          }
          while (reader.TryReadFieldHeader(fieldNumber2));
          continue;
        case 15:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          int num11 = reader.ReadInt32();
          instance.seed = num11;
          continue;
        case 16:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          List<proto.p_battle_record_event> eventList = instance.event_list;
          if (eventList == null)
            eventList = new List<proto.p_battle_record_event>();
          // Events here, and skills in the next case, follow the same pattern, passing each record
          // to the event or skill Read above. These fields are handled only in unpacked form,
          // because packing applies only to scalar types.
          int fieldNumber3 = reader.FieldNumber;
          do
          {
            List<proto.p_battle_record_event> list = eventList;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            proto.p_battle_record_event instance1 = Read((proto.p_battle_record_event) null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(instance1);
          }
          while (reader.TryReadFieldHeader(fieldNumber3));
          continue;
        case 17:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          List<proto.p_battle_record_skill> skillList = instance.skill_list;
          if (skillList == null)
            skillList = new List<proto.p_battle_record_skill>();
          int fieldNumber4 = reader.FieldNumber;
          do
          {
            List<proto.p_battle_record_skill> list = skillList;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            proto.p_battle_record_skill instance1 = Read((proto.p_battle_record_skill) null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(instance1);
          }
          while (reader.TryReadFieldHeader(fieldNumber4));
          continue;
        default:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
          reader.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
      ProtoReader.NoteObject((object) (instance = new proto.p_battle_record()), reader);
    return instance;
  }

  /// <summary>
  /// Writes chat player info. player_id, level and avatar are varint fields 1, 2 and 4. nick and
  /// guild_name are length-delimited fields 3 and 5, skipped when null, so a null guild_name leaves
  /// no field 5 on the wire.
  /// </summary>
  private static void Write(proto.t_chat_player_info t_chat_player_info, ProtoWriter writer)
  {
    if ((object) t_chat_player_info.GetType() != typeof (proto.t_chat_player_info))
      ThrowUnexpectedSubtype(typeof (proto.t_chat_player_info), t_chat_player_info.GetType());
    int num1 = t_chat_player_info.player_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num1, writer);
    int num2 = t_chat_player_info.level;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2, writer);
    string nick = t_chat_player_info.nick;
    if (nick != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(nick, writer);
    }
    int num3 = t_chat_player_info.avatar;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num3, writer);
    string guildName = t_chat_player_info.guild_name;
    if (guildName != null)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      ProtoWriter.WriteString(guildName, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) t_chat_player_info, writer);
  }

  /// <summary>
  /// Reads the same five fields into instance, or into a new t_chat_player_info. Unknown fields go
  /// to extension data. Strings replace the current value only when the reader returns a non-null
  /// string.
  /// </summary>
  private static proto.t_chat_player_info Read(proto.t_chat_player_info instance, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.t_chat_player_info()), reader);
          int num1 = reader.ReadInt32();
          instance.player_id = num1;
          continue;
        case 2:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.t_chat_player_info()), reader);
          int num2 = reader.ReadInt32();
          instance.level = num2;
          continue;
        case 3:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.t_chat_player_info()), reader);
          string str1 = reader.ReadString();
          if (str1 != null)
          {
            instance.nick = str1;
            continue;
          }
          continue;
        case 4:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.t_chat_player_info()), reader);
          int num3 = reader.ReadInt32();
          instance.avatar = num3;
          continue;
        case 5:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.t_chat_player_info()), reader);
          string str2 = reader.ReadString();
          if (str2 != null)
          {
            instance.guild_name = str2;
            continue;
          }
          continue;
        default:
          if (instance == null)
            ProtoReader.NoteObject((object) (instance = new proto.t_chat_player_info()), reader);
          reader.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    // As in the other Read overloads, an input with no fields still returns a new, registered
    // instance with every field at its default.
    if (instance == null)
      ProtoReader.NoteObject((object) (instance = new proto.t_chat_player_info()), reader);
    return instance;
  }
}

public sealed partial class ProtoModelSerializerCreator : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Decodes m_player_sign_get_treasure_toc one field at a time until ReadFieldHeader returns 0.
  /// That happens at the end of the stream or at the end of the enclosing length-limited sub-item.
  /// The object is created lazily when the first field arrives. A caller passing null therefore
  /// gets a new object back, and a caller passing an existing object has the decoded fields merged
  /// into it.
  /// </summary>
  private static global::proto.m_player_sign_get_treasure_toc Read(global::proto.m_player_sign_get_treasure_toc instance, global::ProtoBuf.ProtoReader source) {
    // One token variable serves both repeated cases. Each StartSubItem is paired with its
    // EndSubItem before the variable is reused, so two sub-items are never open on it at once.
    global::ProtoBuf.SubItemToken _token_ = new global::ProtoBuf.SubItemToken();
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (instance == null) {
            instance = new global::proto.m_player_sign_get_treasure_toc();
            // NoteObject registers the new object with the reader straight after construction,
            // before any field is assigned. Every case repeats this create-and-note block because
            // any field number may be the first to arrive.
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // Scalar int fields are simply overwritten, so if field 1 appears twice in the input the
          // later value is the one kept.
          instance.result = source.ReadInt32();
          continue;
        case 2:
          if (instance == null) {
            instance = new global::proto.m_player_sign_get_treasure_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // The element type p_player is decoded by its own Read overload in this class, called
          // once per element below.
          global::System.Collections.Generic.List<proto.p_player> list2 = instance.player_change;
          if (list2 == null) 
            list2 = new global::System.Collections.Generic.List<proto.p_player>();
          // Records the number of the header just consumed so the do-while loop knows which
          // following header counts as another element of this same repeated field.
          int _fieldNumber2 = source.FieldNumber;
          do {{
            // Each element is a length-prefixed nested message. StartSubItem reads the length and
            // limits the reader to it, so the nested Read stops when ReadFieldHeader returns 0 at
            // that limit. EndSubItem then restores the outer limit.
            _token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Passing null makes the nested Read allocate a fresh p_player for every element
            // rather than merging into an earlier one.
            global::proto.p_player item2 = global::ProtoModelSerializerCreator.Read((global::proto.p_player) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(_token_, source);
            list2.Add(item2);
          }} while (source.TryReadFieldHeader(_fieldNumber2));
          continue;
        case 3:
          if (instance == null) {
            instance = new global::proto.m_player_sign_get_treasure_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // Same repeated-message pattern as field 2, here for t_player_sign_state elements under
          // field 3.
          global::System.Collections.Generic.List<proto.t_player_sign_state> list3 = instance.sign_state;
          if (list3 == null) 
            list3 = new global::System.Collections.Generic.List<proto.t_player_sign_state>();
          // Field number 3 is the value that keeps the loop below running.
          int _fieldNumber3 = source.FieldNumber;
          do {{
            _token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each state entry is decoded into a new object because null is passed to the nested
            // Read.
            global::proto.t_player_sign_state item3 = global::ProtoModelSerializerCreator.Read((global::proto.t_player_sign_state) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(_token_, source);
            list3.Add(item3);
          }} while (source.TryReadFieldHeader(_fieldNumber3));
          continue;
        case 4:
          if (instance == null) {
            instance = new global::proto.m_player_sign_get_treasure_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // treasure_id is read as a plain Int32 varint and overwrites any earlier value.
          instance.treasure_id = source.ReadInt32();
          continue;
        default:
          if (instance == null) {
            instance = new global::proto.m_player_sign_get_treasure_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // Unknown field numbers are not discarded. AppendExtensionData stores the raw field on
          // the object, so a Write for the same type can emit it again.
          source.AppendExtensionData(instance);
          continue;
      }
    }
    // Reached only when no field was read, for example on zero-length input. The empty object is
    // still created and noted, so a null argument never produces a null result.
    if (instance == null) {
      instance = new global::proto.m_player_sign_get_treasure_toc();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  
  /// <summary>
  /// Serializes t_mail_goods_one as two varint fields. The t_mail_one writer below embeds it as a
  /// length-prefixed sub-item under field 7.
  /// </summary>
  private static void Write(global::proto.t_mail_goods_one instance, global::ProtoBuf.ProtoWriter dest) {
    // Compares exact runtime types, so an instance of a subclass is rejected through
    // ThrowUnexpectedSubtype instead of being written with this type's layout.
    if ((object)(instance.GetType()) != typeof(global::proto.t_mail_goods_one)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.t_mail_goods_one), instance.GetType());
    }
    global::System.Int32 val1 = instance.goods_tid;
    // Both ints are written even when they are zero. For example, goods_tid 5 becomes the header
    // byte 0x08, that is (1<<3)|0 for Variant, followed by 0x05. goods_num 3 becomes 0x10 0x03.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    global::System.Int32 val2 = instance.goods_num;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    // Placed after the known fields, so anything Read kept as extension data is emitted again at
    // the end of the message body.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  /// <summary>
  /// Accepts fields 1 and 2 in any order because each case is independent. Every other number falls
  /// to the default branch and is kept as extension data.
  /// </summary>
  private static global::proto.t_mail_goods_one Read(global::proto.t_mail_goods_one instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (instance == null) {
            instance = new global::proto.t_mail_goods_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.goods_tid = source.ReadInt32();
          continue;
        case 2:
          if (instance == null) {
            instance = new global::proto.t_mail_goods_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.goods_num = source.ReadInt32();
          continue;
        default:
          if (instance == null) {
            instance = new global::proto.t_mail_goods_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null) {
      instance = new global::proto.t_mail_goods_one();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  
  /// <summary>
  /// Writes t_mail_one in field-number order from 1 to 11. Ints are always written, strings only
  /// when non-null, and mail_goods as repeated nested messages.
  /// </summary>
  private static void Write(global::proto.t_mail_one instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object)(instance.GetType()) != typeof(global::proto.t_mail_one)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.t_mail_one), instance.GetType());
    }
    global::System.Int32 val1 = instance.id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    global::System.String val2 = instance.from;
    // A null string omits field 2 entirely, and the reader then leaves `from` as it was. An empty
    // string is still written, as a zero-length field.
    if (val2 != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
    }
    global::System.String val3 = instance.title;
    // Same null rule for title under field 3.
    if (val3 != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
    }
    global::System.String val4 = instance.content;
    // Same null rule for content under field 4.
    if (val4 != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
    }
    global::System.Int32 val5 = instance.gold;
    // gold and coin are written unconditionally, so a zero amount still costs two bytes each: the
    // header and 0x00.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
    global::System.Int32 val6 = instance.coin;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
    {
      global::System.Collections.Generic.List<global::proto.t_mail_goods_one> expVal = instance.mail_goods;
      // A null or empty mail_goods writes nothing for field 7. Otherwise each element gets its own
      // header. For example, two goods yield two separate 0x3A headers, (7<<3)|2, each followed by
      // a length-prefixed t_mail_goods_one.
      if (expVal != null) {
        global::System.Collections.Generic.List<global::proto.t_mail_goods_one> expVal2 = expVal;
        foreach (global::proto.t_mail_goods_one expValItem in expVal2) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
          global::System.Object __key1 = expValItem;
          // StartSubItem with the length-delimited wire type lets the nested fields be written
          // before their length is known. EndSubItem must follow the nested Write so the length
          // prefix can be completed.
          global::ProtoBuf.SubItemToken __token1 = global::ProtoBuf.ProtoWriter.StartSubItem(__key1, dest);
          // Resolves to the t_mail_goods_one overload above, which repeats the exact-type check on
          // each element.
          global::ProtoModelSerializerCreator.Write(expValItem, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(__token1, dest);
        }
      }
    }
    global::System.Int32 val7 = instance.is_read;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
    // Time values are Int32 varints. A non-negative value up to 127 takes one byte, while any
    // negative value takes ten bytes because it is sign-extended to 64 bits on the wire.
    global::System.Int32 val8 = instance.expire_time;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
    global::System.Int32 val9 = instance.send_time;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val9, dest);
    global::System.Int32 val10 = instance.mail_type;
    // Field 11 is the highest number in this message; its header byte is 0x58, (11<<3)|0.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val10, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  /// <summary>
  /// Decodes t_mail_one with one case for each field the matching Write emits. Field 7 reads
  /// repeated t_mail_goods_one sub-items with the same consecutive-header loop used in the treasure
  /// reader.
  /// </summary>
  private static global::proto.t_mail_one Read(global::proto.t_mail_one instance, global::ProtoBuf.ProtoReader source) {
    global::ProtoBuf.SubItemToken _token_ = new global::ProtoBuf.SubItemToken();
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.id = source.ReadInt32();
          continue;
        case 2:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::System.String trysetval3;
          // The value is assigned only when ReadString returns non-null, so on a merged object a
          // field 2 that yields null leaves the existing `from` in place.
          if ((trysetval3 = source.ReadString()) != null)
            instance.from = trysetval3;
          continue;
        case 3:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::System.String trysetval4;
          // Same guarded assignment for title.
          if ((trysetval4 = source.ReadString()) != null)
            instance.title = trysetval4;
          continue;
        case 4:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::System.String trysetval5;
          // Same guarded assignment for content.
          if ((trysetval5 = source.ReadString()) != null)
            instance.content = trysetval5;
          continue;
        case 5:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.gold = source.ReadInt32();
          continue;
        case 6:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.coin = source.ReadInt32();
          continue;
        case 7:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::System.Collections.Generic.List<proto.t_mail_goods_one> list7 = instance.mail_goods;
          if (list7 == null) 
            list7 = new global::System.Collections.Generic.List<proto.t_mail_goods_one>();
          // Field number 7 is the one that continues the goods loop. Goods entries separated by
          // other fields come back through case 7 again.
          int _fieldNumber = source.FieldNumber;
          do {{
            _token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // A fresh goods object is created for each entry because null is passed. The nested
            // Read stops at the sub-item's length limit, not at the end of the mail.
            global::proto.t_mail_goods_one item7 = global::ProtoModelSerializerCreator.Read((global::proto.t_mail_goods_one) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(_token_, source);
            list7.Add(item7);
          }} while (source.TryReadFieldHeader(_fieldNumber));
          continue;
        case 8:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // is_read is stored as the raw Int32 from the stream; no range is enforced here.
          instance.is_read = source.ReadInt32();
          continue;
        case 9:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.expire_time = source.ReadInt32();
          continue;
        case 10:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // send_time and expire_time are decoded independently, so their relative order is not
          // checked by this reader.
          instance.send_time = source.ReadInt32();
          continue;
        case 11:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.mail_type = source.ReadInt32();
          continue;
        default:
          if (instance == null) {
            instance = new global::proto.t_mail_one();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // Field numbers above 11, or any other unlisted number, are preserved here rather than
          // dropped.
          source.AppendExtensionData(instance);
          continue;
      }
    }
    // An empty input still yields a fresh, noted t_mail_one whose ints keep their default values.
    if (instance == null) {
      instance = new global::proto.t_mail_one();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  
  /// <summary>
  /// m_mail_list_tos has no known fields, so only the type check runs and any retained extension
  /// data is written. An instance without extension data produces an empty message body.
  /// </summary>
  private static void Write(global::proto.m_mail_list_tos instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object)(instance.GetType()) != typeof(global::proto.m_mail_list_tos)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_mail_list_tos), instance.GetType());
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  /// <summary>
  /// Has only a default branch, so every field present in the input is kept as extension data. An
  /// empty stream yields a new empty object.
  /// </summary>
  private static global::proto.m_mail_list_tos Read(global::proto.m_mail_list_tos instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (instance == null) {
            instance = new global::proto.m_mail_list_tos();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null) {
      instance = new global::proto.m_mail_list_tos();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  
  /// <summary>
  /// Writes mail_list as repeated field 1, each entry a length-prefixed t_mail_one from the writer
  /// above. That writer nests its own goods, so each goods entry sits two sub-items deep.
  /// </summary>
  private static void Write(global::proto.m_mail_list_toc instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object)(instance.GetType()) != typeof(global::proto.m_mail_list_toc)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_mail_list_toc), instance.GetType());
    }
    {
      global::System.Collections.Generic.List<global::proto.t_mail_one> expVal = instance.mail_list;
      if (expVal != null) {
        global::System.Collections.Generic.List<global::proto.t_mail_one> expVal2 = expVal;
        foreach (global::proto.t_mail_one expValItem in expVal2) {
          // The header byte 0x0A, (1<<3)|2, precedes every mail in the list, and a null or empty
          // list writes no field 1 at all.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::System.Object __key1 = expValItem;
          global::ProtoBuf.SubItemToken __token1 = global::ProtoBuf.ProtoWriter.StartSubItem(__key1, dest);
          global::ProtoModelSerializerCreator.Write(expValItem, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(__token1, dest);
        }
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  private static global::proto.m_mail_list_toc Read(global::proto.m_mail_list_toc instance, global::ProtoBuf.ProtoReader source) {
    global::ProtoBuf.SubItemToken _token_ = new global::ProtoBuf.SubItemToken();
    int num;
    // The loop ends at the end of the stream, since this message is normally read at top level and
    // not as a sub-item.
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (instance == null) {
            instance = new global::proto.m_mail_list_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::System.Collections.Generic.List<proto.t_mail_one> list1 = instance.mail_list;
          if (list1 == null) 
            list1 = new global::System.Collections.Generic.List<proto.t_mail_one>();
          // Field number 1 is the value that keeps the mail loop below running.
          int _fieldNumber = source.FieldNumber;
          do {{
            _token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Recurses into the t_mail_one reader, which opens its own sub-items for goods.
            // EndSubItem here then expects the reader to be exactly at the end of this mail's
            // length.
            global::proto.t_mail_one item1 = global::ProtoModelSerializerCreator.Read((global::proto.t_mail_one) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(_token_, source);
            list1.Add(item1);
          }} while (source.TryReadFieldHeader(_fieldNumber));
          continue;
        default:
          if (instance == null) {
            instance = new global::proto.m_mail_list_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null) {
      instance = new global::proto.m_mail_list_toc();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  
  /// <summary>
  /// Single-field request: id is written under field 1 even when it is 0, as 0x08 0x00, rather than
  /// being omitted.
  /// </summary>
  private static void Write(global::proto.m_mail_read_tos instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object)(instance.GetType()) != typeof(global::proto.m_mail_read_tos)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_mail_read_tos), instance.GetType());
    }
    global::System.Int32 val1 = instance.id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  private static global::proto.m_mail_read_tos Read(global::proto.m_mail_read_tos instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (instance == null) {
            instance = new global::proto.m_mail_read_tos();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // A repeated field 1 overwrites id, so the last one read wins.
          instance.id = source.ReadInt32();
          continue;
        default:
          if (instance == null) {
            instance = new global::proto.m_mail_read_tos();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null) {
      instance = new global::proto.m_mail_read_tos();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  
  /// <summary>
  /// Writes result, id and is_del as fields 1, 2 and 3. All three are always present because they
  /// are plain ints.
  /// </summary>
  private static void Write(global::proto.m_mail_read_toc instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object)(instance.GetType()) != typeof(global::proto.m_mail_read_toc)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_mail_read_toc), instance.GetType());
    }
    global::System.Int32 val1 = instance.result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    global::System.Int32 val2 = instance.id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    global::System.Int32 val3 = instance.is_del;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  /// <summary>
  /// Mirrors the writer's three fields. Any other number is kept as extension data, so a field
  /// added by a newer sender is carried through rather than lost.
  /// </summary>
  private static global::proto.m_mail_read_toc Read(global::proto.m_mail_read_toc instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (instance == null) {
            instance = new global::proto.m_mail_read_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.result = source.ReadInt32();
          continue;
        case 2:
          if (instance == null) {
            instance = new global::proto.m_mail_read_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.id = source.ReadInt32();
          continue;
        case 3:
          if (instance == null) {
            instance = new global::proto.m_mail_read_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // is_del is stored as the raw Int32; this reader does not interpret its value.
          instance.is_del = source.ReadInt32();
          continue;
        default:
          if (instance == null) {
            instance = new global::proto.m_mail_read_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null) {
      instance = new global::proto.m_mail_read_toc();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  
  /// <summary>
  /// Same single-id layout as the read request: field 1 only, always written.
  /// </summary>
  private static void Write(global::proto.m_mail_get_attachment_tos instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object)(instance.GetType()) != typeof(global::proto.m_mail_get_attachment_tos)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_mail_get_attachment_tos), instance.GetType());
    }
    global::System.Int32 val1 = instance.id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  private static global::proto.m_mail_get_attachment_tos Read(global::proto.m_mail_get_attachment_tos instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (instance == null) {
            instance = new global::proto.m_mail_get_attachment_tos();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // The id read here overwrites any value already on a merged object.
          instance.id = source.ReadInt32();
          continue;
        default:
          if (instance == null) {
            instance = new global::proto.m_mail_get_attachment_tos();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null) {
      instance = new global::proto.m_mail_get_attachment_tos();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  
  /// <summary>
  /// Writes fields 1, 2, 3 and 5; nothing is written under number 4.
  /// </summary>
  private static void Write(global::proto.m_mail_get_attachment_toc instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object)(instance.GetType()) != typeof(global::proto.m_mail_get_attachment_toc)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_mail_get_attachment_toc), instance.GetType());
    }
    global::System.Int32 val1 = instance.result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    global::System.Int32 val2 = instance.id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    {
      // The player list follows the same rule as the other repeated messages: a null or empty list
      // writes nothing, and each p_player gets its own field 3 header and length prefix.
      global::System.Collections.Generic.List<global::proto.p_player> expVal = instance.player;
      if (expVal != null) {
        global::System.Collections.Generic.List<global::proto.p_player> expVal2 = expVal;
        foreach (global::proto.p_player expValItem in expVal2) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
          global::System.Object __key1 = expValItem;
          global::ProtoBuf.SubItemToken __token1 = global::ProtoBuf.ProtoWriter.StartSubItem(__key1, dest);
          global::ProtoModelSerializerCreator.Write(expValItem, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(__token1, dest);
        }
      }
    }
    global::System.Int32 val3 = instance.is_del;
    // is_del goes out under field 5, header byte 0x28, (5<<3)|0, matching case 5 in the reader
    // below.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  /// <summary>
  /// Cases cover 1, 2, 3 and 5. A field 4 arriving in the input matches no case and ends up as
  /// extension data through the default branch.
  /// </summary>
  private static global::proto.m_mail_get_attachment_toc Read(global::proto.m_mail_get_attachment_toc instance, global::ProtoBuf.ProtoReader source) {
    global::ProtoBuf.SubItemToken _token_ = new global::ProtoBuf.SubItemToken();
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (instance == null) {
            instance = new global::proto.m_mail_get_attachment_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.result = source.ReadInt32();
          continue;
        case 2:
          if (instance == null) {
            instance = new global::proto.m_mail_get_attachment_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          instance.id = source.ReadInt32();
          continue;
        case 3:
          if (instance == null) {
            instance = new global::proto.m_mail_get_attachment_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::System.Collections.Generic.List<proto.p_player> list3 = instance.player;
          if (list3 == null) 
            list3 = new global::System.Collections.Generic.List<proto.p_player>();
          // Field number 3 is the value that keeps the player loop below running.
          int _fieldNumber = source.FieldNumber;
          do {{
            _token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Uses the same p_player reader as the treasure message, with null so each element is
            // a new object.
            global::proto.p_player item3 = global::ProtoModelSerializerCreator.Read((global::proto.p_player) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(_token_, source);
            list3.Add(item3);
          }} while (source.TryReadFieldHeader(_fieldNumber));
          continue;
        case 5:
          if (instance == null) {
            instance = new global::proto.m_mail_get_attachment_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // Read from field 5 to match the writer's numbering.
          instance.is_del = source.ReadInt32();
          continue;
        default:
          if (instance == null) {
            instance = new global::proto.m_mail_get_attachment_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null) {
      instance = new global::proto.m_mail_get_attachment_toc();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  
  /// <summary>
  /// mail is a single optional nested message. Null writes nothing; otherwise one field 1 header is
  /// followed by a length-prefixed t_mail_one.
  /// </summary>
  private static void Write(global::proto.m_mail_has_new_toc instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object)(instance.GetType()) != typeof(global::proto.m_mail_has_new_toc)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_mail_has_new_toc), instance.GetType());
    }
    {
      global::proto.t_mail_one expVal = instance.mail;
      if (expVal != null) {
        global::proto.t_mail_one expValItem = expVal;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::System.Object __key1 = expValItem;
        global::ProtoBuf.SubItemToken __token1 = global::ProtoBuf.ProtoWriter.StartSubItem(__key1, dest);
        global::ProtoModelSerializerCreator.Write(expValItem, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token1, dest);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  private static global::proto.m_mail_has_new_toc Read(global::proto.m_mail_has_new_toc instance, global::ProtoBuf.ProtoReader source) {
    global::ProtoBuf.SubItemToken _token_ = new global::ProtoBuf.SubItemToken();
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (instance == null) {
            instance = new global::proto.m_mail_has_new_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // Unlike the list cases, the existing mail object is passed to the nested Read. A second
          // field 1 therefore merges into the same t_mail_one, and its scalar fields take the
          // later values.
          global::proto.t_mail_one expVal1 = instance.mail;
          _token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::proto.t_mail_one trysetval1 = global::ProtoModelSerializerCreator.Read(expVal1, source);
          global::ProtoBuf.ProtoReader.EndSubItem(_token_, source);
          // When instance.mail was null, the nested Read allocates a new object, and that object
          // is stored here.
          if (trysetval1 != null)
            instance.mail = trysetval1;
          continue;
        default:
          if (instance == null) {
            instance = new global::proto.m_mail_has_new_toc();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null) {
      instance = new global::proto.m_mail_has_new_toc();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  
  /// <summary>
  /// Request with no known fields. As with the mail list request, only extension data can appear in
  /// the output.
  /// </summary>
  private static void Write(global::proto.m_hero_get_hero_list_tos instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object)(instance.GetType()) != typeof(global::proto.m_hero_get_hero_list_tos)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_hero_get_hero_list_tos), instance.GetType());
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  /// <summary>
  /// Every field read is kept as extension data, and the block after the loop guarantees a non-null
  /// result for empty input.
  /// </summary>
  private static global::proto.m_hero_get_hero_list_tos Read(global::proto.m_hero_get_hero_list_tos instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (instance == null) {
            instance = new global::proto.m_hero_get_hero_list_tos();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null) {
      instance = new global::proto.m_hero_get_hero_list_tos();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
}

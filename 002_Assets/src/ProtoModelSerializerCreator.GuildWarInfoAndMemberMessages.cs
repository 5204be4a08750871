/*
 * Encodes and decodes the guild-war request and response messages of the proto namespace in the
 * protobuf wire format, as static Write and Read overloads on the partial
 * ProtoModelSerializerCreator type model. Each Write first rejects subclasses. It then emits
 * fields in ascending field number, as varint int32 values or length-prefixed sub-messages, and
 * ends with any stored extension data. Each Read loops over field headers until the reader reports
 * none left, creates its target object only when needed, registers it with NoteObject, and keeps
 * unrecognised field numbers as extension data so a later Write emits them again. List entries go
 * through the Write and Read overloads for the entry types, wrapped in paired StartSubItem and
 * EndSubItem calls.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class ProtoModelSerializerCreator : TypeModel {
  /// <summary>
  /// Serializes result as field 1 and each agenda entry as a repeated field 2. The caller must pass
  /// a non-null obj, because obj.GetType() is called before anything else.
  /// </summary>
  private static void Write(global::proto.m_guild_war_agenda_info_toc obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_agenda_info_toc);
    // Only the exact type is accepted, because the field layout below is fixed for this class. A
    // derived instance makes ThrowUnexpectedSubtype throw before any byte is written.
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_agenda_info_toc), obj.GetType());
    int result = obj.result;
    // Field 1 is written even when result is 0, so a zero result still costs two bytes: tag 8 (1
    // << 3 | varint wire type 0), then the value 0. Under standard int32 varint encoding, a
    // negative result takes ten value bytes.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    List<global::proto.t_guild_war_agenda_one> list = obj.agenda_list;
    // A null list and an empty list both write nothing for field 2, so a reader cannot tell them
    // apart.
    if(list != null) {
      // The struct enumerator is driven by hand, and the finally block disposes it even if writing
      // an entry throws. Changing the list while this loop runs makes MoveNext throw.
      List<global::proto.t_guild_war_agenda_one>.Enumerator enumerator = list.GetEnumerator();
      try {
      while(enumerator.MoveNext()) { // while-each
        global::proto.t_guild_war_agenda_one item = enumerator.Current;
        // Each entry repeats its own field-2 header with the length-delimited wire type, giving
        // tag 18 (2 << 3 | 2), rather than sharing one packed block.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        // StartSubItem reserves room for the entry's length prefix, and EndSubItem fills it in
        // once the entry is written. The token returned here must be handed back, and each
        // sub-item must be closed before the next header is written.
        SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) item, dest);
        // Overload resolution picks the Write for t_guild_war_agenda_one, which writes the entry's
        // own fields inside this sub-item.
        Write(item, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      } finally {
        enumerator.Dispose();
      }
    }
    // Extension data is written last, so unknown fields that Read captured come out after the
    // known ones on a round trip.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// Deserializes into obj, or into a new instance when obj is null. The list paths in this class
  /// pass null for each entry, so they depend on this creation step.
  /// </summary>
  private static global::proto.m_guild_war_agenda_info_toc Read(global::proto.m_guild_war_agenda_info_toc obj, ProtoReader source) {
    int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which ends
    // the loop. Fields may arrive in any order.
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        case 1:
          // Creation waits for the first field so that a passed-in obj is filled in rather than
          // replaced. NoteObject registers the new instance with the reader right after
          // construction, before any nested read.
          if(obj == null) {
            global::proto.m_guild_war_agenda_info_toc created = new global::proto.m_guild_war_agenda_info_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          // If field 1 appears more than once, each later value overwrites the earlier one.
          int result = source.ReadInt32();
          obj.result = result;
          break;
        case 2:
          if(obj == null) {
            global::proto.m_guild_war_agenda_info_toc created = new global::proto.m_guild_war_agenda_info_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          List<global::proto.t_guild_war_agenda_one> list = obj.agenda_list;
          if(list == null) list = new List<global::proto.t_guild_war_agenda_one>();
          // The field number is saved so the loop below keeps consuming adjacent entries that
          // share it. For example, three consecutive field-2 entries are read in one pass through
          // this case. An entry that comes after a field-1 header enters case 2 again through the
          // outer loop.
          int listField = source.FieldNumber;
          do {
            List<global::proto.t_guild_war_agenda_one> target = list;
            // StartSubItem limits the reader to the entry's length prefix, so the nested Read
            // stops at the entry's end. EndSubItem must follow to restore the outer limit before
            // TryReadFieldHeader looks further.
            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::proto.t_guild_war_agenda_one item = Read((global::proto.t_guild_war_agenda_one) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            target.Add(item);
          } while(source.TryReadFieldHeader(listField));
          break;
        default:
          if(obj == null) {
            global::proto.m_guild_war_agenda_info_toc created = new global::proto.m_guild_war_agenda_info_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          // Unrecognised field numbers are stored as extension data on obj rather than dropped,
          // which is why obj must exist before this call.
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    // An empty payload never enters the loop, so this path still returns a registered,
    // default-valued instance instead of null.
    if(obj == null) {
      global::proto.m_guild_war_agenda_info_toc created = new global::proto.m_guild_war_agenda_info_toc();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// This message declares no fields. Only the type check and extension data are written, so
  /// without extension data the encoded message is empty.
  /// </summary>
  private static void Write(global::proto.m_guild_war_basic_info_tos obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_basic_info_tos);
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_basic_info_tos), obj.GetType());
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// The switch has only a default branch, so every incoming field is stored as extension data, and
  /// the returned object keeps its default members.
  /// </summary>
  private static global::proto.m_guild_war_basic_info_tos Read(global::proto.m_guild_war_basic_info_tos obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        default:
          if(obj == null) {
            global::proto.m_guild_war_basic_info_tos created = new global::proto.m_guild_war_basic_info_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    // With zero bytes of input, this block alone produces the returned instance.
    if(obj == null) {
      global::proto.m_guild_war_basic_info_tos created = new global::proto.m_guild_war_basic_info_tos();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Uses the same layout as the agenda response: result as varint field 1, then one
  /// length-delimited field-2 entry per basic_info_list item, then extension data.
  /// </summary>
  private static void Write(global::proto.m_guild_war_basic_info_toc obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_basic_info_toc);
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_basic_info_toc), obj.GetType());
    int result = obj.result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    List<global::proto.t_guild_war_basic_info_one> list = obj.basic_info_list;
    // A null or empty basic_info_list leaves field 2 out of the output entirely.
    if(list != null) {
      List<global::proto.t_guild_war_basic_info_one>.Enumerator enumerator = list.GetEnumerator();
      try {
      while(enumerator.MoveNext()) { // while-each
        global::proto.t_guild_war_basic_info_one item = enumerator.Current;
        // Tag 18 is repeated before every entry. A list of three entries therefore produces three
        // separate field-2 records.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) item, dest);
        // Delegates to the t_guild_war_basic_info_one overload. A nested write that throws leaves
        // the sub-item open, and the finally block only disposes the enumerator.
        Write(item, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      } finally {
        enumerator.Dispose();
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// Mirrors the Write above. result is taken from field 1, entries from repeated field 2, and
  /// anything else is kept as extension data.
  /// </summary>
  private static global::proto.m_guild_war_basic_info_toc Read(global::proto.m_guild_war_basic_info_toc obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            global::proto.m_guild_war_basic_info_toc created = new global::proto.m_guild_war_basic_info_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int result = source.ReadInt32();
          obj.result = result;
          break;
        case 2:
          if(obj == null) {
            global::proto.m_guild_war_basic_info_toc created = new global::proto.m_guild_war_basic_info_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          List<global::proto.t_guild_war_basic_info_one> list = obj.basic_info_list;
          if(list == null) list = new List<global::proto.t_guild_war_basic_info_one>();
          // Adjacent field-2 records are consumed without going back through the switch.
          // TryReadFieldHeader reads past the next header only when that header matches this
          // number.
          int listField = source.FieldNumber;
          do {
            List<global::proto.t_guild_war_basic_info_one> target = list;
            // Each entry is read inside its own length bound, so an entry's unknown fields stay
            // inside that entry and do not reach this message.
            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::proto.t_guild_war_basic_info_one item = Read((global::proto.t_guild_war_basic_info_one) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            target.Add(item);
          } while(source.TryReadFieldHeader(listField));
          break;
        default:
          if(obj == null) {
            global::proto.m_guild_war_basic_info_toc created = new global::proto.m_guild_war_basic_info_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    if(obj == null) {
      global::proto.m_guild_war_basic_info_toc created = new global::proto.m_guild_war_basic_info_toc();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes defend_id as varint field 1. Zero is also written, so the shortest encoding is two
  /// bytes: tag 8, then value 0.
  /// </summary>
  private static void Write(global::proto.m_guild_war_detail_info_tos obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_detail_info_tos);
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_detail_info_tos), obj.GetType());
    int defendId = obj.defend_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(defendId, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// Reads defend_id from field 1, and a repeated field 1 keeps the last value. All other fields
  /// are kept as extension data.
  /// </summary>
  private static global::proto.m_guild_war_detail_info_tos Read(global::proto.m_guild_war_detail_info_tos obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            global::proto.m_guild_war_detail_info_tos created = new global::proto.m_guild_war_detail_info_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int defendId = source.ReadInt32();
          obj.defend_id = defendId;
          break;
        default:
          if(obj == null) {
            global::proto.m_guild_war_detail_info_tos created = new global::proto.m_guild_war_detail_info_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    // A payload without field 1 leaves defend_id at the new instance's default.
    if(obj == null) {
      global::proto.m_guild_war_detail_info_tos created = new global::proto.m_guild_war_detail_info_tos();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes result and then the entries of basic_info_list, which hold t_guild_war_detail_info_one
  /// items. The field numbers match the basic-info response, so the two payloads differ only in the
  /// schema of their entries.
  /// </summary>
  private static void Write(global::proto.m_guild_war_detail_info_toc obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_detail_info_toc);
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_detail_info_toc), obj.GetType());
    int result = obj.result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    // In this message the list member named basic_info_list holds detail entries. The nested Write
    // chosen below follows its element type, not its name.
    List<global::proto.t_guild_war_detail_info_one> list = obj.basic_info_list;
    if(list != null) {
      List<global::proto.t_guild_war_detail_info_one>.Enumerator enumerator = list.GetEnumerator();
      try {
      while(enumerator.MoveNext()) { // while-each
        global::proto.t_guild_war_detail_info_one item = enumerator.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) item, dest);
        Write(item, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      } finally {
        enumerator.Dispose();
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// Fills result from field 1 and appends detail entries from field 2. Other field numbers go to
  /// extension data.
  /// </summary>
  private static global::proto.m_guild_war_detail_info_toc Read(global::proto.m_guild_war_detail_info_toc obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            global::proto.m_guild_war_detail_info_toc created = new global::proto.m_guild_war_detail_info_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int result = source.ReadInt32();
          obj.result = result;
          break;
        case 2:
          if(obj == null) {
            global::proto.m_guild_war_detail_info_toc created = new global::proto.m_guild_war_detail_info_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          List<global::proto.t_guild_war_detail_info_one> list = obj.basic_info_list;
          if(list == null) list = new List<global::proto.t_guild_war_detail_info_one>();
          // This number is reused by TryReadFieldHeader, so a run of field-2 records is read in
          // one pass.
          int listField = source.FieldNumber;
          do {
            List<global::proto.t_guild_war_detail_info_one> target = list;
            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // A null argument makes the nested overload create and register each entry itself.
            global::proto.t_guild_war_detail_info_one item = Read((global::proto.t_guild_war_detail_info_one) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            target.Add(item);
          } while(source.TryReadFieldHeader(listField));
          break;
        default:
          if(obj == null) {
            global::proto.m_guild_war_detail_info_toc created = new global::proto.m_guild_war_detail_info_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    if(obj == null) {
      global::proto.m_guild_war_detail_info_toc created = new global::proto.m_guild_war_detail_info_toc();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// This request has no declared fields. Apart from the type check, its output is only whatever
  /// extension data obj carries.
  /// </summary>
  private static void Write(global::proto.m_guild_war_member_list_tos obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_member_list_tos);
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_member_list_tos), obj.GetType());
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// Any content is kept as extension data, so unknown fields survive a read followed by a write.
  /// </summary>
  private static global::proto.m_guild_war_member_list_tos Read(global::proto.m_guild_war_member_list_tos obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        default:
          if(obj == null) {
            global::proto.m_guild_war_member_list_tos created = new global::proto.m_guild_war_member_list_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    if(obj == null) {
      global::proto.m_guild_war_member_list_tos created = new global::proto.m_guild_war_member_list_tos();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes result as field 1 and each member_list entry as a length-delimited field 2, in list
  /// order.
  /// </summary>
  private static void Write(global::proto.m_guild_war_member_list_toc obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_member_list_toc);
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_member_list_toc), obj.GetType());
    int result = obj.result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    // Entries are written in list order. Read appends them in wire order, so a round trip keeps
    // that order.
    List<global::proto.t_guild_war_member_one> list = obj.member_list;
    if(list != null) {
      List<global::proto.t_guild_war_member_one>.Enumerator enumerator = list.GetEnumerator();
      try {
      while(enumerator.MoveNext()) { // while-each
        global::proto.t_guild_war_member_one item = enumerator.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) item, dest);
        // Resolves to the t_guild_war_member_one overload inside the open sub-item.
        Write(item, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      } finally {
        enumerator.Dispose();
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// Member list response reader. It uses the same lazy creation and the same handling of repeated
  /// fields and unknown fields as the other list responses.
  /// </summary>
  private static global::proto.m_guild_war_member_list_toc Read(global::proto.m_guild_war_member_list_toc obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            global::proto.m_guild_war_member_list_toc created = new global::proto.m_guild_war_member_list_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int result = source.ReadInt32();
          obj.result = result;
          break;
        case 2:
          if(obj == null) {
            global::proto.m_guild_war_member_list_toc created = new global::proto.m_guild_war_member_list_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          List<global::proto.t_guild_war_member_one> list = obj.member_list;
          if(list == null) list = new List<global::proto.t_guild_war_member_one>();
          // Consecutive member entries are read in one pass. If another field interrupts the run,
          // reading resumes when case 2 is reached again.
          int listField = source.FieldNumber;
          do {
            List<global::proto.t_guild_war_member_one> target = list;
            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::proto.t_guild_war_member_one item = Read((global::proto.t_guild_war_member_one) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            target.Add(item);
          } while(source.TryReadFieldHeader(listField));
          break;
        default:
          if(obj == null) {
            global::proto.m_guild_war_member_list_toc created = new global::proto.m_guild_war_member_list_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    if(obj == null) {
      global::proto.m_guild_war_member_list_toc created = new global::proto.m_guild_war_member_list_toc();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes defend_id, pos and player_id as varint fields 1, 2 and 3. For example, defend_id 5, pos
  /// 2 and player_id 300 give the bytes 08 05 10 02 18 AC 02, because 300 needs two varint bytes.
  /// </summary>
  private static void Write(global::proto.m_guild_war_set_defender_tos obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_set_defender_tos);
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_set_defender_tos), obj.GetType());
    int defendId = obj.defend_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(defendId, dest);
    int pos = obj.pos;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(pos, dest);
    int playerId = obj.player_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(playerId, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// Each case sets one member. A field missing from the payload leaves that member as it was on
  /// the passed-in obj, or at the default of a new instance.
  /// </summary>
  private static global::proto.m_guild_war_set_defender_tos Read(global::proto.m_guild_war_set_defender_tos obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            global::proto.m_guild_war_set_defender_tos created = new global::proto.m_guild_war_set_defender_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int defendId = source.ReadInt32();
          obj.defend_id = defendId;
          break;
        case 2:
          if(obj == null) {
            global::proto.m_guild_war_set_defender_tos created = new global::proto.m_guild_war_set_defender_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          // pos is read as a plain int32, and this code does not check its range.
          int pos = source.ReadInt32();
          obj.pos = pos;
          break;
        case 3:
          if(obj == null) {
            global::proto.m_guild_war_set_defender_tos created = new global::proto.m_guild_war_set_defender_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int playerId = source.ReadInt32();
          obj.player_id = playerId;
          break;
        default:
          if(obj == null) {
            global::proto.m_guild_war_set_defender_tos created = new global::proto.m_guild_war_set_defender_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    if(obj == null) {
      global::proto.m_guild_war_set_defender_tos created = new global::proto.m_guild_war_set_defender_tos();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// The response moves the request's three values up one field number so that result can take
  /// field 1. defend_id is field 2 here but field 1 in the request, so the two layouts cannot be
  /// read as each other.
  /// </summary>
  private static void Write(global::proto.m_guild_war_set_defender_toc obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_set_defender_toc);
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_set_defender_toc), obj.GetType());
    int result = obj.result;
    // result is written first, but a reader does not need field 1 to come first, because each Read
    // uses a switch on the field number.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    int defendId = obj.defend_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(defendId, dest);
    int pos = obj.pos;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(pos, dest);
    int playerId = obj.player_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(playerId, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// Reads result, defend_id, pos and player_id from fields 1 to 4, in whatever order they arrive.
  /// A repeated field keeps its last value.
  /// </summary>
  private static global::proto.m_guild_war_set_defender_toc Read(global::proto.m_guild_war_set_defender_toc obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            global::proto.m_guild_war_set_defender_toc created = new global::proto.m_guild_war_set_defender_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int result = source.ReadInt32();
          obj.result = result;
          break;
        case 2:
          if(obj == null) {
            global::proto.m_guild_war_set_defender_toc created = new global::proto.m_guild_war_set_defender_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int defendId = source.ReadInt32();
          obj.defend_id = defendId;
          break;
        case 3:
          if(obj == null) {
            global::proto.m_guild_war_set_defender_toc created = new global::proto.m_guild_war_set_defender_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int pos = source.ReadInt32();
          obj.pos = pos;
          break;
        case 4:
          if(obj == null) {
            global::proto.m_guild_war_set_defender_toc created = new global::proto.m_guild_war_set_defender_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          // player_id comes from field 4 here, not field 3 as in the request.
          int playerId = source.ReadInt32();
          obj.player_id = playerId;
          break;
        default:
          if(obj == null) {
            global::proto.m_guild_war_set_defender_toc created = new global::proto.m_guild_war_set_defender_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    // An empty response returns an instance in which all four members are left at their defaults.
    if(obj == null) {
      global::proto.m_guild_war_set_defender_toc created = new global::proto.m_guild_war_set_defender_toc();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Uses the same field numbers and types as the set-defender request: defend_id, pos and
  /// player_id as varint fields 1 to 3, so the two requests encode identically for equal values.
  /// </summary>
  private static void Write(global::proto.m_guild_war_kick_tos obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_kick_tos);
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_kick_tos), obj.GetType());
    int defendId = obj.defend_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(defendId, dest);
    int pos = obj.pos;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(pos, dest);
    int playerId = obj.player_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(playerId, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// Reads the three request values by field number. Unknown numbers are kept as extension data.
  /// </summary>
  private static global::proto.m_guild_war_kick_tos Read(global::proto.m_guild_war_kick_tos obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            global::proto.m_guild_war_kick_tos created = new global::proto.m_guild_war_kick_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int defendId = source.ReadInt32();
          obj.defend_id = defendId;
          break;
        case 2:
          if(obj == null) {
            global::proto.m_guild_war_kick_tos created = new global::proto.m_guild_war_kick_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int pos = source.ReadInt32();
          obj.pos = pos;
          break;
        case 3:
          if(obj == null) {
            global::proto.m_guild_war_kick_tos created = new global::proto.m_guild_war_kick_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int playerId = source.ReadInt32();
          obj.player_id = playerId;
          break;
        default:
          if(obj == null) {
            global::proto.m_guild_war_kick_tos created = new global::proto.m_guild_war_kick_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    // If no field was read, this is where the returned instance is created and registered.
    if(obj == null) {
      global::proto.m_guild_war_kick_tos created = new global::proto.m_guild_war_kick_tos();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Uses the same four-field layout as the set-defender response, with result at field 1 ahead of
  /// defend_id, pos and player_id.
  /// </summary>
  private static void Write(global::proto.m_guild_war_kick_toc obj, global::ProtoBuf.ProtoWriter dest) {
    Type expected = typeof(global::proto.m_guild_war_kick_toc);
    if(!ReferenceEquals(obj.GetType(), expected)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_guild_war_kick_toc), obj.GetType());
    int result = obj.result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
    int defendId = obj.defend_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(defendId, dest);
    int pos = obj.pos;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(pos, dest);
    int playerId = obj.player_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(playerId, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
  }
  /// <summary>
  /// Mirrors the kick response writer. A field that is absent or repeated is handled as in the
  /// other readers: defaults stay, and the last value wins.
  /// </summary>
  private static global::proto.m_guild_war_kick_toc Read(global::proto.m_guild_war_kick_toc obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            global::proto.m_guild_war_kick_toc created = new global::proto.m_guild_war_kick_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int result = source.ReadInt32();
          obj.result = result;
          break;
        case 2:
          if(obj == null) {
            global::proto.m_guild_war_kick_toc created = new global::proto.m_guild_war_kick_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int defendId = source.ReadInt32();
          obj.defend_id = defendId;
          break;
        case 3:
          if(obj == null) {
            global::proto.m_guild_war_kick_toc created = new global::proto.m_guild_war_kick_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int pos = source.ReadInt32();
          obj.pos = pos;
          break;
        case 4:
          if(obj == null) {
            global::proto.m_guild_war_kick_toc created = new global::proto.m_guild_war_kick_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          int playerId = source.ReadInt32();
          obj.player_id = playerId;
          break;
        default:
          if(obj == null) {
            global::proto.m_guild_war_kick_toc created = new global::proto.m_guild_war_kick_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
            obj = created;
          }
          source.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          break;
      }
    }
    // A zero-length payload still produces a registered instance, so callers get an object rather
    // than null.
    if(obj == null) {
      global::proto.m_guild_war_kick_toc created = new global::proto.m_guild_war_kick_toc();
      global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
      obj = created;
    }
    return obj;
  }
}

/*
 * Converts the dungeon, treasure and player message types of the proto namespace to and from
 * protobuf wire format, using static Read and Write overloads on a protobuf-net TypeModel. Each
 * Write first checks that the object is exactly the declared type. It then writes the int fields
 * under fixed field numbers and each list element as its own tagged entry, wrapping nested
 * messages in StartSubItem/EndSubItem so they get a length prefix. It ends by replaying stored
 * unknown fields. Each Read loops over field headers until none remain, creating its object on
 * first need and dispatching on field number; unknown numbers go to AppendExtensionData. Nested
 * messages are decoded by calling the matching Read overload with null inside a sub-item, so each
 * Read/Write pair must agree on field numbers and wire types for a round trip to work.
 */
using System;
using System.Collections.Generic;

using proto;
  public sealed partial class ProtoModelSerializerCreator : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Decodes an m_dungeon_farm_toc from the current message or sub-item using field numbers 1
    /// result, 2 dungeon_id, 3 times, 4 drops, 5 drops_extra, 6 dungeon_state and 7 player. A
    /// non-null value is filled in place: scalars present in the input overwrite, and lists already
    /// set are added to. With null, an instance is created as soon as any header is read, or at the
    /// end if there are none, so the result is never null.
    /// </summary>
    private static global::proto.m_dungeon_farm_toc Read(global::proto.m_dungeon_farm_toc value, global::ProtoBuf.ProtoReader reader)
    {
      int field;
      // ReadFieldHeader returns the next field number, or 0 once the enclosing message or sub-item
      // is used up, which ends the loop. Fields may arrive in any order. If a scalar number
      // repeats, the later value overwrites the earlier one, so the last occurrence wins.
      while((field = reader.ReadFieldHeader()) > 0)
      {
        if(field == 1)
        {
          // Creation waits until a field actually arrives so that an instance supplied by the
          // caller is reused. NoteObject registers the new object with the reader before any of
          // its fields are read, and the same check-create-register step is repeated in every
          // branch because any branch may be the first to run.
          if(value == null)
          {
            global::proto.m_dungeon_farm_toc dungeonFarmToc = new global::proto.m_dungeon_farm_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonFarmToc, reader);
            value = dungeonFarmToc;
          }
          // Plain int32 varint: a value of 300 arrives as the two bytes 0xAC 0x02. The low seven
          // bits 0x2C carry the continuation bit 0x80, giving 0xAC, and the remaining bits give 2.
          int result = reader.ReadInt32();
          value.result = result;
        }
        else if(field == 2)
        {
          if(value == null)
          {
            global::proto.m_dungeon_farm_toc dungeonFarmToc = new global::proto.m_dungeon_farm_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonFarmToc, reader);
            value = dungeonFarmToc;
          }
          int dungeonId = reader.ReadInt32();
          value.dungeon_id = dungeonId;
        }
        else if(field == 3)
        {
          if(value == null)
          {
            global::proto.m_dungeon_farm_toc dungeonFarmToc = new global::proto.m_dungeon_farm_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonFarmToc, reader);
            value = dungeonFarmToc;
          }
          int times = reader.ReadInt32();
          value.times = times;
        }
        else if(field == 4)
        {
          if(value == null)
          {
            global::proto.m_dungeon_farm_toc dungeonFarmToc = new global::proto.m_dungeon_farm_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonFarmToc, reader);
            value = dungeonFarmToc;
          }
          // The drops list is reused when it is already set. A second run of field 4 later in the
          // stream, separated by other fields, therefore adds more items instead of replacing the
          // earlier ones.
          List<global::proto.p_dungeon_dungeon_drops> pDungeonDungeonDropsList = value.drops ?? new List<global::proto.p_dungeon_dungeon_drops>();
          // The current field number is kept so that the do/while consumes a run of consecutive
          // field-4 entries in one pass. TryReadFieldHeader advances only when the next header has
          // this same number; otherwise it leaves that header for the outer loop.
          int fieldNumber = reader.FieldNumber;
          do
          {
            // StartSubItem reads the element's length prefix and limits the reader to that many
            // bytes, so the nested Read sees header 0 exactly at the element boundary. EndSubItem
            // must receive this same token to restore the outer message's limit before the list is
            // touched.
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing null makes the nested Read allocate a fresh element. Every entry added to
            // the list is therefore a distinct object, including one built from a zero-length
            // element.
            global::proto.p_dungeon_dungeon_drops dungeonDungeonDrops = global::ProtoModelSerializerCreator.Read((global::proto.p_dungeon_dungeon_drops) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            pDungeonDungeonDropsList.Add(dungeonDungeonDrops);
          }
          while(reader.TryReadFieldHeader(fieldNumber));
        }
        else if(field == 5)
        {
          if(value == null)
          {
            global::proto.m_dungeon_farm_toc dungeonFarmToc = new global::proto.m_dungeon_farm_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonFarmToc, reader);
            value = dungeonFarmToc;
          }
          // Uses the same run-reading scheme as field 4, but with p_dungeon_drops elements. Fields
          // 4 and 5 hold different element types, so each is decoded by its own Read overload.
          List<global::proto.p_dungeon_drops> pDungeonDropsList = value.drops_extra ?? new List<global::proto.p_dungeon_drops>();
          int fieldNumber = reader.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::proto.p_dungeon_drops pDungeonDrops = global::ProtoModelSerializerCreator.Read((global::proto.p_dungeon_drops) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            pDungeonDropsList.Add(pDungeonDrops);
          }
          while(reader.TryReadFieldHeader(fieldNumber));
        }
        else if(field == 6)
        {
          if(value == null)
          {
            global::proto.m_dungeon_farm_toc dungeonFarmToc = new global::proto.m_dungeon_farm_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonFarmToc, reader);
            value = dungeonFarmToc;
          }
          // The elements are decoded by the t_dungeon_state Read overload, the same one used for
          // field 3 of m_dungeon_reset_toc.
          List<global::proto.t_dungeon_state> tDungeonStateList = value.dungeon_state ?? new List<global::proto.t_dungeon_state>();
          int fieldNumber = reader.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::proto.t_dungeon_state tDungeonState = global::ProtoModelSerializerCreator.Read((global::proto.t_dungeon_state) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            tDungeonStateList.Add(tDungeonState);
          }
          while(reader.TryReadFieldHeader(fieldNumber));
        }
        else if(field == 7)
        {
          if(value == null)
          {
            global::proto.m_dungeon_farm_toc dungeonFarmToc = new global::proto.m_dungeon_farm_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonFarmToc, reader);
            value = dungeonFarmToc;
          }
          // The p_player Read overload decoding these entries is shared with field 4 of
          // m_dungeon_reset_toc and field 3 of m_dungeon_treasure_open_toc.
          List<global::proto.p_player> pPlayerList = value.player ?? new List<global::proto.p_player>();
          int fieldNumber = reader.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::proto.p_player pPlayer = global::ProtoModelSerializerCreator.Read((global::proto.p_player) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            pPlayerList.Add(pPlayer);
          }
          while(reader.TryReadFieldHeader(fieldNumber));
        }
        else
        {
          // An unrecognised field number is not an error. AppendExtensionData copies the raw field
          // into the object's extension storage, where the AppendExtensionData call in a Write
          // overload can emit it again.
          if(value == null)
          {
            global::proto.m_dungeon_farm_toc dungeonFarmToc = new global::proto.m_dungeon_farm_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonFarmToc, reader);
            value = dungeonFarmToc;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) value);
        }
      }
      // Reached only when the payload held no fields at all, for example a zero-length sub-item.
      // The caller still receives a freshly constructed, registered instance rather than null.
      if(value == null)
      {
        global::proto.m_dungeon_farm_toc dungeonFarmToc = new global::proto.m_dungeon_farm_toc();
        global::ProtoBuf.ProtoReader.NoteObject((object) dungeonFarmToc, reader);
        value = dungeonFarmToc;
      }
      return value;
    }

    /// <summary>
    /// Encodes an m_dungeon_reset_tos as a single field, dungeon_id under number 1. The field is
    /// written even when it is 0, so a default object becomes the two bytes 0x08 0x00 (1 &lt;&lt; 3
    /// | 0, then 0) plus any extension data.
    /// </summary>
    private static void Write(global::proto.m_dungeon_reset_tos value, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type is accepted. A derived instance is rejected through
      // ThrowUnexpectedSubtype because this method knows only this type's layout. GetType is
      // called on value directly, so callers must pass a non-null object.
      if(((object)value).GetType() != typeof(global::proto.m_dungeon_reset_tos))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_reset_tos), ((object)value).GetType());
      int dungeonId = value.dungeon_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(dungeonId, writer);
      // Replays, after the known fields, any fields that a Read placed in extension storage, so
      // unknown fields survive a read-then-write round trip.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, writer);
    }

    /// <summary>
    /// Decodes an m_dungeon_reset_tos. Field 1 becomes dungeon_id, and every other number goes to
    /// extension data. It returns the passed instance when that is non-null, and otherwise a new
    /// one, never null.
    /// </summary>
    private static global::proto.m_dungeon_reset_tos Read(global::proto.m_dungeon_reset_tos value, global::ProtoBuf.ProtoReader reader)
    {
      int field;
      while((field = reader.ReadFieldHeader()) > 0)
      {
        if(field == 1)
        {
          if(value == null)
          {
            global::proto.m_dungeon_reset_tos dungeonResetTos = new global::proto.m_dungeon_reset_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonResetTos, reader);
            value = dungeonResetTos;
          }
          // If field 1 appears more than once, the last value read is the one kept.
          int dungeonId = reader.ReadInt32();
          value.dungeon_id = dungeonId;
        }
        else
        {
          if(value == null)
          {
            global::proto.m_dungeon_reset_tos dungeonResetTos = new global::proto.m_dungeon_reset_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonResetTos, reader);
            value = dungeonResetTos;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) value);
        }
      }
      // Covers an empty payload, so that the caller never has to handle a null result.
      if(value == null)
      {
        global::proto.m_dungeon_reset_tos dungeonResetTos = new global::proto.m_dungeon_reset_tos();
        global::ProtoBuf.ProtoReader.NoteObject((object) dungeonResetTos, reader);
        value = dungeonResetTos;
      }
      return value;
    }

    /// <summary>
    /// Writes result as field 1, dungeon_id as field 2, each dungeon_state element as field 3 and
    /// each player as field 4, the numbers that the m_dungeon_reset_toc Read dispatches on. A null
    /// list and an empty list both write nothing for their field, so a reader cannot tell the two
    /// apart.
    /// </summary>
    private static void Write(global::proto.m_dungeon_reset_toc value, global::ProtoBuf.ProtoWriter writer)
    {
      if(((object)value).GetType() != typeof(global::proto.m_dungeon_reset_toc))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_reset_toc), ((object)value).GetType());
      // The int fields are written even when they are 0, so they always appear on the wire, unlike
      // the list fields.
      int result = value.result;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      int dungeonId = value.dungeon_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(dungeonId, writer);
      List<global::proto.t_dungeon_state> tDungeonStateList = value.dungeon_state;
      if(tDungeonStateList != null)
      {
        // List<T>.Enumerator is a struct and is disposed in the finally block. Changing the list
        // while this loop runs makes MoveNext throw InvalidOperationException, so the list must
        // not be modified during serialization.
        List<global::proto.t_dungeon_state>.Enumerator enumerator = tDungeonStateList.GetEnumerator();
        try
        {
          while(enumerator.MoveNext())
          {
            global::proto.t_dungeon_state tDungeonState = enumerator.Current;
            // Nested messages use wire type String (length-delimited). StartSubItem opens a
            // length-prefixed block, the element's Write fills in the body, and EndSubItem
            // completes the prefix, so the three calls must stay in this order and be paired.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) tDungeonState, writer);
            // The overload is chosen by the element's static type t_dungeon_state, which writes
            // the body that the matching Read overload decodes.
            global::ProtoModelSerializerCreator.Write(tDungeonState, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
          }
        }
        finally
        {
          ((global::System.IDisposable) enumerator).Dispose();
        }
      }
      List<global::proto.p_player> pPlayerList = value.player;
      if(pPlayerList != null)
      {
        List<global::proto.p_player>.Enumerator enumerator = pPlayerList.GetEnumerator();
        try
        {
          while(enumerator.MoveNext())
          {
            global::proto.p_player pPlayer = enumerator.Current;
            // This message writes players as field 4, while m_dungeon_treasure_open_toc writes
            // them as field 3. The number belongs to the enclosing message, not to the element
            // type.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) pPlayer, writer);
            global::ProtoModelSerializerCreator.Write(pPlayer, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
          }
        }
        finally
        {
          ((global::System.IDisposable) enumerator).Dispose();
        }
      }
      // Comes after both lists, so any preserved unknown fields always follow field 4 in the
      // output.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, writer);
    }

    /// <summary>
    /// Decodes an m_dungeon_reset_toc as 1 result, 2 dungeon_id, 3 dungeon_state elements and 4
    /// player elements, keeping unknown fields as extension data. It mirrors the Write overload
    /// above, field by field.
    /// </summary>
    private static global::proto.m_dungeon_reset_toc Read(global::proto.m_dungeon_reset_toc value, global::ProtoBuf.ProtoReader reader)
    {
      int field;
      while((field = reader.ReadFieldHeader()) > 0)
      {
        if(field == 1)
        {
          if(value == null)
          {
            global::proto.m_dungeon_reset_toc dungeonResetToc = new global::proto.m_dungeon_reset_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonResetToc, reader);
            value = dungeonResetToc;
          }
          int result = reader.ReadInt32();
          value.result = result;
        }
        else if(field == 2)
        {
          if(value == null)
          {
            global::proto.m_dungeon_reset_toc dungeonResetToc = new global::proto.m_dungeon_reset_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonResetToc, reader);
            value = dungeonResetToc;
          }
          int dungeonId = reader.ReadInt32();
          value.dungeon_id = dungeonId;
        }
        else if(field == 3)
        {
          if(value == null)
          {
            global::proto.m_dungeon_reset_toc dungeonResetToc = new global::proto.m_dungeon_reset_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonResetToc, reader);
            value = dungeonResetToc;
          }
          // The do/while consumes consecutive field-3 entries together. If other fields are
          // interleaved, the outer loop enters this branch again and adds to value.dungeon_state
          // once more, provided that list is set.
          List<global::proto.t_dungeon_state> tDungeonStateList = value.dungeon_state ?? new List<global::proto.t_dungeon_state>();
          int fieldNumber = reader.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::proto.t_dungeon_state tDungeonState = global::ProtoModelSerializerCreator.Read((global::proto.t_dungeon_state) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            tDungeonStateList.Add(tDungeonState);
          }
          while(reader.TryReadFieldHeader(fieldNumber));
        }
        else if(field == 4)
        {
          if(value == null)
          {
            global::proto.m_dungeon_reset_toc dungeonResetToc = new global::proto.m_dungeon_reset_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonResetToc, reader);
            value = dungeonResetToc;
          }
          // Entries are added in wire order, so the list keeps the order in which the players were
          // written.
          List<global::proto.p_player> pPlayerList = value.player ?? new List<global::proto.p_player>();
          int fieldNumber = reader.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::proto.p_player pPlayer = global::ProtoModelSerializerCreator.Read((global::proto.p_player) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            pPlayerList.Add(pPlayer);
          }
          while(reader.TryReadFieldHeader(fieldNumber));
        }
        else
        {
          if(value == null)
          {
            global::proto.m_dungeon_reset_toc dungeonResetToc = new global::proto.m_dungeon_reset_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) dungeonResetToc, reader);
            value = dungeonResetToc;
          }
          // Numbers above 4 land here, together with any numbers not listed above.
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) value);
        }
      }
      if(value == null)
      {
        global::proto.m_dungeon_reset_toc dungeonResetToc = new global::proto.m_dungeon_reset_toc();
        global::ProtoBuf.ProtoReader.NoteObject((object) dungeonResetToc, reader);
        value = dungeonResetToc;
      }
      return value;
    }

    /// <summary>
    /// Single-field message: dungeon_type is written as field 1 every time. For example, a
    /// dungeon_type of 2 becomes 0x08 0x02.
    /// </summary>
    private static void Write(global::proto.m_dungeon_treasure_state_tos value, global::ProtoBuf.ProtoWriter writer)
    {
      if(((object)value).GetType() != typeof(global::proto.m_dungeon_treasure_state_tos))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_treasure_state_tos), ((object)value).GetType());
      // WriteInt32 encodes a negative value as a sign-extended varint that takes ten bytes,
      // whereas values from 0 to 127 take one byte.
      int dungeonType = value.dungeon_type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(dungeonType, writer);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, writer);
    }

    /// <summary>
    /// Decodes an m_dungeon_treasure_state_tos. Field 1 becomes dungeon_type, and other numbers are
    /// kept as extension data. The result is never null.
    /// </summary>
    private static global::proto.m_dungeon_treasure_state_tos Read(global::proto.m_dungeon_treasure_state_tos value, global::ProtoBuf.ProtoReader reader)
    {
      int field;
      while((field = reader.ReadFieldHeader()) > 0)
      {
        if(field == 1)
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_state_tos treasureStateTos = new global::proto.m_dungeon_treasure_state_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureStateTos, reader);
            value = treasureStateTos;
          }
          int dungeonType = reader.ReadInt32();
          value.dungeon_type = dungeonType;
        }
        else
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_state_tos treasureStateTos = new global::proto.m_dungeon_treasure_state_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureStateTos, reader);
            value = treasureStateTos;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) value);
        }
      }
      if(value == null)
      {
        global::proto.m_dungeon_treasure_state_tos treasureStateTos = new global::proto.m_dungeon_treasure_state_tos();
        global::ProtoBuf.ProtoReader.NoteObject((object) treasureStateTos, reader);
        value = treasureStateTos;
      }
      return value;
    }

    /// <summary>
    /// Writes result as field 1, dungeon_type as field 2, and each treasure_id_got entry as its own
    /// field-3 varint. The ids are not packed: the list [5, 7] becomes 0x18 0x05 0x18 0x07, with
    /// one header (3 &lt;&lt; 3 | 0 = 24) per element.
    /// </summary>
    private static void Write(global::proto.m_dungeon_treasure_state_toc value, global::ProtoBuf.ProtoWriter writer)
    {
      if(((object)value).GetType() != typeof(global::proto.m_dungeon_treasure_state_toc))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_treasure_state_toc), ((object)value).GetType());
      int result = value.result;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      int dungeonType = value.dungeon_type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(dungeonType, writer);
      List<int> intList = value.treasure_id_got;
      // A null list is skipped. An empty list produces the same output, since its loop writes
      // nothing.
      if(intList != null)
      {
        List<int>.Enumerator enumerator = intList.GetEnumerator();
        try
        {
          while(enumerator.MoveNext())
          {
            int treasureId = enumerator.Current;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(treasureId, writer);
          }
        }
        finally
        {
          ((global::System.IDisposable) enumerator).Dispose();
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, writer);
    }

    /// <summary>
    /// Decodes an m_dungeon_treasure_state_toc as 1 result, 2 dungeon_type and 3 treasure_id_got.
    /// The id list accepts both the packed and the unpacked encoding, while the matching Write
    /// always produces the unpacked one.
    /// </summary>
    private static global::proto.m_dungeon_treasure_state_toc Read(global::proto.m_dungeon_treasure_state_toc value, global::ProtoBuf.ProtoReader reader)
    {
      int field;
      while((field = reader.ReadFieldHeader()) > 0)
      {
        if(field == 1)
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_state_toc treasureStateToc = new global::proto.m_dungeon_treasure_state_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureStateToc, reader);
            value = treasureStateToc;
          }
          int result = reader.ReadInt32();
          value.result = result;
        }
        else if(field == 2)
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_state_toc treasureStateToc = new global::proto.m_dungeon_treasure_state_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureStateToc, reader);
            value = treasureStateToc;
          }
          int dungeonType = reader.ReadInt32();
          value.dungeon_type = dungeonType;
        }
        else if(field == 3)
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_state_toc treasureStateToc = new global::proto.m_dungeon_treasure_state_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureStateToc, reader);
            value = treasureStateToc;
          }
          // The existing id list is reused when set, so ids from several separate field-3 runs, or
          // packed blocks, end up together in one list.
          List<int> intList = value.treasure_id_got ?? new List<int>();
          // A repeated int field can arrive in two shapes. In packed form it is one
          // length-delimited block with wire type String and header 0x1A (3 << 3 | 2) that holds
          // back-to-back varints. In unpacked form each value has its own header, 0x18.
          if(reader.WireType == global::ProtoBuf.WireType.String)
          {
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // HasSubValue checks whether bytes remain inside the packed block, and each value is
            // read as a Variant. For the block 0x1A 0x02 0x05 0x07 the loop adds 5, then 7, and
            // stops at the block's end.
            while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
            {
              int treasureId = reader.ReadInt32();
              intList.Add(treasureId);
            }
            // Balances the StartSubItem above and hands the reader back to the outer message, so
            // the next ReadFieldHeader sees the field after the block.
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
          }
          else
          {
            // Unpacked form: the header just read already belongs to the first value. The loop
            // therefore reads one value before it checks for more headers with the same number.
            int fieldNumber = reader.FieldNumber;
            do
            {
              int treasureId = reader.ReadInt32();
              intList.Add(treasureId);
            }
            while(reader.TryReadFieldHeader(fieldNumber));
          }
        }
        else
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_state_toc treasureStateToc = new global::proto.m_dungeon_treasure_state_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureStateToc, reader);
            value = treasureStateToc;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) value);
        }
      }
      if(value == null)
      {
        global::proto.m_dungeon_treasure_state_toc treasureStateToc = new global::proto.m_dungeon_treasure_state_toc();
        global::ProtoBuf.ProtoReader.NoteObject((object) treasureStateToc, reader);
        value = treasureStateToc;
      }
      return value;
    }

    /// <summary>
    /// Encodes an m_dungeon_treasure_open_tos with treasure_id as field 1, written even when it is
    /// 0.
    /// </summary>
    private static void Write(global::proto.m_dungeon_treasure_open_tos value, global::ProtoBuf.ProtoWriter writer)
    {
      if(((object)value).GetType() != typeof(global::proto.m_dungeon_treasure_open_tos))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_treasure_open_tos), ((object)value).GetType());
      int treasureId = value.treasure_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(treasureId, writer);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, writer);
    }

    /// <summary>
    /// Decodes an m_dungeon_treasure_open_tos. Field 1 becomes treasure_id, and other numbers are
    /// kept as extension data. The result is never null.
    /// </summary>
    private static global::proto.m_dungeon_treasure_open_tos Read(global::proto.m_dungeon_treasure_open_tos value, global::ProtoBuf.ProtoReader reader)
    {
      int field;
      while((field = reader.ReadFieldHeader()) > 0)
      {
        if(field == 1)
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_open_tos treasureOpenTos = new global::proto.m_dungeon_treasure_open_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureOpenTos, reader);
            value = treasureOpenTos;
          }
          int treasureId = reader.ReadInt32();
          value.treasure_id = treasureId;
        }
        else
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_open_tos treasureOpenTos = new global::proto.m_dungeon_treasure_open_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureOpenTos, reader);
            value = treasureOpenTos;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) value);
        }
      }
      if(value == null)
      {
        global::proto.m_dungeon_treasure_open_tos treasureOpenTos = new global::proto.m_dungeon_treasure_open_tos();
        global::ProtoBuf.ProtoReader.NoteObject((object) treasureOpenTos, reader);
        value = treasureOpenTos;
      }
      return value;
    }

    /// <summary>
    /// Writes result as field 1, treasure_id as field 2, each player as field 3 and each
    /// treasure_id_got entry as field 4. This layout differs from m_dungeon_treasure_state_toc,
    /// where treasure_id_got is field 3, so each message must be read with its own Read overload.
    /// </summary>
    private static void Write(global::proto.m_dungeon_treasure_open_toc value, global::ProtoBuf.ProtoWriter writer)
    {
      if(((object)value).GetType() != typeof(global::proto.m_dungeon_treasure_open_toc))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.m_dungeon_treasure_open_toc), ((object)value).GetType());
      int result = value.result;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      int treasureId = value.treasure_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(treasureId, writer);
      List<global::proto.p_player> pPlayerList = value.player;
      if(pPlayerList != null)
      {
        List<global::proto.p_player>.Enumerator enumerator = pPlayerList.GetEnumerator();
        try
        {
          while(enumerator.MoveNext())
          {
            global::proto.p_player pPlayer = enumerator.Current;
            // Player entries are length-delimited sub-items. Their header is 0x1A (3 << 3 | 2),
            // followed by the length that EndSubItem completes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) pPlayer, writer);
            global::ProtoModelSerializerCreator.Write(pPlayer, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
          }
        }
        finally
        {
          ((global::System.IDisposable) enumerator).Dispose();
        }
      }
      List<int> intList = value.treasure_id_got;
      if(intList != null)
      {
        List<int>.Enumerator enumerator = intList.GetEnumerator();
        try
        {
          while(enumerator.MoveNext())
          {
            int gotTreasureId = enumerator.Current;
            // Each id gets its own field-4 varint header, 0x20 (4 << 3 | 0). For example, [9] is
            // written as 0x20 0x09, and [9, 9] keeps the duplicate as 0x20 0x09 0x20 0x09.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(gotTreasureId, writer);
          }
        }
        finally
        {
          ((global::System.IDisposable) enumerator).Dispose();
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, writer);
    }

    /// <summary>
    /// Decodes an m_dungeon_treasure_open_toc as 1 result, 2 treasure_id, 3 player elements and 4
    /// treasure_id_got. Unknown numbers are kept as extension data, and the result is never null.
    /// </summary>
    private static global::proto.m_dungeon_treasure_open_toc Read(global::proto.m_dungeon_treasure_open_toc value, global::ProtoBuf.ProtoReader reader)
    {
      int field;
      while((field = reader.ReadFieldHeader()) > 0)
      {
        if(field == 1)
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_open_toc treasureOpenToc = new global::proto.m_dungeon_treasure_open_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureOpenToc, reader);
            value = treasureOpenToc;
          }
          int result = reader.ReadInt32();
          value.result = result;
        }
        else if(field == 2)
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_open_toc treasureOpenToc = new global::proto.m_dungeon_treasure_open_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureOpenToc, reader);
            value = treasureOpenToc;
          }
          int treasureId = reader.ReadInt32();
          value.treasure_id = treasureId;
        }
        else if(field == 3)
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_open_toc treasureOpenToc = new global::proto.m_dungeon_treasure_open_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureOpenToc, reader);
            value = treasureOpenToc;
          }
          // Each player is decoded inside its own sub-item by the p_player Read overload. Runs of
          // consecutive field-3 headers are consumed in this one do/while.
          List<global::proto.p_player> pPlayerList = value.player ?? new List<global::proto.p_player>();
          int fieldNumber = reader.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::proto.p_player pPlayer = global::ProtoModelSerializerCreator.Read((global::proto.p_player) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            pPlayerList.Add(pPlayer);
          }
          while(reader.TryReadFieldHeader(fieldNumber));
        }
        else if(field == 4)
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_open_toc treasureOpenToc = new global::proto.m_dungeon_treasure_open_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureOpenToc, reader);
            value = treasureOpenToc;
          }
          List<int> intList = value.treasure_id_got ?? new List<int>();
          // Packed field 4 arrives with header 0x22 (4 << 3 | 2) and unpacked field 4 with 0x20.
          // Both end up in the same list, and duplicate ids are kept.
          if(reader.WireType == global::ProtoBuf.WireType.String)
          {
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
            {
              int gotTreasureId = reader.ReadInt32();
              intList.Add(gotTreasureId);
            }
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
          }
          else
          {
            // The loop stops as soon as the next header has a different number, and the outer loop
            // then dispatches that header.
            int fieldNumber = reader.FieldNumber;
            do
            {
              int gotTreasureId = reader.ReadInt32();
              intList.Add(gotTreasureId);
            }
            while(reader.TryReadFieldHeader(fieldNumber));
          }
        }
        else
        {
          if(value == null)
          {
            global::proto.m_dungeon_treasure_open_toc treasureOpenToc = new global::proto.m_dungeon_treasure_open_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object) treasureOpenToc, reader);
            value = treasureOpenToc;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) value);
        }
      }
      // Covers a payload with no fields, which still yields a non-null instance.
      if(value == null)
      {
        global::proto.m_dungeon_treasure_open_toc treasureOpenToc = new global::proto.m_dungeon_treasure_open_toc();
        global::ProtoBuf.ProtoReader.NoteObject((object) treasureOpenToc, reader);
        value = treasureOpenToc;
      }
      return value;
    }

    /// <summary>
    /// Writes the twenty p_player fields in order from 1 to 20. All of them are int32 varints
    /// except nick (field 2), which is a length-prefixed UTF-8 string.
    /// </summary>
    private static void Write(global::proto.p_player value, global::ProtoBuf.ProtoWriter writer)
    {
      // Exact-type guard, as in the other Write overloads: a derived player object is rejected
      // rather than written with this layout.
      if(((object)value).GetType() != typeof(global::proto.p_player))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.p_player), ((object)value).GetType());
      int id = value.id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      string nick = value.nick;
      // nick is the only field here that can be left out. A null nick writes nothing, while an
      // empty string still writes header 0x12 (2 << 3 | 2) followed by length 0.
      if(nick != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(nick, writer);
      }
      // Every int field is written even when its value is 0. Each of fields 1 to 15 therefore
      // costs at least two bytes: a one-byte header and at least one value byte.
      int avatar = value.avatar;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(avatar, writer);
      int gold = value.gold;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(gold, writer);
      int coin = value.coin;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(coin, writer);
      int level = value.level;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
      int exp = value.exp;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
      int expMax = value.exp_max;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(expMax, writer);
      int heroLevel = value.hero_level;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(heroLevel, writer);
      int energy = value.energy;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(energy, writer);
      int energyMax = value.energy_max;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(energyMax, writer);
      int skillPoint = value.skill_point;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(skillPoint, writer);
      int skillPointLastTime = value.skill_point_last_time;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(skillPointLastTime, writer);
      int energyRefreshLastTime = value.energy_refresh_lasttime;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(energyRefreshLastTime, writer);
      int vip = value.vip;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(vip, writer);
      int scoreTower = value.score_tower;
      // From field 16 on, the header no longer fits in one byte. 16 << 3 = 128 needs the two-byte
      // varint 0x80 0x01, so fields 16 to 20 each cost one byte more than the fields before them.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(scoreTower, writer);
      int scoreArena = value.score_arena;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(scoreArena, writer);
      int vipExp = value.vip_exp;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(vipExp, writer);
      int lastVipGiftTime = value.last_vip_gift_time;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(lastVipGiftTime, writer);
      int monthCardEndTime = value.month_card_end_time;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(monthCardEndTime, writer);
      // Any unknown fields stored on this player are written after field 20, wherever they
      // appeared in the original input.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, writer);
    }
  }

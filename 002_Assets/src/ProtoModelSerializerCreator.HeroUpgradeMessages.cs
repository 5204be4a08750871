/*
 * Converts hero upgrade, card use, skill upgrade and skill point purchase request and response
 * messages, plus one guild war damage entry, to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Each Write overload refuses subclasses, then emits
 * fields in ascending field number, and finally writes back any unknown fields kept from an
 * earlier read. Each Read overload loops over field headers until the reader reports the end of
 * the current message or stream. It creates the message lazily on the first field, or after the
 * loop if there were none. Repeated nested messages are written as length-prefixed sub-items and
 * read back by calling the matching Write or Read overload for the element type.
 */
#pragma warning disable CS1591, CS0612, CS3021
using proto;
  public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel
  {

#pragma warning disable 675

    /// <summary>
    /// Emits result and hero_id as varint fields 1 and 2, then every element of the three change
    /// lists as fields 3, 4 and 5. Integer fields are written even when zero: a result of 0 still
    /// costs two bytes, tag 0x08 then 0x00, since the tag is (1 &lt;&lt; 3) | 0 for varint. A
    /// negative int32 takes ten varint bytes under standard protobuf encoding.
    /// </summary>
    private static void Write(proto.m_hero_upgrade_star_toc message, ProtoBuf.ProtoWriter writer)
    {
      // The check uses exact type identity, so a derived instance fails here even though it is
      // assignable to the declared type. Only the exact type's fields would be serialized, so the
      // subtype is rejected rather than silently truncated.
      if(object.ReferenceEquals(message.GetType(), typeof(proto.m_hero_upgrade_star_toc)))
      {
      }
      else
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_upgrade_star_toc), message .GetType());
      }
      int num = message.result;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      num = message.hero_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      // A null list writes nothing, and so does an empty one. On the wire both read back the same
      // way, so a reader cannot tell them apart.
      if(message.hero_change != null)
      {
        // The struct enumerator with Dispose in finally matches what foreach expands to. If the
        // list is changed while it is being written, MoveNext throws InvalidOperationException.
        System.Collections.Generic.List<proto.p_hero> .Enumerator heroes = message.hero_change.GetEnumerator();
        try
        {
          while(heroes.MoveNext())
          {
            proto.p_hero hero = heroes.Current;
            // Each element gets its own header with wire type String, which means
            // length-delimited. For field 3 the tag byte is (3 << 3) | 2 = 26, repeated once per
            // hero.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            // StartSubItem reserves room for the length prefix and EndSubItem fills it in once the
            // nested Write has finished. The token must be passed back in strict nesting order, or
            // the lengths of outer items will be wrong.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
            Write(hero, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        finally
        {
          ((System.IDisposable)heroes).Dispose();
        }
      }
      if(message.player_change != null)
      {
        System.Collections.Generic.List<proto.p_player> .Enumerator players = message.player_change.GetEnumerator();
        try
        {
          while(players.MoveNext())
          {
            proto.p_player player = players.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
            Write(player, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        finally
        {
          ((System.IDisposable)players).Dispose();
        }
      }
      if(message.goods_change != null)
      {
        System.Collections.Generic.List<proto.p_goods_list> .Enumerator goods = message.goods_change.GetEnumerator();
        try
        {
          while(goods.MoveNext())
          {
            proto.p_goods_list item = goods.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        finally
        {
          ((System.IDisposable)goods).Dispose();
        }
      }
      // Writes back any unknown fields that a previous Read stored on this instance, so a round
      // trip keeps fields that this code does not map.
      ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads the same five fields that the matching Write emits. A null message argument is
    /// allowed, and the instance is created only when it is first needed. Fields may arrive in any
    /// order. A later occurrence of field 1 or 2 overwrites the earlier value, following protobuf's
    /// last-one-wins rule for scalars.
    /// </summary>
    private static proto.m_hero_upgrade_star_toc Read(proto.m_hero_upgrade_star_toc message, ProtoBuf.ProtoReader reader)
    {
      // ReadFieldHeader returns 0 when the current sub-item or the stream is exhausted, which ends
      // the loop. The same num variable holds the field number first and then the decoded value
      // inside each branch.
      for(int num; ((num = reader.ReadFieldHeader()) > 0); )
      {
        if(1 == num)
        {
          // Each branch repeats this lazy creation because the first field to arrive may be any of
          // them. NoteObject registers the new instance with the reader's object tracking before
          // any of its fields are filled.
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_star_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.result = num;
          continue;
        }
        if(2 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_star_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.hero_id = num;
          continue;
        }
        if(3 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_star_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          // Elements are added to the list that the message already holds, so reading into an
          // existing message appends to its heroes instead of replacing them.
          System.Collections.Generic.List<proto.p_hero> heroList = message.hero_change;
          if(heroList == null)
            heroList = new System.Collections.Generic.List<proto.p_hero>();
          // Saves the current field number so the do-while loop below can ask for more headers
          // with exactly that number.
          num = reader.FieldNumber;
          // Consumes a run of consecutive occurrences of field 3 in one pass. For example, three
          // adjacent hero sub-items produce three Add calls here without going back to the outer
          // loop. TryReadFieldHeader only advances when the next header matches, so a different
          // field is left for the outer loop to read.
          do
          {
            // Each sub-item narrows the reader to the element's length. The nested Read therefore
            // sees header 0 at the element's end instead of consuming the parent's remaining
            // fields.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            proto.p_hero hero = Read(default(proto.p_hero), reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            heroList.Add(hero);
          } while(reader.TryReadFieldHeader(num));
          continue;
        }
        if(4 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_star_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          System.Collections.Generic.List<proto.p_player> playerList = message.player_change;
          if(playerList == null)
            playerList = new System.Collections.Generic.List<proto.p_player>();
          num = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            proto.p_player player = Read(default(proto.p_player), reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            playerList.Add(player);
          } while(reader.TryReadFieldHeader(num));
          continue;
        }
        if(5 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_star_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          System.Collections.Generic.List<proto.p_goods_list> goodsList = message.goods_change;
          if(goodsList == null)
            goodsList = new System.Collections.Generic.List<proto.p_goods_list>();
          num = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            proto.p_goods_list item = Read(default(proto.p_goods_list), reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            goodsList.Add(item);
          } while(reader.TryReadFieldHeader(num));
          continue;
        }
        // Any field number not listed above falls through to here. The message is created if
        // needed, because the unknown field has to be stored somewhere.
        if(object.ReferenceEquals(message, null))
        {
          message = new proto.m_hero_upgrade_star_toc();
          ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        // Copies the raw bytes of the unrecognized field into the message's extension store, which
        // the matching Write later emits through AppendExtensionData.
        reader.AppendExtensionData(message);
      }
      // With an empty payload the loop never runs. An empty message is still created and
      // registered here, so callers always receive a non-null instance with default field values.
      if(object.ReferenceEquals(message, null))
      {
        message = new proto.m_hero_upgrade_star_toc();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
      }
      return message;
    }

    /// <summary>
    /// Writes the two integer fields goods_id and goods_tid as varint fields 1 and 2,
    /// unconditionally and in that order, followed by any stored unknown fields.
    /// </summary>
    private static void Write(proto.m_hero_use_card_tos message, ProtoBuf.ProtoWriter writer)
    {
      if(object.ReferenceEquals(message.GetType(), typeof(proto.m_hero_use_card_tos)))
      {
      }
      else
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_use_card_tos), message .GetType());
      }
      int num = message.goods_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      num = message.goods_tid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Fills goods_id from field 1 and goods_tid from field 2. Any other field number is kept as
    /// extension data rather than rejected.
    /// </summary>
    private static proto.m_hero_use_card_tos Read(proto.m_hero_use_card_tos message, ProtoBuf.ProtoReader reader)
    {
      for(int num; ((num = reader.ReadFieldHeader()) > 0); )
      {
        if(1 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_use_card_tos();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.goods_id = num;
          continue;
        }
        if(2 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_use_card_tos();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.goods_tid = num;
          continue;
        }
        if(object.ReferenceEquals(message, null))
        {
          message = new proto.m_hero_use_card_tos();
          ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
      }
      if(object.ReferenceEquals(message, null))
      {
        message = new proto.m_hero_use_card_tos();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
      }
      return message;
    }

    /// <summary>
    /// Writes result and goods_id, then one length-delimited sub-item per hero as field 3, then
    /// goods_tid, goods_num and card_goods_tid as varint fields 4 to 6. The order follows field
    /// numbers even though the repeated field sits between scalar fields.
    /// </summary>
    private static void Write(proto.m_hero_use_card_toc message, ProtoBuf.ProtoWriter writer)
    {
      if(object.ReferenceEquals(message.GetType(), typeof(proto.m_hero_use_card_toc)))
      {
      }
      else
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_use_card_toc), message .GetType());
      }
      int num = message.result;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      num = message.goods_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      // A null hero_change skips field 3 entirely, and the scalar fields 4 to 6 that follow are
      // still written.
      if(message.hero_change != null)
      {
        System.Collections.Generic.List<proto.p_hero> .Enumerator heroes = message.hero_change.GetEnumerator();
        try
        {
          while(heroes.MoveNext())
          {
            proto.p_hero hero = heroes.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
            Write(hero, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        finally
        {
          ((System.IDisposable)heroes).Dispose();
        }
      }
      // num is reused here. The enumeration above did not touch it, so it now carries goods_tid
      // into field 4.
      num = message.goods_tid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      num = message.goods_num;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      num = message.card_goods_tid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirrors the matching Write: scalars 1, 2, 4, 5 and 6 overwrite on each occurrence, while
    /// field 3 appends hero elements.
    /// </summary>
    private static proto.m_hero_use_card_toc Read(proto.m_hero_use_card_toc message, ProtoBuf.ProtoReader reader)
    {
      for(int num; ((num = reader.ReadFieldHeader()) > 0); )
      {
        if(1 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_use_card_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.result = num;
          continue;
        }
        if(2 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_use_card_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.goods_id = num;
          continue;
        }
        if(3 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_use_card_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          System.Collections.Generic.List<proto.p_hero> heroList = message.hero_change;
          if(heroList == null)
            heroList = new System.Collections.Generic.List<proto.p_hero>();
          // If hero elements are split by other fields on the wire, for example 3, 4, 3, the outer
          // loop enters this branch twice and both runs are appended.
          num = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            proto.p_hero hero = Read(default(proto.p_hero), reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            heroList.Add(hero);
          } while(reader.TryReadFieldHeader(num));
          continue;
        }
        if(4 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_use_card_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.goods_tid = num;
          continue;
        }
        if(5 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_use_card_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.goods_num = num;
          continue;
        }
        if(6 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_use_card_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.card_goods_tid = num;
          continue;
        }
        // Unknown field numbers such as 7 end up here and are preserved as extension data.
        if(object.ReferenceEquals(message, null))
        {
          message = new proto.m_hero_use_card_toc();
          ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
      }
      if(object.ReferenceEquals(message, null))
      {
        message = new proto.m_hero_use_card_toc();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
      }
      return message;
    }

    /// <summary>
    /// Writes hero_id and skill_id as varint fields 1 and 2, both always written even when zero.
    /// </summary>
    private static void Write(proto.m_hero_upgrade_skill_tos message, ProtoBuf.ProtoWriter writer)
    {
      if(object.ReferenceEquals(message.GetType(), typeof(proto.m_hero_upgrade_skill_tos)))
      {
      }
      else
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_upgrade_skill_tos), message .GetType());
      }
      int num = message.hero_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      num = message.skill_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads hero_id from field 1 and skill_id from field 2. Unknown fields are kept for the next
    /// Write.
    /// </summary>
    private static proto.m_hero_upgrade_skill_tos Read(proto.m_hero_upgrade_skill_tos message, ProtoBuf.ProtoReader reader)
    {
      for(int num; ((num = reader.ReadFieldHeader()) > 0); )
      {
        if(1 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_skill_tos();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.hero_id = num;
          continue;
        }
        if(2 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_skill_tos();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.skill_id = num;
          continue;
        }
        if(object.ReferenceEquals(message, null))
        {
          message = new proto.m_hero_upgrade_skill_tos();
          ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
      }
      if(object.ReferenceEquals(message, null))
      {
        message = new proto.m_hero_upgrade_skill_tos();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
      }
      return message;
    }

    /// <summary>
    /// Writes result, hero_id and skill_id as fields 1 to 3. Hero changes follow as field 4 and
    /// player changes as field 5, each element as its own length-delimited sub-item.
    /// </summary>
    private static void Write(proto.m_hero_upgrade_skill_toc message, ProtoBuf.ProtoWriter writer)
    {
      if(object.ReferenceEquals(message.GetType(), typeof(proto.m_hero_upgrade_skill_toc)))
      {
      }
      else
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_upgrade_skill_toc), message .GetType());
      }
      int num = message.result;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      num = message.hero_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      num = message.skill_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      // In this message heroes use field number 4, not 3 as in the other responses, so the tag
      // byte here is (4 << 3) | 2 = 34.
      if(message.hero_change != null)
      {
        System.Collections.Generic.List<proto.p_hero> .Enumerator heroes = message.hero_change.GetEnumerator();
        try
        {
          while(heroes.MoveNext())
          {
            proto.p_hero hero = heroes.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
            Write(hero, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        finally
        {
          ((System.IDisposable)heroes).Dispose();
        }
      }
      if(message.player_change != null)
      {
        System.Collections.Generic.List<proto.p_player> .Enumerator players = message.player_change.GetEnumerator();
        try
        {
          while(players.MoveNext())
          {
            proto.p_player player = players.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
            Write(player, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        finally
        {
          ((System.IDisposable)players).Dispose();
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field numbers here differ from m_hero_upgrade_star_toc: 3 is skill_id as a varint, while
    /// heroes are 4 and players are 5. Each branch must match its own Write overload.
    /// </summary>
    private static proto.m_hero_upgrade_skill_toc Read(proto.m_hero_upgrade_skill_toc message, ProtoBuf.ProtoReader reader)
    {
      for(int num; ((num = reader.ReadFieldHeader()) > 0); )
      {
        if(1 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_skill_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.result = num;
          continue;
        }
        if(2 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_skill_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.hero_id = num;
          continue;
        }
        if(3 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_skill_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.skill_id = num;
          continue;
        }
        if(4 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_skill_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          System.Collections.Generic.List<proto.p_hero> heroList = message.hero_change;
          if(heroList == null)
            heroList = new System.Collections.Generic.List<proto.p_hero>();
          // Keeps field number 4 for TryReadFieldHeader, so only directly following hero elements
          // are gathered in this run.
          num = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            proto.p_hero hero = Read(default(proto.p_hero), reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            heroList.Add(hero);
          } while(reader.TryReadFieldHeader(num));
          continue;
        }
        if(5 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_upgrade_skill_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          System.Collections.Generic.List<proto.p_player> playerList = message.player_change;
          if(playerList == null)
            playerList = new System.Collections.Generic.List<proto.p_player>();
          num = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            proto.p_player player = Read(default(proto.p_player), reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            playerList.Add(player);
          } while(reader.TryReadFieldHeader(num));
          continue;
        }
        if(object.ReferenceEquals(message, null))
        {
          message = new proto.m_hero_upgrade_skill_toc();
          ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
      }
      if(object.ReferenceEquals(message, null))
      {
        message = new proto.m_hero_upgrade_skill_toc();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
      }
      return message;
    }

    /// <summary>
    /// The message has no mapped fields. Only the exact-type check runs and any stored unknown
    /// fields are written, so an instance that has never been read produces an empty payload.
    /// </summary>
    private static void Write(proto.m_hero_buy_skill_point_tos message, ProtoBuf.ProtoWriter writer)
    {
      if(object.ReferenceEquals(message.GetType(), typeof(proto.m_hero_buy_skill_point_tos)))
      {
      }
      else
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_buy_skill_point_tos), message .GetType());
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// With no mapped fields, every header that arrives is treated as unknown and kept as extension
    /// data. An empty payload still yields a new instance.
    /// </summary>
    private static proto.m_hero_buy_skill_point_tos Read(proto.m_hero_buy_skill_point_tos message, ProtoBuf.ProtoReader reader)
    {
      for(int num; ((num = reader.ReadFieldHeader()) > 0); )
      {
        if(object.ReferenceEquals(message, null))
        {
          message = new proto.m_hero_buy_skill_point_tos();
          ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
      }
      if(object.ReferenceEquals(message, null))
      {
        message = new proto.m_hero_buy_skill_point_tos();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
      }
      return message;
    }

    /// <summary>
    /// Writes result as varint field 1, then each player change as a length-delimited sub-item
    /// under field 2.
    /// </summary>
    private static void Write(proto.m_hero_buy_skill_point_toc message, ProtoBuf.ProtoWriter writer)
    {
      if(object.ReferenceEquals(message.GetType(), typeof(proto.m_hero_buy_skill_point_toc)))
      {
      }
      else
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_hero_buy_skill_point_toc), message .GetType());
      }
      int num = message.result;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      // Player elements use field number 2 here, so the tag byte is (2 << 3) | 2 = 18.
      if(message.player_change != null)
      {
        System.Collections.Generic.List<proto.p_player> .Enumerator players = message.player_change.GetEnumerator();
        try
        {
          while(players.MoveNext())
          {
            proto.p_player player = players.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
            Write(player, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        finally
        {
          ((System.IDisposable)players).Dispose();
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads result from field 1 and appends player elements from field 2. Anything else is stored
    /// as extension data.
    /// </summary>
    private static proto.m_hero_buy_skill_point_toc Read(proto.m_hero_buy_skill_point_toc message, ProtoBuf.ProtoReader reader)
    {
      for(int num; ((num = reader.ReadFieldHeader()) > 0); )
      {
        if(1 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_buy_skill_point_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          num = reader.ReadInt32();
          message.result = num;
          continue;
        }
        if(2 == num)
        {
          if(object.ReferenceEquals(message, null))
          {
            message = new proto.m_hero_buy_skill_point_toc();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
          }
          System.Collections.Generic.List<proto.p_player> playerList = message.player_change;
          if(playerList == null)
            playerList = new System.Collections.Generic.List<proto.p_player>();
          // Keeps field number 2 so the loop below stops at the first header that is not another
          // player element.
          num = reader.FieldNumber;
          do
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            proto.p_player player = Read(default(proto.p_player), reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            playerList.Add(player);
          } while(reader.TryReadFieldHeader(num));
          continue;
        }
        if(object.ReferenceEquals(message, null))
        {
          message = new proto.m_hero_buy_skill_point_toc();
          ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
      }
      if(object.ReferenceEquals(message, null))
      {
        message = new proto.m_hero_buy_skill_point_toc();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
      }
      return message;
    }

    /// <summary>
    /// Writes guild_id and icon as varints 1 and 2, the two names as optional strings 3 and 4, and
    /// hurt and rank as varints 5 and 6.
    /// </summary>
    private static void Write(proto.t_guild_war_round1_guild_hurt message, ProtoBuf.ProtoWriter writer)
    {
      if(object.ReferenceEquals(message.GetType(), typeof(proto.t_guild_war_round1_guild_hurt)))
      {
      }
      else
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_round1_guild_hurt), message .GetType());
      }
      int num = message.guild_id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      num = message.icon;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      // A null guild_name omits field 3 completely, while an empty string still writes the header
      // followed by a zero length. A reader can therefore tell null apart from empty.
      string str = message.guild_name;
      if(str == null)
      {
      }
      else
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(str , writer);
      }
      // master_name follows the same rule under field 4: null is skipped, and any non-null string,
      // empty included, is written.
      str = message.master_name;
      if(str == null)
      {
      }
      else
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(str , writer);
      }
      // hurt is a 32-bit int and is written as a varint like the other integers. A negative value
      // takes ten bytes under standard protobuf encoding.
      num = message.hurt;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      num = message.rank;
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      // Unknown fields kept on this instance are emitted after the mapped fields, so they follow
      // field 6 on the wire.
      ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

#pragma warning restore 675

  }


#pragma warning restore CS1591, CS0612, CS3021

/*
 * Hand-written protobuf encoding and decoding for several guild-war messages, as part of a
 * TypeModel-derived serializer. Each Write overload first rejects any runtime subtype. It then
 * emits the known fields in ascending field-number order and finally re-emits any unknown fields
 * kept from an earlier read. Each Read overload loops over field headers until the reader reports
 * the end of the current message, dispatches on the field number, and creates and registers the
 * target object when the first field arrives; unrecognised fields go into extension data. Nested
 * and repeated message fields are framed with StartSubItem/EndSubItem and handled by the Read or
 * Write overload for the element type, so the overloads call one another recursively on a shared
 * reader or writer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using proto;

// ReSharper disable once CheckNamespace

    public sealed partial class ProtoModelSerializerCreator : TypeModel
    {
        /// <summary>
        /// Decodes a detail-info response from the reader's current message, starting from obj when
        /// the caller supplies one and creating an instance otherwise. Field 1 is an int32 result
        /// and field 2 is a repeated nested message decoded entry by entry through the Read
        /// overload for the entry type. Fields may arrive in any order; because the scalar case
        /// simply assigns, a repeated field 1 leaves the last value.
        /// </summary>
        private static m_guild_war_round2_war_detail_info_toc Read(m_guild_war_round2_war_detail_info_toc obj,
            ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 at the end of the message or
            // enclosing sub-item, which ends the loop; a message with no fields never enters the
            // switch.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The instance is created on the first field seen rather than up front,
                        // and every case repeats this check because any field number may be the
                        // first one on the wire.
                        if (obj == null)
                        {
                            var m_guild_war_round2_war_detail_info_toc = new m_guild_war_round2_war_detail_info_toc();
                            // NoteObject registers the new instance with the reader as the object
                            // being built, before any field is stored on it.
                            ProtoReader.NoteObject(m_guild_war_round2_war_detail_info_toc, source);
                            obj = m_guild_war_round2_war_detail_info_toc;
                        }

                        // ReadInt32 decodes the varint payload; a negative value sent in the
                        // 10-byte sign-extended form, such as -1, comes back as a negative int.
                        int Result = source.ReadInt32();
                        obj.result = Result;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            var m_guild_war_round2_war_detail_info_toc = new m_guild_war_round2_war_detail_info_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_war_detail_info_toc, source);
                            obj = m_guild_war_round2_war_detail_info_toc;
                        }

                        var instance1 = obj.defend_info ??
                                        new List<t_guild_war_round2_defend_detail_info_one>();
                        // The field number is captured so the do/while keeps consuming entries
                        // only while the next header repeats it; for headers 2, 2, 2, 1, the three
                        // field-2 entries are read in one pass and the field-1 header is left for
                        // the outer loop.
                        int fieldNumber1 = source.FieldNumber;
                        do
                        {
                            var instance2 = instance1;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the nested Read stops at the end of this entry when
                            // its ReadFieldHeader returns 0; EndSubItem must follow to restore the
                            // outer limit before the next header is read.
                            var subItemToken = ProtoReader.StartSubItem(source);
                            t_guild_war_round2_defend_detail_info_one detailInfoOne =
                                Read((t_guild_war_round2_defend_detail_info_one)null, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            instance2.Add(detailInfoOne);
                        } while (source.TryReadFieldHeader(fieldNumber1));

                        continue;
                    // Any field number other than 1 or 2 is not dropped; its payload is kept on
                    // the object so the matching Write can emit it again.
                    default:
                        if (obj == null)
                        {
                            var m_guild_war_round2_war_detail_info_toc = new m_guild_war_round2_war_detail_info_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_war_detail_info_toc, source);
                            obj = m_guild_war_round2_war_detail_info_toc;
                        }

                        // AppendExtensionData consumes the current field's payload into the
                        // object's extension storage, which keeps the reader positioned at the
                        // next header.
                        source.AppendExtensionData(obj);
                        continue;
                }
            }

            // Reached only when the message carried no fields; an empty payload still returns a
            // new instance rather than null, with result left at its default.
            if (obj == null)
            {
                var m_guild_war_round2_war_detail_info_toc = new m_guild_war_round2_war_detail_info_toc();
                ProtoReader.NoteObject(m_guild_war_round2_war_detail_info_toc, source);
                obj = m_guild_war_round2_war_detail_info_toc;
            }

            return obj;
        }

        /// <summary>
        /// Encodes a forbid-attack request as two int32 varint fields, 1 and 2, followed by any
        /// kept unknown fields.
        /// </summary>
        private static void Write(m_guild_war_forbid_attack_tos obj, ProtoWriter dest)
        {
            // Only the exact declared type is accepted; an instance of a derived class throws
            // here, since the layout below covers just the declared type's fields.
            if (obj.GetType() != typeof(m_guild_war_forbid_attack_tos))
                TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_war_forbid_attack_tos), obj.GetType());
            int Result1 = obj.defend_id;
            // The header for field 1 as a varint is the single byte (1 << 3) | 0 = 8; the value is
            // written even when it is 0, so a default defend_id still takes two bytes on the wire.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result1, dest);
            int Result2 = obj.forbid_attack;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result2, dest);
            // Re-emits, after all known fields, any unknown fields that a previous Read stored as
            // extension data, so a decode-then-encode round trip keeps them.
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Decodes the forbid-attack request; field 1 fills defend_id and field 2 fills
        /// forbid_attack, and if a field appears twice the last value wins because each case just
        /// assigns.
        /// </summary>
        private static m_guild_war_forbid_attack_tos Read(m_guild_war_forbid_attack_tos obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            var m_guild_war_forbid_attack_tos = new m_guild_war_forbid_attack_tos();
                            ProtoReader.NoteObject(m_guild_war_forbid_attack_tos, source);
                            obj = m_guild_war_forbid_attack_tos;
                        }

                        int defendId = source.ReadInt32();
                        obj.defend_id = defendId;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            var m_guild_war_forbid_attack_tos = new m_guild_war_forbid_attack_tos();
                            ProtoReader.NoteObject(m_guild_war_forbid_attack_tos, source);
                            obj = m_guild_war_forbid_attack_tos;
                        }

                        int forbidAttack = source.ReadInt32();
                        obj.forbid_attack = forbidAttack;
                        continue;
                    default:
                        if (obj == null)
                        {
                            var m_guild_war_forbid_attack_tos = new m_guild_war_forbid_attack_tos();
                            ProtoReader.NoteObject(m_guild_war_forbid_attack_tos, source);
                            obj = m_guild_war_forbid_attack_tos;
                        }

                        source.AppendExtensionData(obj);
                        continue;
                }
            }

            if (obj == null)
            {
                var m_guild_war_forbid_attack_tos = new m_guild_war_forbid_attack_tos();
                ProtoReader.NoteObject(m_guild_war_forbid_attack_tos, source);
                obj = m_guild_war_forbid_attack_tos;
            }

            return obj;
        }

        /// <summary>
        /// Encodes the forbid-attack response with result, defend_id and forbid_attack as varint
        /// fields 1, 2 and 3, so defend_id sits at field 2 here but at field 1 in the request.
        /// </summary>
        private static void Write(m_guild_war_forbid_attack_toc obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(m_guild_war_forbid_attack_toc))
                TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_war_forbid_attack_toc), obj.GetType());
            int Result1 = obj.result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result1, dest);
            int Result2 = obj.defend_id;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result2, dest);
            int Result3 = obj.forbid_attack;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result3, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Mirrors the Write above: fields 1 to 3 map to result, defend_id and forbid_attack, any
        /// other number goes to extension data, and an empty payload yields a fresh instance.
        /// </summary>
        private static m_guild_war_forbid_attack_toc Read(m_guild_war_forbid_attack_toc obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            var m_guild_war_forbid_attack_toc = new m_guild_war_forbid_attack_toc();
                            ProtoReader.NoteObject(m_guild_war_forbid_attack_toc, source);
                            obj = m_guild_war_forbid_attack_toc;
                        }

                        int Result = source.ReadInt32();
                        obj.result = Result;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            var m_guild_war_forbid_attack_toc = new m_guild_war_forbid_attack_toc();
                            ProtoReader.NoteObject(m_guild_war_forbid_attack_toc, source);
                            obj = m_guild_war_forbid_attack_toc;
                        }

                        int defendId = source.ReadInt32();
                        obj.defend_id = defendId;
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            var m_guild_war_forbid_attack_toc = new m_guild_war_forbid_attack_toc();
                            ProtoReader.NoteObject(m_guild_war_forbid_attack_toc, source);
                            obj = m_guild_war_forbid_attack_toc;
                        }

                        int forbidAttack = source.ReadInt32();
                        obj.forbid_attack = forbidAttack;
                        continue;
                    default:
                        if (obj == null)
                        {
                            var m_guild_war_forbid_attack_toc = new m_guild_war_forbid_attack_toc();
                            ProtoReader.NoteObject(m_guild_war_forbid_attack_toc, source);
                            obj = m_guild_war_forbid_attack_toc;
                        }

                        source.AppendExtensionData(obj);
                        continue;
                }
            }

            if (obj == null)
            {
                var m_guild_war_forbid_attack_toc = new m_guild_war_forbid_attack_toc();
                ProtoReader.NoteObject(m_guild_war_forbid_attack_toc, source);
                obj = m_guild_war_forbid_attack_toc;
            }

            return obj;
        }

        /// <summary>
        /// Encodes a challenge request with defend_id as field 1, pos as field 2 and each hero id
        /// as its own field-3 entry.
        /// </summary>
        private static void Write(m_guild_war_round2_challenge_tos obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(m_guild_war_round2_challenge_tos))
                TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_war_round2_challenge_tos), obj.GetType());
            int defendId = obj.defend_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(defendId, dest);
            int Result1 = obj.pos;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result1, dest);
            List<int> heroIds = obj.hero_ids;
            // A null list writes nothing, and so does an empty one, so the reader cannot tell the
            // two apart.
            if (heroIds != null)
            {
                using (List<int>.Enumerator enumerator = heroIds.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int Result2 = enumerator.Current;
                        // Ids are written unpacked, one header per element: ids [5, 7] produce the
                        // bytes 24, 5, 24, 7, where 24 is (3 << 3) | 0.
                        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                        ProtoWriter.WriteInt32(Result2, dest);
                    }
                }
            }

            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Decodes the challenge request; field 3 accepts hero ids in either the unpacked or the
        /// packed layout, so input from an encoder that packs repeated scalars is still read.
        /// </summary>
        private static m_guild_war_round2_challenge_tos Read(m_guild_war_round2_challenge_tos obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Element is scratch storage shared by both hero-id branches of field 3.
                int Element;
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_tos = new m_guild_war_round2_challenge_tos();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_tos, source);
                            obj = m_guild_war_round2_challenge_tos;
                        }

                        int DefendId = source.ReadInt32();
                        obj.defend_id = DefendId;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_tos = new m_guild_war_round2_challenge_tos();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_tos, source);
                            obj = m_guild_war_round2_challenge_tos;
                        }

                        int Pos = source.ReadInt32();
                        obj.pos = Pos;
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_tos = new m_guild_war_round2_challenge_tos();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_tos, source);
                            obj = m_guild_war_round2_challenge_tos;
                        }

                        List<int> instance = obj.hero_ids ?? new List<int>();
                        // The wire type tells the two layouts apart: a varint header carries one
                        // id, while a length-delimited (String) header carries a packed block of
                        // many varints.
                        if (source.WireType != WireType.String)
                        {
                            // Unpacked ids are read while consecutive headers keep number 3; for
                            // headers 3, 3, 2 the loop reads two ids and leaves the field-2 header
                            // to the outer loop.
                            int fieldNumber1 = source.FieldNumber;
                            do
                            {
                                Element = source.ReadInt32();
                                instance.Add(Element);
                            } while (source.TryReadFieldHeader(fieldNumber1));
                        }
                        else
                        {
                            // For a packed block of length 2 holding the bytes 5 and 7,
                            // StartSubItem limits reading to those two bytes and the loop below
                            // reads ids 5 and 7.
                            SubItemToken token17 = ProtoReader.StartSubItem(source);
                            // HasSubValue returns false once the block's byte limit is reached,
                            // which ends the loop; a zero-length block adds no ids.
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                Element = source.ReadInt32();
                                instance.Add(Element);
                            }

                            // EndSubItem restores the outer message limit and must pair with the
                            // StartSubItem above before the outer loop reads the next header.
                            ProtoReader.EndSubItem(token17, source);
                            continue;
                        }

                        continue;
                    default:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_tos = new m_guild_war_round2_challenge_tos();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_tos, source);
                            obj = m_guild_war_round2_challenge_tos;
                        }

                        source.AppendExtensionData(obj);
                        continue;
                }
            }

            if (obj == null)
            {
                var m_guild_war_round2_challenge_tos = new m_guild_war_round2_challenge_tos();
                ProtoReader.NoteObject(m_guild_war_round2_challenge_tos, source);
                obj = m_guild_war_round2_challenge_tos;
            }

            return obj;
        }

        /// <summary>
        /// Encodes the challenge response in field order 1 to 13: scalars as varints, hero ids as
        /// unpacked varints, and the hero, attribute and buff-state lists as length-delimited
        /// nested messages. A null or empty list writes no bytes for its field.
        /// </summary>
        private static void Write(m_guild_war_round2_challenge_toc obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(m_guild_war_round2_challenge_toc))
                TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_war_round2_challenge_toc), obj.GetType());
            int Result1 = obj.result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result1, dest);
            int defendId = obj.defend_id;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(defendId, dest);
            int Result2 = obj.pos;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result2, dest);
            // Hero ids move from field 3 in the request to field 4 here, with the same
            // one-header-per-id layout.
            List<int> heroIds = obj.hero_ids;
            if (heroIds != null)
            {
                using (List<int>.Enumerator enumerator = heroIds.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int Result3 = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                        ProtoWriter.WriteInt32(Result3, dest);
                    }
                }
            }

            int Result4 = obj.time;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result4, dest);
            int Result5 = obj.seed;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result5, dest);
            List<p_hero> defenderHeroList = obj.defender_hero_list;
            if (defenderHeroList != null)
            {
                using (List<p_hero>.Enumerator enumerator = defenderHeroList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        p_hero Info = enumerator.Current;
                        // Each hero is written as field 7 with wire type String, header byte (7 <<
                        // 3) | 2 = 58, followed by a length prefix the writer produces around the
                        // nested message.
                        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                        // StartSubItem and EndSubItem bracket the nested Write so that the length
                        // prefix matches the bytes it emits; they must stay paired in this order.
                        var subItemToken = ProtoWriter.StartSubItem(Info, dest);
                        Write(Info, dest);
                        ProtoWriter.EndSubItem(subItemToken, dest);
                    }
                }
            }

            List<p_hero_attr> defenderHeroAttrList = obj.defender_hero_attr_list;
            if (defenderHeroAttrList != null)
            {
                using (List<p_hero_attr>.Enumerator enumerator = defenderHeroAttrList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        p_hero_attr attr = enumerator.Current;
                        // Defender attributes use field 8 and attacker attributes field 9; both
                        // lists hold the same element type, so the field number alone tells the
                        // reader which list an entry belongs to.
                        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                        var subItemToken = ProtoWriter.StartSubItem(attr, dest);
                        Write(attr, dest);
                        ProtoWriter.EndSubItem(subItemToken, dest);
                    }
                }
            }

            List<p_hero_attr> attackerHeroAttrList = obj.attacker_hero_attr_list;
            if (attackerHeroAttrList != null)
            {
                using (List<p_hero_attr>.Enumerator enumerator = attackerHeroAttrList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        p_hero_attr attr = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                        var subItemToken = ProtoWriter.StartSubItem(attr, dest);
                        Write(attr, dest);
                        ProtoWriter.EndSubItem(subItemToken, dest);
                    }
                }
            }

            // buff_id and buff_id_attack are fields 10 and 11; a negative value is written as a
            // 10-byte sign-extended varint, as is usual for int32 in protobuf.
            int Result6 = obj.buff_id;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result6, dest);
            int Result7 = obj.buff_id_attack;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result7, dest);
            List<t_guild_war_attacker_buff_state> buffState = obj.buff_state;
            if (buffState != null)
            {
                using (List<t_guild_war_attacker_buff_state>.Enumerator enumerator = buffState.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        t_guild_war_attacker_buff_state State = enumerator.Current;
                        // Buff states are field 12, written like the hero lists with one
                        // length-delimited entry per element.
                        ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
                        var subItemToken = ProtoWriter.StartSubItem(State, dest);
                        Write(State, dest);
                        ProtoWriter.EndSubItem(subItemToken, dest);
                    }
                }
            }

            // buff_id2 is field 13 and is written after the buff-state list to keep ascending
            // field order; the Read side accepts fields in any order.
            int Result8 = obj.buff_id2;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result8, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Decodes the challenge response; each of the 13 field numbers maps to one member,
        /// repeated fields append entry by entry, and unknown numbers go to extension data. Because
        /// each scalar case just assigns, a repeated scalar header leaves the last value.
        /// </summary>
        private static m_guild_war_round2_challenge_toc Read(m_guild_war_round2_challenge_toc obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int Element;
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        int Result1 = source.ReadInt32();
                        obj.result = Result1;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        int DefendId = source.ReadInt32();
                        obj.defend_id = DefendId;
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        int Result2 = source.ReadInt32();
                        obj.pos = Result2;
                        continue;
                    case 4:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        List<int> instance3 = obj.hero_ids ?? new List<int>();
                        // Same packed-or-unpacked handling as the request's hero ids, but here the
                        // ids arrive under field 4.
                        if (source.WireType != WireType.String)
                        {
                            int fieldNumber3 = source.FieldNumber;
                            do
                            {
                                Element = source.ReadInt32();
                                instance3.Add(Element);
                            } while (source.TryReadFieldHeader(fieldNumber3));
                        }
                        else
                        {
                            SubItemToken token26 = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                Element = source.ReadInt32();
                                instance3.Add(Element);
                            }

                            ProtoReader.EndSubItem(token26, source);
                            continue;
                        }

                        continue;
                    case 5:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        int Time = source.ReadInt32();
                        obj.time = Time;
                        continue;
                    case 6:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        int Seed = source.ReadInt32();
                        obj.seed = Seed;
                        continue;
                    case 7:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        List<p_hero> instance5 = obj.defender_hero_list ?? new List<p_hero>();
                        // Captured so consecutive field-7 heroes are decoded in one do/while pass;
                        // a hero entry separated from the others by another field is picked up by
                        // a later pass through this case.
                        int fieldNumber5 = source.FieldNumber;
                        do
                        {
                            List<p_hero> p_heroList = instance5;
                            var subItemToken = ProtoReader.StartSubItem(source);
                            // Each hero is decoded by the p_hero Read overload inside its own
                            // length-limited sub-item, with null so that every entry is a new
                            // object.
                            p_hero Info = Read((p_hero)null, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            p_heroList.Add(Info);
                        } while (source.TryReadFieldHeader(fieldNumber5));

                        continue;
                    case 8:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        // Fields 8 and 9 share the element type and the decoding steps, and only
                        // the target member differs, so swapping these case numbers would exchange
                        // defender and attacker attributes with no error.
                        List<p_hero_attr> instance7 = obj.defender_hero_attr_list ?? new List<p_hero_attr>();
                        int fieldNumber7 = source.FieldNumber;
                        do
                        {
                            List<p_hero_attr> p_heroAttrList = instance7;
                            var subItemToken = ProtoReader.StartSubItem(source);
                            p_hero_attr attr = Read((p_hero_attr)null, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            p_heroAttrList.Add(attr);
                        } while (source.TryReadFieldHeader(fieldNumber7));

                        continue;
                    case 9:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        List<p_hero_attr> instance9 = obj.attacker_hero_attr_list ?? new List<p_hero_attr>();
                        int fieldNumber9 = source.FieldNumber;
                        do
                        {
                            List<p_hero_attr> p_heroAttrList = instance9;
                            var subItemToken = ProtoReader.StartSubItem(source);
                            p_hero_attr attr = Read((p_hero_attr)null, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            p_heroAttrList.Add(attr);
                        } while (source.TryReadFieldHeader(fieldNumber9));

                        continue;
                    case 10:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        int BuffId = source.ReadInt32();
                        obj.buff_id = BuffId;
                        continue;
                    case 11:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        int buffIdAttack = source.ReadInt32();
                        obj.buff_id_attack = buffIdAttack;
                        continue;
                    case 12:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        // Buff states follow the same repeated nested-message pattern as fields 7
                        // to 9, with the fallback list chosen by an explicit null test instead of
                        // the ?? operator.
                        List<t_guild_war_attacker_buff_state> instance11 = obj.buff_state;
                        if (instance11 == null)
                        {
                            var attackerBuffStateList =
                                new List<t_guild_war_attacker_buff_state>();
                            instance11 = attackerBuffStateList;
                        }

                        int fieldNumber11 = source.FieldNumber;
                        do
                        {
                            List<t_guild_war_attacker_buff_state> attackerBuffStateList = instance11;
                            var subItemToken = ProtoReader.StartSubItem(source);
                            t_guild_war_attacker_buff_state State = Read((t_guild_war_attacker_buff_state)null, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            attackerBuffStateList.Add(State);
                        } while (source.TryReadFieldHeader(fieldNumber11));

                        continue;
                    case 13:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        int buffId2 = source.ReadInt32();
                        obj.buff_id2 = buffId2;
                        continue;
                    default:
                        if (obj == null)
                        {
                            var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                            ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                            obj = m_guild_war_round2_challenge_toc;
                        }

                        source.AppendExtensionData(obj);
                        continue;
                }
            }

            // Reached only when the message carried no fields; an empty payload still returns a
            // new instance rather than null.
            if (obj == null)
            {
                var m_guild_war_round2_challenge_toc = new m_guild_war_round2_challenge_toc();
                ProtoReader.NoteObject(m_guild_war_round2_challenge_toc, source);
                obj = m_guild_war_round2_challenge_toc;
            }

            return obj;
        }

        /// <summary>
        /// Encodes the challenge result report: defend_id, pos and battle_result as fields 1 to 3,
        /// defender and attacker attribute lists as repeated nested fields 4 and 5, and check_num
        /// as field 6, followed by any kept unknown fields.
        /// </summary>
        private static void Write(m_guild_war_round2_challenge_result_tos obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(m_guild_war_round2_challenge_result_tos))
                TypeModel.ThrowUnexpectedSubtype(typeof(m_guild_war_round2_challenge_result_tos), obj.GetType());
            int defendId = obj.defend_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(defendId, dest);
            int Result1 = obj.pos;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Result1, dest);
            int battleResult = obj.battle_result;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(battleResult, dest);
            List<p_hero_attr> defenderHeroAttrList = obj.defender_hero_attr_list;
            if (defenderHeroAttrList != null)
            {
                using (List<p_hero_attr>.Enumerator enumerator = defenderHeroAttrList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        p_hero_attr attr = enumerator.Current;
                        // Defender attributes are field 4 here rather than field 8 as in the
                        // response, so each message type keeps its own numbering; the header byte
                        // is (4 << 3) | 2 = 34.
                        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                        var subItemToken = ProtoWriter.StartSubItem(attr, dest);
                        Write(attr, dest);
                        ProtoWriter.EndSubItem(subItemToken, dest);
                    }
                }
            }

            List<p_hero_attr> attackerHeroAttrList = obj.attacker_hero_attr_list;
            if (attackerHeroAttrList != null)
            {
                using (List<p_hero_attr>.Enumerator enumerator = attackerHeroAttrList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        p_hero_attr attr = enumerator.Current;
                        // Attacker attributes use field 5, header byte (5 << 3) | 2 = 42, each
                        // entry again wrapped in its own length-delimited sub-item.
                        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                        var subItemToken = ProtoWriter.StartSubItem(attr, dest);
                        Write(attr, dest);
                        ProtoWriter.EndSubItem(subItemToken, dest);
                    }
                }
            }

            // check_num is written last among the known fields, after both lists, and like the
            // other scalars it is sent even when it is 0.
            int checkNum = obj.check_num;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(checkNum, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
    }

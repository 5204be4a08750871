/*
 * Encodes and decodes player and hero messages in the protobuf binary format through static Read
 * and Write overloads on a protobuf-net TypeModel. Each Write checks that the object is exactly
 * the declared type, writes its fields in ascending field-number order as header plus value, then
 * appends any unknown fields kept from an earlier read. Each Read loops over field headers until
 * the reader reports the end of the message or sub-item; it creates the target lazily, sets the
 * known fields and keeps unknown ones as extension data. p_hero nests p_hero_skill and
 * p_hero_equip as length-delimited sub-messages, so the p_hero overloads call the skill and equip
 * overloads between StartSubItem/EndSubItem pairs, and those pairs must stay balanced. Every Read
 * overload returns a non-null object, even for an empty input.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using proto;
public sealed partial class ProtoModelSerializerCreator : TypeModel {
    /// <summary>
    /// Decodes a p_player from the current message or sub-message. obj may be null, in which case
    /// an instance is created at the first field or after the loop. A non-null obj is filled in
    /// place, so fields absent from the input keep their earlier values. Fields 1 and 3–20 are
    /// int32 varints and field 2 is the nick string.
    /// </summary>
    private static proto.p_player Read(proto.p_player obj, ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or 0 when the message or current sub-item
        // ends, which stops the loop. Fields may arrive in any order, and a repeated field number
        // simply overwrites the earlier value, so the last occurrence wins.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    // Every case repeats this lazy creation so that an instance exists before a
                    // field is stored. NoteObject registers the new instance with the reader at
                    // the moment it is created, before any of its fields are set.
                    if (obj == null) {
                        proto.p_player obj2 = new proto.p_player();
                        ProtoReader.NoteObject(obj2, reader);
                        obj = obj2;
                    }
                    // ReadInt32 decodes a varint as a 32-bit value; for example, bytes 0xAC 0x02
                    // give 0x2C + 2 × 128 = 300.
                    int p_idTmp = reader.ReadInt32();
                    obj.id = p_idTmp;
                    break;
                case 2:
                    if (obj == null) {
                        proto.p_player obj3 = new proto.p_player();
                        ProtoReader.NoteObject(obj3, reader);
                        obj = obj3;
                    }
                    string p_nickTmp = reader.ReadString();
                    // A null result leaves nick as it was rather than clearing it.
                    if ((object)p_nickTmp != null) {
                        obj.nick = p_nickTmp;
                    }
                    break;
                case 3:
                    if (obj == null) {
                        proto.p_player obj4 = new proto.p_player();
                        ProtoReader.NoteObject(obj4, reader);
                        obj = obj4;
                    }
                    int p_avatarTmp = reader.ReadInt32();
                    obj.avatar = p_avatarTmp;
                    break;
                case 4:
                    if (obj == null) {
                        proto.p_player obj5 = new proto.p_player();
                        ProtoReader.NoteObject(obj5, reader);
                        obj = obj5;
                    }
                    int p_goldTmp = reader.ReadInt32();
                    obj.gold = p_goldTmp;
                    break;
                case 5:
                    if (obj == null) {
                        proto.p_player obj6 = new proto.p_player();
                        ProtoReader.NoteObject(obj6, reader);
                        obj = obj6;
                    }
                    int p_coinTmp = reader.ReadInt32();
                    obj.coin = p_coinTmp;
                    break;
                case 6:
                    if (obj == null) {
                        proto.p_player obj7 = new proto.p_player();
                        ProtoReader.NoteObject(obj7, reader);
                        obj = obj7;
                    }
                    int p_levelTmp = reader.ReadInt32();
                    obj.level = p_levelTmp;
                    break;
                case 7:
                    if (obj == null) {
                        proto.p_player obj8 = new proto.p_player();
                        ProtoReader.NoteObject(obj8, reader);
                        obj = obj8;
                    }
                    int p_expTmp = reader.ReadInt32();
                    obj.exp = p_expTmp;
                    break;
                case 8:
                    if (obj == null) {
                        proto.p_player obj9 = new proto.p_player();
                        ProtoReader.NoteObject(obj9, reader);
                        obj = obj9;
                    }
                    int p_exp_maxTmp = reader.ReadInt32();
                    obj.exp_max = p_exp_maxTmp;
                    break;
                case 9:
                    if (obj == null) {
                        proto.p_player obj10 = new proto.p_player();
                        ProtoReader.NoteObject(obj10, reader);
                        obj = obj10;
                    }
                    int p_hero_levelTmp = reader.ReadInt32();
                    obj.hero_level = p_hero_levelTmp;
                    break;
                case 10:
                    if (obj == null) {
                        proto.p_player obj11 = new proto.p_player();
                        ProtoReader.NoteObject(obj11, reader);
                        obj = obj11;
                    }
                    int p_energyTmp = reader.ReadInt32();
                    obj.energy = p_energyTmp;
                    break;
                case 11:
                    if (obj == null) {
                        proto.p_player obj12 = new proto.p_player();
                        ProtoReader.NoteObject(obj12, reader);
                        obj = obj12;
                    }
                    int p_energy_maxTmp = reader.ReadInt32();
                    obj.energy_max = p_energy_maxTmp;
                    break;
                case 12:
                    if (obj == null) {
                        proto.p_player obj13 = new proto.p_player();
                        ProtoReader.NoteObject(obj13, reader);
                        obj = obj13;
                    }
                    int p_skill_pointTmp = reader.ReadInt32();
                    obj.skill_point = p_skill_pointTmp;
                    break;
                case 13:
                    if (obj == null) {
                        proto.p_player obj14 = new proto.p_player();
                        ProtoReader.NoteObject(obj14, reader);
                        obj = obj14;
                    }
                    int p_skill_point_last_timeTmp = reader.ReadInt32();
                    obj.skill_point_last_time = p_skill_point_last_timeTmp;
                    break;
                case 14:
                    if (obj == null) {
                        proto.p_player obj15 = new proto.p_player();
                        ProtoReader.NoteObject(obj15, reader);
                        obj = obj15;
                    }
                    int p_energy_refresh_lasttimeTmp = reader.ReadInt32();
                    obj.energy_refresh_lasttime = p_energy_refresh_lasttimeTmp;
                    break;
                case 15:
                    if (obj == null) {
                        proto.p_player obj16 = new proto.p_player();
                        ProtoReader.NoteObject(obj16, reader);
                        obj = obj16;
                    }
                    int p_vipTmp = reader.ReadInt32();
                    obj.vip = p_vipTmp;
                    break;
                case 16:
                    if (obj == null) {
                        proto.p_player obj17 = new proto.p_player();
                        ProtoReader.NoteObject(obj17, reader);
                        obj = obj17;
                    }
                    int p_score_towerTmp = reader.ReadInt32();
                    obj.score_tower = p_score_towerTmp;
                    break;
                case 17:
                    if (obj == null) {
                        proto.p_player obj18 = new proto.p_player();
                        ProtoReader.NoteObject(obj18, reader);
                        obj = obj18;
                    }
                    int p_score_arenaTmp = reader.ReadInt32();
                    obj.score_arena = p_score_arenaTmp;
                    break;
                case 18:
                    if (obj == null) {
                        proto.p_player obj19 = new proto.p_player();
                        ProtoReader.NoteObject(obj19, reader);
                        obj = obj19;
                    }
                    int p_vip_expTmp = reader.ReadInt32();
                    obj.vip_exp = p_vip_expTmp;
                    break;
                case 19:
                    if (obj == null) {
                        proto.p_player obj20 = new proto.p_player();
                        ProtoReader.NoteObject(obj20, reader);
                        obj = obj20;
                    }
                    int p_last_vip_gift_timeTmp = reader.ReadInt32();
                    obj.last_vip_gift_time = p_last_vip_gift_timeTmp;
                    break;
                // Field 20 is the highest handled number and 1–20 are all covered, so any number
                // above 20 falls to the default branch.
                case 20:
                    if (obj == null) {
                        proto.p_player obj21 = new proto.p_player();
                        ProtoReader.NoteObject(obj21, reader);
                        obj = obj21;
                    }
                    int p_month_card_end_timeTmp = reader.ReadInt32();
                    obj.month_card_end_time = p_month_card_end_timeTmp;
                    break;
                default:
                    if (obj == null) {
                        proto.p_player obj22 = new proto.p_player();
                        ProtoReader.NoteObject(obj22, reader);
                        obj = obj22;
                    }
                    // An unhandled field number is kept as raw bytes in obj's extension data
                    // rather than dropped, so the matching Write can emit it again unchanged.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Reached when the input had no fields at all, such as a zero-length sub-message: the
        // caller still gets a new, registered p_player with no field assigned by this reader,
        // never null.
        if (obj == null) {
            proto.p_player obj23 = new proto.p_player();
            ProtoReader.NoteObject(obj23, reader);
            obj = obj23;
        }
        return obj;
    }
    /// <summary>
    /// Encodes p_hero_skill as its single field 1 (skill_id), followed by any extension data. obj
    /// must be non-null, because GetType is called on it straight away.
    /// </summary>
    private static void Write(proto.p_hero_skill obj, ProtoWriter writer) {
        // Only the exact type is accepted, and a derived instance triggers ThrowUnexpectedSubtype.
        // This method writes only the fields listed here, so any field a subtype adds would
        // otherwise be lost without notice.
        if (obj.GetType() != typeof(proto.p_hero_skill)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.p_hero_skill), obj.GetType());
        }
        int skill_idTmp = obj.skill_id;
        // The value is written even when it is 0, so every encoded skill carries field 1. The
        // header for field 1 with WireType.Variant is the single byte (1 << 3) | 0 = 0x08, so
        // skill_id 300 encodes as 0x08 0xAC 0x02.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skill_idTmp, writer);
        // Re-emits unknown fields captured by an earlier Read, placing them after the known ones,
        // so a decode-then-encode round trip keeps them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a p_hero_skill. With only one known field, the switch becomes an if/else, but lazy
    /// creation, extension handling and the final null check work as in the other Read overloads.
    /// When the p_hero reader calls this, it runs inside a sub-item, so the loop ends at the
    /// skill's own boundary rather than at the end of the outer stream.
    /// </summary>
    private static proto.p_hero_skill Read(proto.p_hero_skill obj, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (obj == null) {
                    proto.p_hero_skill obj2 = new proto.p_hero_skill();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
                int skill_idTmp = reader.ReadInt32();
                obj.skill_id = skill_idTmp;
            } else {
                if (obj == null) {
                    proto.p_hero_skill obj3 = new proto.p_hero_skill();
                    ProtoReader.NoteObject(obj3, reader);
                    obj = obj3;
                }
                reader.AppendExtensionData(obj);
            }
        }
        // An input with no fields still yields a new p_hero_skill, with skill_id left unassigned
        // by this reader.
        if (obj == null) {
            proto.p_hero_skill obj4 = new proto.p_hero_skill();
            ProtoReader.NoteObject(obj4, reader);
            obj = obj4;
        }
        return obj;
    }
    /// <summary>
    /// Encodes p_hero_equip as five int32 varint fields numbered 1–5 in ascending order, each
    /// written even when zero, followed by extension data. The Read side accepts the same fields in
    /// any order.
    /// </summary>
    private static void Write(proto.p_hero_equip obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(proto.p_hero_equip)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.p_hero_equip), obj.GetType());
        }
        int idTmp = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(idTmp, writer);
        int tidTmp = obj.tid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tidTmp, writer);
        int strenTmp = obj.stren;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(strenTmp, writer);
        int starTmp = obj.star;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(starTmp, writer);
        int expTmp = obj.exp;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(expTmp, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a p_hero_equip with the same lazy-creation pattern. Each of fields 1–5 overwrites
    /// its matching int, and when a field number repeats, the later value wins.
    /// </summary>
    private static proto.p_hero_equip Read(proto.p_hero_equip obj, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    if (obj == null) {
                        proto.p_hero_equip obj2 = new proto.p_hero_equip();
                        ProtoReader.NoteObject(obj2, reader);
                        obj = obj2;
                    }
                    int idTmp = reader.ReadInt32();
                    obj.id = idTmp;
                    break;
                case 2:
                    if (obj == null) {
                        proto.p_hero_equip obj3 = new proto.p_hero_equip();
                        ProtoReader.NoteObject(obj3, reader);
                        obj = obj3;
                    }
                    int tidTmp = reader.ReadInt32();
                    obj.tid = tidTmp;
                    break;
                case 3:
                    if (obj == null) {
                        proto.p_hero_equip obj4 = new proto.p_hero_equip();
                        ProtoReader.NoteObject(obj4, reader);
                        obj = obj4;
                    }
                    int strenTmp = reader.ReadInt32();
                    obj.stren = strenTmp;
                    break;
                case 4:
                    if (obj == null) {
                        proto.p_hero_equip obj5 = new proto.p_hero_equip();
                        ProtoReader.NoteObject(obj5, reader);
                        obj = obj5;
                    }
                    int starTmp = reader.ReadInt32();
                    obj.star = starTmp;
                    break;
                case 5:
                    if (obj == null) {
                        proto.p_hero_equip obj6 = new proto.p_hero_equip();
                        ProtoReader.NoteObject(obj6, reader);
                        obj = obj6;
                    }
                    int expTmp = reader.ReadInt32();
                    obj.exp = expTmp;
                    break;
                // Field numbers outside 1–5 are preserved as extension data rather than skipped.
                default:
                    if (obj == null) {
                        proto.p_hero_equip obj7 = new proto.p_hero_equip();
                        ProtoReader.NoteObject(obj7, reader);
                        obj = obj7;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            proto.p_hero_equip obj8 = new proto.p_hero_equip();
            ProtoReader.NoteObject(obj8, reader);
            obj = obj8;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a p_hero: fields 1–27 (all int32 except name at 6), the repeated skills at 28 and
    /// equips at 29, and star at 30, followed by extension data. Int fields are always written. A
    /// zero costs two bytes for fields up to 15, such as header 0x78 plus 0x00 for field 15. It
    /// costs three bytes from field 16 on, whose header (16 &lt;&lt; 3 = 128) needs two varint
    /// bytes. name and the two lists are left out entirely when null.
    /// </summary>
    private static void Write(proto.p_hero obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(proto.p_hero)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.p_hero), obj.GetType());
        }
        int idTmp = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(idTmp, writer);
        int hero_tidTmp = obj.hero_tid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hero_tidTmp, writer);
        int levelTmp = obj.level;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(levelTmp, writer);
        int expTmp = obj.exp;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(expTmp, writer);
        int exp_maxTmp = obj.exp_max;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(exp_maxTmp, writer);
        // name is optional on the wire, and null writes nothing. Strings use the length-delimited
        // wire type, so the header is (6 << 3) | 2 = 0x32.
        if (obj.name != null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(obj.name, writer);
        }
        int avatarTmp = obj.avatar;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(avatarTmp, writer);
        int seqTmp = obj.seq;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(seqTmp, writer);
        int colorTmp = obj.color;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(colorTmp, writer);
        int rowTmp = obj.row;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(rowTmp, writer);
        int hpTmp = obj.hp;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hpTmp, writer);
        int energyTmp = obj.energy;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(energyTmp, writer);
        int phy_attTmp = obj.phy_att;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(phy_attTmp, writer);
        int mag_attTmp = obj.mag_att;
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mag_attTmp, writer);
        int phy_defTmp = obj.phy_def;
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(phy_defTmp, writer);
        int mag_defTmp = obj.mag_def;
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mag_defTmp, writer);
        int phy_breakTmp = obj.phy_break;
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
        ProtoWriter.WriteInt32(phy_breakTmp, writer);
        int mag_breakTmp = obj.mag_break;
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mag_breakTmp, writer);
        int critTmp = obj.crit;
        ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
        ProtoWriter.WriteInt32(critTmp, writer);
        int crit_avoidTmp = obj.crit_avoid;
        ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
        ProtoWriter.WriteInt32(crit_avoidTmp, writer);
        int dodgeTmp = obj.dodge;
        ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
        ProtoWriter.WriteInt32(dodgeTmp, writer);
        int hitTmp = obj.hit;
        ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hitTmp, writer);
        int hp_recoverTmp = obj.hp_recover;
        ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hp_recoverTmp, writer);
        int energy_recoverTmp = obj.energy_recover;
        ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
        ProtoWriter.WriteInt32(energy_recoverTmp, writer);
        int att_speedTmp = obj.att_speed;
        ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
        ProtoWriter.WriteInt32(att_speedTmp, writer);
        int speedTmp = obj.speed;
        ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
        ProtoWriter.WriteInt32(speedTmp, writer);
        int battle_forceTmp = obj.battle_force;
        ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
        ProtoWriter.WriteInt32(battle_forceTmp, writer);
        // Each skill is written as its own field-28 entry rather than as one combined block, so
        // three skills yield three field-28 headers. A null list and an empty list both write
        // nothing, so the encoded bytes are identical for the two.
        if (obj.skills != null) {
            List<proto.p_hero_skill> skillsTmp = obj.skills;
            foreach (proto.p_hero_skill i in skillsTmp) {
                // Field 28 with WireType.String gives header value (28 << 3) | 2 = 226, which
                // takes the two varint bytes 0xE2 0x01.
                ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
                // StartSubItem opens a length-prefixed region for this item, and EndSubItem closes
                // it and settles the length. The nested Write must run between them, and each
                // token must be ended before the next item starts.
                SubItemToken token = ProtoWriter.StartSubItem(i, writer);
                Write(i, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Equips use the same repeated sub-message pattern on field 29. They are written after all
        // skills, so on the wire every skill entry precedes every equip entry.
        if (obj.equips != null) {
            List<proto.p_hero_equip> equipsTmp = obj.equips;
            foreach (proto.p_hero_equip i2 in equipsTmp) {
                ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(i2, writer);
                Write(i2, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        // star comes after the two lists even though it is an int. Its header, 30 << 3 = 240,
        // needs the two bytes 0xF0 0x01.
        int starTmp = obj.star;
        ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
        ProtoWriter.WriteInt32(starTmp, writer);
        // Extension data captured on read is written after star.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a p_hero. Scalar cases overwrite their field, while cases 28 and 29 decode one or
    /// more nested messages each time they are entered. Like the other readers, it accepts a null
    /// obj and still returns a registered instance when the input is empty.
    /// </summary>
    private static proto.p_hero Read(proto.p_hero obj, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    if (obj == null) {
                        proto.p_hero obj2 = new proto.p_hero();
                        ProtoReader.NoteObject(obj2, reader);
                        obj = obj2;
                    }
                    int idTmp = reader.ReadInt32();
                    obj.id = idTmp;
                    break;
                case 2:
                    if (obj == null) {
                        proto.p_hero obj3 = new proto.p_hero();
                        ProtoReader.NoteObject(obj3, reader);
                        obj = obj3;
                    }
                    int hero_tidTmp = reader.ReadInt32();
                    obj.hero_tid = hero_tidTmp;
                    break;
                case 3:
                    if (obj == null) {
                        proto.p_hero obj4 = new proto.p_hero();
                        ProtoReader.NoteObject(obj4, reader);
                        obj = obj4;
                    }
                    int levelTmp = reader.ReadInt32();
                    obj.level = levelTmp;
                    break;
                case 4:
                    if (obj == null) {
                        proto.p_hero obj5 = new proto.p_hero();
                        ProtoReader.NoteObject(obj5, reader);
                        obj = obj5;
                    }
                    int expTmp = reader.ReadInt32();
                    obj.exp = expTmp;
                    break;
                case 5:
                    if (obj == null) {
                        proto.p_hero obj6 = new proto.p_hero();
                        ProtoReader.NoteObject(obj6, reader);
                        obj = obj6;
                    }
                    int exp_maxTmp = reader.ReadInt32();
                    obj.exp_max = exp_maxTmp;
                    break;
                case 6:
                    if (obj == null) {
                        proto.p_hero obj7 = new proto.p_hero();
                        ProtoReader.NoteObject(obj7, reader);
                        obj = obj7;
                    }
                    // As with nick in p_player, a null string leaves name unchanged.
                    string nameTmp = reader.ReadString();
                    if ((object)nameTmp != null) {
                        obj.name = nameTmp;
                    }
                    break;
                case 7:
                    if (obj == null) {
                        proto.p_hero obj8 = new proto.p_hero();
                        ProtoReader.NoteObject(obj8, reader);
                        obj = obj8;
                    }
                    int avatarTmp = reader.ReadInt32();
                    obj.avatar = avatarTmp;
                    break;
                case 8:
                    if (obj == null) {
                        proto.p_hero obj9 = new proto.p_hero();
                        ProtoReader.NoteObject(obj9, reader);
                        obj = obj9;
                    }
                    int seqTmp = reader.ReadInt32();
                    obj.seq = seqTmp;
                    break;
                case 9:
                    if (obj == null) {
                        proto.p_hero obj10 = new proto.p_hero();
                        ProtoReader.NoteObject(obj10, reader);
                        obj = obj10;
                    }
                    int colorTmp = reader.ReadInt32();
                    obj.color = colorTmp;
                    break;
                case 10:
                    if (obj == null) {
                        proto.p_hero obj11 = new proto.p_hero();
                        ProtoReader.NoteObject(obj11, reader);
                        obj = obj11;
                    }
                    int rowTmp = reader.ReadInt32();
                    obj.row = rowTmp;
                    break;
                case 11:
                    if (obj == null) {
                        proto.p_hero obj12 = new proto.p_hero();
                        ProtoReader.NoteObject(obj12, reader);
                        obj = obj12;
                    }
                    int hpTmp = reader.ReadInt32();
                    obj.hp = hpTmp;
                    break;
                case 12:
                    if (obj == null) {
                        proto.p_hero obj13 = new proto.p_hero();
                        ProtoReader.NoteObject(obj13, reader);
                        obj = obj13;
                    }
                    int energyTmp = reader.ReadInt32();
                    obj.energy = energyTmp;
                    break;
                case 13:
                    if (obj == null) {
                        proto.p_hero obj14 = new proto.p_hero();
                        ProtoReader.NoteObject(obj14, reader);
                        obj = obj14;
                    }
                    int phy_attTmp = reader.ReadInt32();
                    obj.phy_att = phy_attTmp;
                    break;
                case 14:
                    if (obj == null) {
                        proto.p_hero obj15 = new proto.p_hero();
                        ProtoReader.NoteObject(obj15, reader);
                        obj = obj15;
                    }
                    int mag_attTmp = reader.ReadInt32();
                    obj.mag_att = mag_attTmp;
                    break;
                case 15:
                    if (obj == null) {
                        proto.p_hero obj16 = new proto.p_hero();
                        ProtoReader.NoteObject(obj16, reader);
                        obj = obj16;
                    }
                    int phy_defTmp = reader.ReadInt32();
                    obj.phy_def = phy_defTmp;
                    break;
                case 16:
                    if (obj == null) {
                        proto.p_hero obj17 = new proto.p_hero();
                        ProtoReader.NoteObject(obj17, reader);
                        obj = obj17;
                    }
                    int mag_defTmp = reader.ReadInt32();
                    obj.mag_def = mag_defTmp;
                    break;
                case 17:
                    if (obj == null) {
                        proto.p_hero obj18 = new proto.p_hero();
                        ProtoReader.NoteObject(obj18, reader);
                        obj = obj18;
                    }
                    int phy_breakTmp = reader.ReadInt32();
                    obj.phy_break = phy_breakTmp;
                    break;
                case 18:
                    if (obj == null) {
                        proto.p_hero obj19 = new proto.p_hero();
                        ProtoReader.NoteObject(obj19, reader);
                        obj = obj19;
                    }
                    int mag_breakTmp = reader.ReadInt32();
                    obj.mag_break = mag_breakTmp;
                    break;
                case 19:
                    if (obj == null) {
                        proto.p_hero obj20 = new proto.p_hero();
                        ProtoReader.NoteObject(obj20, reader);
                        obj = obj20;
                    }
                    int critTmp = reader.ReadInt32();
                    obj.crit = critTmp;
                    break;
                case 20:
                    if (obj == null) {
                        proto.p_hero obj21 = new proto.p_hero();
                        ProtoReader.NoteObject(obj21, reader);
                        obj = obj21;
                    }
                    int crit_avoidTmp = reader.ReadInt32();
                    obj.crit_avoid = crit_avoidTmp;
                    break;
                case 21:
                    if (obj == null) {
                        proto.p_hero obj22 = new proto.p_hero();
                        ProtoReader.NoteObject(obj22, reader);
                        obj = obj22;
                    }
                    int dodgeTmp = reader.ReadInt32();
                    obj.dodge = dodgeTmp;
                    break;
                case 22:
                    if (obj == null) {
                        proto.p_hero obj23 = new proto.p_hero();
                        ProtoReader.NoteObject(obj23, reader);
                        obj = obj23;
                    }
                    int hitTmp = reader.ReadInt32();
                    obj.hit = hitTmp;
                    break;
                case 23:
                    if (obj == null) {
                        proto.p_hero obj24 = new proto.p_hero();
                        ProtoReader.NoteObject(obj24, reader);
                        obj = obj24;
                    }
                    int hp_recoverTmp = reader.ReadInt32();
                    obj.hp_recover = hp_recoverTmp;
                    break;
                case 24:
                    if (obj == null) {
                        proto.p_hero obj25 = new proto.p_hero();
                        ProtoReader.NoteObject(obj25, reader);
                        obj = obj25;
                    }
                    int energy_recoverTmp = reader.ReadInt32();
                    obj.energy_recover = energy_recoverTmp;
                    break;
                case 25:
                    if (obj == null) {
                        proto.p_hero obj26 = new proto.p_hero();
                        ProtoReader.NoteObject(obj26, reader);
                        obj = obj26;
                    }
                    int att_speedTmp = reader.ReadInt32();
                    obj.att_speed = att_speedTmp;
                    break;
                case 26:
                    if (obj == null) {
                        proto.p_hero obj27 = new proto.p_hero();
                        ProtoReader.NoteObject(obj27, reader);
                        obj = obj27;
                    }
                    int speedTmp = reader.ReadInt32();
                    obj.speed = speedTmp;
                    break;
                case 27:
                    if (obj == null) {
                        proto.p_hero obj28 = new proto.p_hero();
                        ProtoReader.NoteObject(obj28, reader);
                        obj = obj28;
                    }
                    int battle_forceTmp = reader.ReadInt32();
                    obj.battle_force = battle_forceTmp;
                    break;
                // Repeated field: one entry into this case handles a whole run of consecutive
                // field-28 entries.
                case 28:
                    if (obj == null) {
                        proto.p_hero obj29 = new proto.p_hero();
                        ProtoReader.NoteObject(obj29, reader);
                        obj = obj29;
                    }
                    // Entries are added to the list held in obj.skills, or to a new list when that
                    // is null.
                    List<proto.p_hero_skill> skillsTmp = obj.skills;
                    if (skillsTmp == null) {
                        skillsTmp = new List<proto.p_hero_skill>();
                    }
                    // The current field number (28 here) is captured so the loop below can test
                    // whether the next header continues the same run.
                    int skillsNum = reader.FieldNumber;
                    // Each pass decodes one length-delimited skill. StartSubItem limits the reader
                    // to that entry's bytes, so the nested Read stops at its end, and EndSubItem
                    // steps back out. Passing null makes Read create a new p_hero_skill for every
                    // entry. TryReadFieldHeader consumes the next header only if it is field 28
                    // again, so three back-to-back skills take three passes here. If another field
                    // comes between them, later field-28 entries arrive through this case again.
                    do {
                        SubItemToken skillToken = ProtoReader.StartSubItem(reader);
                        proto.p_hero_skill skillItem = Read((proto.p_hero_skill)null, reader);
                        ProtoReader.EndSubItem(skillToken, reader);
                        // Add runs only after EndSubItem, so an item whose decode throws is never
                        // added.
                        skillsTmp.Add(skillItem);
                    } while (reader.TryReadFieldHeader(skillsNum));
                    break;
                // Same run-based decoding for the repeated equips on field 29, with a new
                // p_hero_equip read for every entry.
                case 29:
                    if (obj == null) {
                        proto.p_hero obj30 = new proto.p_hero();
                        ProtoReader.NoteObject(obj30, reader);
                        obj = obj30;
                    }
                    // Items go to the list held in obj.equips, or to a new list when that is null.
                    List<proto.p_hero_equip> equipsTmp = obj.equips;
                    if (equipsTmp == null) {
                        equipsTmp = new List<proto.p_hero_equip>();
                    }
                    int equipsNum = reader.FieldNumber;
                    do {
                        SubItemToken equipToken = ProtoReader.StartSubItem(reader);
                        proto.p_hero_equip equipItem = Read((proto.p_hero_equip)null, reader);
                        ProtoReader.EndSubItem(equipToken, reader);
                        equipsTmp.Add(equipItem);
                    } while (reader.TryReadFieldHeader(equipsNum));
                    break;
                case 30:
                    if (obj == null) {
                        proto.p_hero obj31 = new proto.p_hero();
                        ProtoReader.NoteObject(obj31, reader);
                        obj = obj31;
                    }
                    // star is a plain varint field, even though the writer places it after the
                    // lists.
                    int starTmp = reader.ReadInt32();
                    obj.star = starTmp;
                    break;
                // Field numbers above 30 are kept as extension data on the hero, since 1–30 all
                // have their own cases.
                default:
                    if (obj == null) {
                        proto.p_hero obj32 = new proto.p_hero();
                        ProtoReader.NoteObject(obj32, reader);
                        obj = obj32;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // A zero-length hero message still produces an instance, with no field assigned by this
        // reader.
        if (obj == null) {
            proto.p_hero obj33 = new proto.p_hero();
            ProtoReader.NoteObject(obj33, reader);
            obj = obj33;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a p_hero_base as five int32 varints: hero_id, hero_tid, level, color and star on
    /// fields 1–5, each written even when zero, followed by extension data. The numbering differs
    /// from p_hero: there, level is also field 3, but color and star sit at 9 and 30 rather than 4
    /// and 5.
    /// </summary>
    private static void Write(proto.p_hero_base obj, ProtoWriter writer) {
        // Same exact-type guard as the other writers, and obj must not be null.
        if (obj.GetType() != typeof(proto.p_hero_base)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.p_hero_base), obj.GetType());
        }
        int hero_idTmp = obj.hero_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hero_idTmp, writer);
        int hero_tidTmp = obj.hero_tid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hero_tidTmp, writer);
        int levelTmp = obj.level;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(levelTmp, writer);
        int colorTmp = obj.color;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(colorTmp, writer);
        int starTmp = obj.star;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(starTmp, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}

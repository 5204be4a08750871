#pragma warning disable 1591, 0612, 3021
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Writes both fields as varints even when they are zero, so defaults are always on the wire.
    /// For example, defend_type 3 and level 40 produce 0x08 0x03 0x10 0x28, because each tag is
    /// (field &lt;&lt; 3) | 0.
    /// </summary>
    private static void Write(proto.t_guild_war_defender_level_limit_one value, ProtoWriter writer)
    {
        // The exact-type check makes a derived instance throw instead of being written with only
        // the base fields and silently losing the rest.
        if (value.GetType() != typeof(proto.t_guild_war_defender_level_limit_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_defender_level_limit_one), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.defend_type, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.level, writer);
        // Unknown fields that Read kept on this object are emitted after the known ones, so a
        // message read and written back keeps data this model does not map.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// The value parameter may be null or an existing instance to merge into. Fields present in the
    /// stream overwrite members, and fields absent from it leave members untouched.
    /// </summary>
    private static proto.t_guild_war_defender_level_limit_one Read(proto.t_guild_war_defender_level_limit_one value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or enclosing sub-message, which ends
        // the loop. A field number that appears twice is read twice, and the last value wins.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created on the first field and registered with NoteObject right
            // away, so the reader's reference tracking sees it before any member is filled.
            if (value == null)
            {
                value = new proto.t_guild_war_defender_level_limit_one();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.defend_type = reader.ReadInt32();
                    break;
                case 2:
                    value.level = reader.ReadInt32();
                    break;
                // An unrecognised field number is stored in the object's extension data rather
                // than being dropped or raising an error.
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message, or one with no fields, still returns a fresh instance, so this method
        // never returns null.
        if (value == null)
        {
            value = new proto.t_guild_war_defender_level_limit_one();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes five int32 fields numbered 1 to 5. A negative value such as -1 is sign-extended by
    /// varint encoding and takes ten bytes, while small positives take one.
    /// </summary>
    private static void Write(proto.t_guild_war_round2_defend_basic_info_one value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(proto.t_guild_war_round2_defend_basic_info_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_round2_defend_basic_info_one), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.defend_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.defender_num_rest, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.forbid_attack, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.can_attack, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        // The @ prefix is needed because break is a C# keyword. The member still maps to field 5.
        ProtoWriter.WriteInt32(value.@break, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the Write above field for field. A stream whose fields arrive out of order still
    /// lands in the right members because dispatch is by number, not position.
    /// </summary>
    private static proto.t_guild_war_round2_defend_basic_info_one Read(proto.t_guild_war_round2_defend_basic_info_one value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new proto.t_guild_war_round2_defend_basic_info_one();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.defend_id = reader.ReadInt32();
                    break;
                case 2:
                    value.defender_num_rest = reader.ReadInt32();
                    break;
                case 3:
                    value.forbid_attack = reader.ReadInt32();
                    break;
                case 4:
                    value.can_attack = reader.ReadInt32();
                    break;
                case 5:
                    value.@break = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new proto.t_guild_war_round2_defend_basic_info_one();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes ten int32 fields. The field numbers differ from the basic-info type
    /// (defender_num_rest is 7 here but 2 there), so the two layouts cannot be read as each other.
    /// </summary>
    private static void Write(proto.t_guild_war_round2_defend_detail_info_one value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(proto.t_guild_war_round2_defend_detail_info_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_round2_defend_detail_info_one), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.defend_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.pos, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.attack_times, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.attack_fail_times, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.total_attack_times, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.total_attack_fail_times, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.defender_num_rest, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.forbid_attack, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.can_attack, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.@break, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Same pattern as the other Read methods. Fields 7 to 10 here hold the members that fields 2
    /// to 5 hold in the basic-info type.
    /// </summary>
    private static proto.t_guild_war_round2_defend_detail_info_one Read(proto.t_guild_war_round2_defend_detail_info_one value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new proto.t_guild_war_round2_defend_detail_info_one();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.defend_id = reader.ReadInt32();
                    break;
                case 2:
                    value.pos = reader.ReadInt32();
                    break;
                case 3:
                    value.attack_times = reader.ReadInt32();
                    break;
                case 4:
                    value.attack_fail_times = reader.ReadInt32();
                    break;
                case 5:
                    value.total_attack_times = reader.ReadInt32();
                    break;
                case 6:
                    value.total_attack_fail_times = reader.ReadInt32();
                    break;
                case 7:
                    value.defender_num_rest = reader.ReadInt32();
                    break;
                case 8:
                    value.forbid_attack = reader.ReadInt32();
                    break;
                case 9:
                    value.can_attack = reader.ReadInt32();
                    break;
                // Field 10 fills @break, the last known field, so anything numbered 11 or higher
                // goes to extension data.
                case 10:
                    value.@break = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new proto.t_guild_war_round2_defend_detail_info_one();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Mixes int32 fields with two optional strings, fields 3 and 8. Only the strings can be left
    /// out of the output.
    /// </summary>
    private static void Write(proto.t_guild_war_rank_one value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(proto.t_guild_war_rank_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_rank_one), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.rank, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.guild_id, writer);
        // A null guild_name omits field 3 entirely, while an empty string still writes the header
        // and a zero length. For example, "AB" is written as 0x1A 0x02 0x41 0x42, where 0x1A is (3
        // << 3) | 2 for a length-delimited field.
        string guildName = value.guild_name;
        if (guildName != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(guildName, writer);
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.icon, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.member_max, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.member_num, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.guild_master_id, writer);
        // Same null handling for field 8, whose length-delimited tag is (8 << 3) | 2 = 0x42.
        string masterName = value.guild_master_name;
        if (masterName != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(masterName, writer);
        }
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.guild_master_avatar, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.level, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads the rank entry. The two string fields are handled differently from the ints because of
    /// the null guard below.
    /// </summary>
    private static proto.t_guild_war_rank_one Read(proto.t_guild_war_rank_one value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new proto.t_guild_war_rank_one();
                ProtoReader.NoteObject(value, reader);
            }
            // The single text local is shared by both string cases, since only one case runs per
            // loop pass.
            string text;
            switch (field)
            {
                case 1:
                    value.rank = reader.ReadInt32();
                    break;
                case 2:
                    value.guild_id = reader.ReadInt32();
                    break;
                case 3:
                    text = reader.ReadString();
                    // A null from the reader leaves any existing guild_name in place, while an
                    // empty string does replace it.
                    if (text != null)
                    {
                        value.guild_name = text;
                    }
                    break;
                case 4:
                    value.icon = reader.ReadInt32();
                    break;
                case 5:
                    value.member_max = reader.ReadInt32();
                    break;
                case 6:
                    value.member_num = reader.ReadInt32();
                    break;
                case 7:
                    value.guild_master_id = reader.ReadInt32();
                    break;
                case 8:
                    text = reader.ReadString();
                    // Same guard for the master name, so merging into an existing instance keeps
                    // the earlier name unless a non-null one is read.
                    if (text != null)
                    {
                        value.guild_master_name = text;
                    }
                    break;
                case 9:
                    value.guild_master_avatar = reader.ReadInt32();
                    break;
                case 10:
                    value.level = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new proto.t_guild_war_rank_one();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a member contribution entry. The nick in field 2 is the only member that may be left
    /// out.
    /// </summary>
    private static void Write(proto.t_guild_war_member_contribution_one value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(proto.t_guild_war_member_contribution_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_member_contribution_one), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.player_id, writer);
        // A null nick skips field 2, whose tag would be (2 << 3) | 2 = 0x12. All the int fields
        // are still written.
        string nick = value.nick;
        if (nick != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(nick, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.level, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.avatar, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.score, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads a member contribution entry. An absent or null nick leaves that member as it was,
    /// which for a new instance is its default.
    /// </summary>
    private static proto.t_guild_war_member_contribution_one Read(proto.t_guild_war_member_contribution_one value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new proto.t_guild_war_member_contribution_one();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.player_id = reader.ReadInt32();
                    break;
                case 2:
                    // The string local is scoped to the switch but only assigned in this case, and
                    // the null check keeps an existing nick.
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        value.nick = text;
                    }
                    break;
                case 3:
                    value.level = reader.ReadInt32();
                    break;
                case 4:
                    value.avatar = reader.ReadInt32();
                    break;
                case 5:
                    value.score = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new proto.t_guild_war_member_contribution_one();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes three int32 fields in order 1, 2, 3. For example, award_id 1, goods_tid 2 and
    /// goods_num 5 give 0x08 0x01 0x10 0x02 0x18 0x05.
    /// </summary>
    private static void Write(proto.t_guild_war_award_one value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(proto.t_guild_war_award_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_award_one), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.award_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.goods_tid, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.goods_num, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads an award entry. A partial message sets only the fields it carries, and the rest stay
    /// at their current values.
    /// </summary>
    private static proto.t_guild_war_award_one Read(proto.t_guild_war_award_one value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new proto.t_guild_war_award_one();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.award_id = reader.ReadInt32();
                    break;
                case 2:
                    value.goods_tid = reader.ReadInt32();
                    break;
                case 3:
                    value.goods_num = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new proto.t_guild_war_award_one();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes two int32 fields, guild_id as field 1 and type as field 2, then the stored unknown
    /// fields.
    /// </summary>
    private static void Write(proto.t_guild_war_guess_one value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(proto.t_guild_war_guess_one))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_guess_one), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.guild_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.type, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads a guess entry with the same lazy creation and end-of-message handling as the other
    /// readers.
    /// </summary>
    private static proto.t_guild_war_guess_one Read(proto.t_guild_war_guess_one value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new proto.t_guild_war_guess_one();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.guild_id = reader.ReadInt32();
                    break;
                case 2:
                    value.type = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new proto.t_guild_war_guess_one();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes buff_id and rest_time as varint fields 1 and 2, including zero values.
    /// </summary>
    private static void Write(proto.t_guild_war_attacker_buff_state value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(proto.t_guild_war_attacker_buff_state))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_guild_war_attacker_buff_state), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.buff_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.rest_time, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads a buff state. As in the other readers, a field number that repeats overwrites the
    /// earlier value, and unknown numbers are kept for rewriting.
    /// </summary>
    private static proto.t_guild_war_attacker_buff_state Read(proto.t_guild_war_attacker_buff_state value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new proto.t_guild_war_attacker_buff_state();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.buff_id = reader.ReadInt32();
                    break;
                case 2:
                    value.rest_time = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new proto.t_guild_war_attacker_buff_state();
            ProtoReader.NoteObject(value, reader);
        }
        // The returned object is the same instance passed in when one was given, or the one
        // created during the loop or just above.
        return value;
    }
}
#pragma warning restore 1591, 0612, 3021

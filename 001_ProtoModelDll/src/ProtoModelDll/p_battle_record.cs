/*
 * Protobuf-net message holding one battle record: an id, nick, level and avatar each for an
 * attacker and a defender, a record type, battle_result, time and seed, plus repeated hero, event
 * and skill lists. Tags 1 to 17 follow declaration order, with the attacker block at 4 to 7 and
 * the defender block mirrored at 8 to 11. Event elements use p_battle_record_event, defined
 * alongside, while skill elements use p_battle_record_skill's own contract. All thirteen scalar
 * fields are marked required, and the integers are written even when zero. [Serializable] also
 * allows runtime binary serialization separately from protobuf.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"p_battle_record")]
  [Serializable]
  public class p_battle_record : IExtensible
  {
    public p_battle_record() {}
    
    private int _record_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"record_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int record_id
    {
      get { return _record_id; }
      set { _record_id = value; }
    }
    private int _type;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _battle_result;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    private int _attacker_id;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"attacker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attacker_id
    {
      get { return _attacker_id; }
      set { _attacker_id = value; }
    }
    /// <summary>
    /// Null until set. The length prefix counts UTF-8 bytes, so a nick's encoded size can exceed
    /// its character count.
    /// </summary>
    private string _attacker_nick = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"attacker_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string attacker_nick
    {
      get { return _attacker_nick; }
      set { _attacker_nick = value; }
    }
    private int _attacker_level;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"attacker_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attacker_level
    {
      get { return _attacker_level; }
      set { _attacker_level = value; }
    }
    private int _attacker_avatar;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"attacker_avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attacker_avatar
    {
      get { return _attacker_avatar; }
      set { _attacker_avatar = value; }
    }
    private int _defender_id;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"defender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defender_id
    {
      get { return _defender_id; }
      set { _defender_id = value; }
    }
    /// <summary>
    /// Mirrors attacker_nick at tag 9, with the same null starting value.
    /// </summary>
    private string _defender_nick = null;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"defender_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string defender_nick
    {
      get { return _defender_nick; }
      set { _defender_nick = value; }
    }
    private int _defender_level;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name=@"defender_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defender_level
    {
      get { return _defender_level; }
      set { _defender_level = value; }
    }
    private int _defender_avatar;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, Name=@"defender_avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defender_avatar
    {
      get { return _defender_avatar; }
      set { _defender_avatar = value; }
    }
    /// <summary>
    /// A single integer varint, unlike p_battle_record_event.time, which is a list of floats.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// attacker_heros and defender_heros share the element type p_hero and differ only by tag, 13
    /// versus 14, so the tag is what keeps the two sides apart when the record is read back.
    /// </summary>
    private readonly List<p_hero> _attacker_heros = new List<p_hero>();
    [global::ProtoBuf.ProtoMember(13, Name=@"attacker_heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero> attacker_heros
    {
      get { return _attacker_heros; }
    }
  
    private readonly List<p_hero> _defender_heros = new List<p_hero>();
    [global::ProtoBuf.ProtoMember(14, Name=@"defender_heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero> defender_heros
    {
      get { return _defender_heros; }
    }
  
    /// <summary>
    /// Tag 15 follows the two hero lists even though it is a scalar. Tag numbers, not declaration
    /// order, fix its wire identity, so renumbering it would stop previously serialized data from
    /// mapping onto it.
    /// </summary>
    private int _seed;
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = true, Name=@"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int seed
    {
      get { return _seed; }
      set { _seed = value; }
    }
    /// <summary>
    /// Each element is a nested p_battle_record_event written as its own tag-16 record;
    /// deserialization keeps list order and appends to any existing items.
    /// </summary>
    private readonly List<p_battle_record_event> _event_list = new List<p_battle_record_event>();
    [global::ProtoBuf.ProtoMember(16, Name=@"event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_battle_record_event> event_list
    {
      get { return _event_list; }
    }
  
    /// <summary>
    /// Never null; p_battle_record_skill entries are read and written with that type's own contract
    /// under tag 17.
    /// </summary>
    private readonly List<p_battle_record_skill> _skill_list = new List<p_battle_record_skill>();
    [global::ProtoBuf.ProtoMember(17, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_battle_record_skill> skill_list
    {
      get { return _skill_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

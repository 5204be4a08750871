/*
 * Describes one arena fight as a protobuf-net message. It holds a record id, result, ranks before
 * and after, and a time, followed by the same four values (id, nick, level, avatar) for the
 * attacker under tags 6 to 9 and for the defender under tags 10 to 13. Ints are varints and the
 * two nicks are length-prefixed strings. Every member is required, so all thirteen are written on
 * each serialization.
 */
using System;
using ProtoBuf;
namespace proto
{
  [Serializable, ProtoContract(Name=@"t_arena_battle_record")]
  public partial class t_arena_battle_record : IExtensible
  {
    public t_arena_battle_record() {}
    
    private int _record_id;
    [ProtoMember(1, IsRequired = true, Name=@"record_id", DataFormat = DataFormat.TwosComplement)]
    public int record_id
    {
      get { return _record_id; }
      set { _record_id = value; }
    }
    private int _battle_result;
    [ProtoMember(2, IsRequired = true, Name=@"battle_result", DataFormat = DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    private int _old_rank;
    [ProtoMember(3, IsRequired = true, Name=@"old_rank", DataFormat = DataFormat.TwosComplement)]
    public int old_rank
    {
      get { return _old_rank; }
      set { _old_rank = value; }
    }
    private int _new_rank;
    /// <summary>
    /// old_rank and new_rank are independent ints; no member of this class computes or compares
    /// them.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"new_rank", DataFormat = DataFormat.TwosComplement)]
    public int new_rank
    {
      get { return _new_rank; }
      set { _new_rank = value; }
    }
    private int _time;
    [ProtoMember(5, IsRequired = true, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _attacker_id;
    [ProtoMember(6, IsRequired = true, Name=@"attacker_id", DataFormat = DataFormat.TwosComplement)]
    public int attacker_id
    {
      get { return _attacker_id; }
      set { _attacker_id = value; }
    }
    private string _attacker_nick;
    /// <summary>
    /// String tag 7 uses the key (7 &lt;&lt; 3) | 2 = 58, followed by the UTF-8 byte length and
    /// then the bytes, so an empty nick costs only the key and a zero length.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"attacker_nick", DataFormat = DataFormat.Default)]
    public string attacker_nick
    {
      get { return _attacker_nick; }
      set { _attacker_nick = value; }
    }
    private int _attacker_level;
    [ProtoMember(8, IsRequired = true, Name=@"attacker_level", DataFormat = DataFormat.TwosComplement)]
    public int attacker_level
    {
      get { return _attacker_level; }
      set { _attacker_level = value; }
    }
    private int _attacker_avatar;
    [ProtoMember(9, IsRequired = true, Name=@"attacker_avatar", DataFormat = DataFormat.TwosComplement)]
    public int attacker_avatar
    {
      get { return _attacker_avatar; }
      set { _attacker_avatar = value; }
    }
    private int _defender_id;
    /// <summary>
    /// Defender members repeat the attacker layout four tags later, so the pairs 6/10, 7/11, 8/12
    /// and 9/13 must be kept in step when either side changes.
    /// </summary>
    [ProtoMember(10, IsRequired = true, Name=@"defender_id", DataFormat = DataFormat.TwosComplement)]
    public int defender_id
    {
      get { return _defender_id; }
      set { _defender_id = value; }
    }
    private string _defender_nick;
    [ProtoMember(11, IsRequired = true, Name=@"defender_nick", DataFormat = DataFormat.Default)]
    public string defender_nick
    {
      get { return _defender_nick; }
      set { _defender_nick = value; }
    }
    private int _defender_level;
    [ProtoMember(12, IsRequired = true, Name=@"defender_level", DataFormat = DataFormat.TwosComplement)]
    public int defender_level
    {
      get { return _defender_level; }
      set { _defender_level = value; }
    }
    private int _defender_avatar;
    [ProtoMember(13, IsRequired = true, Name=@"defender_avatar", DataFormat = DataFormat.TwosComplement)]
    public int defender_avatar
    {
      get { return _defender_avatar; }
      set { _defender_avatar = value; }
    }
    /// <summary>
    /// Null until protobuf-net asks for it with createIfMissing; it keeps tags this class does not
    /// declare.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Holds one player record as a protobuf-net message of twenty values, nineteen ints and one
 * string. Each value is kept in a private field behind a property whose ProtoMember attribute
 * fixes its wire tag, from 1 to 20. The serializer creates the object through the parameterless
 * constructor, sets each property as its tag arrives, and reads the properties back when writing.
 * Because every member is marked IsRequired, each one is written even when it holds 0. Tags this
 * class does not declare are kept in the extension object, so they survive a read followed by a
 * write.
 */
using System;
using ProtoBuf;
namespace proto
{
  [Serializable, ProtoContract(Name=@"p_player")]
  public partial class p_player : IExtensible
  {
    /// <summary>
    /// The serializer needs this constructor to create an instance; until set, every int is 0 and
    /// nick is null.
    /// </summary>
    public p_player() {}
    
    private int _id;
    /// <summary>
    /// Tag 1 as a varint gives the key (1 &lt;&lt; 3) | 0 = 8. TwosComplement writes a plain
    /// varint, so 300 becomes 0xAC 0x02 while any negative value takes ten bytes. Only the tag
    /// number travels on the wire, so renumbering a member breaks data written before the change.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _nick;
    /// <summary>
    /// A Default-format string is length-prefixed UTF-8 under the key (2 &lt;&lt; 3) | 2 = 18.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"nick", DataFormat = DataFormat.Default)]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    private int _avatar;
    [ProtoMember(3, IsRequired = true, Name=@"avatar", DataFormat = DataFormat.TwosComplement)]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private int _gold;
    [ProtoMember(4, IsRequired = true, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _coin;
    [ProtoMember(5, IsRequired = true, Name=@"coin", DataFormat = DataFormat.TwosComplement)]
    public int coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
    private int _level;
    [ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp;
    [ProtoMember(7, IsRequired = true, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private int _exp_max;
    [ProtoMember(8, IsRequired = true, Name=@"exp_max", DataFormat = DataFormat.TwosComplement)]
    public int exp_max
    {
      get { return _exp_max; }
      set { _exp_max = value; }
    }
    private int _hero_level;
    [ProtoMember(9, IsRequired = true, Name=@"hero_level", DataFormat = DataFormat.TwosComplement)]
    public int hero_level
    {
      get { return _hero_level; }
      set { _hero_level = value; }
    }
    private int _energy;
    [ProtoMember(10, IsRequired = true, Name=@"energy", DataFormat = DataFormat.TwosComplement)]
    public int energy
    {
      get { return _energy; }
      set { _energy = value; }
    }
    private int _energy_max;
    [ProtoMember(11, IsRequired = true, Name=@"energy_max", DataFormat = DataFormat.TwosComplement)]
    public int energy_max
    {
      get { return _energy_max; }
      set { _energy_max = value; }
    }
    private int _skill_point;
    [ProtoMember(12, IsRequired = true, Name=@"skill_point", DataFormat = DataFormat.TwosComplement)]
    public int skill_point
    {
      get { return _skill_point; }
      set { _skill_point = value; }
    }
    private int _skill_point_last_time;
    [ProtoMember(13, IsRequired = true, Name=@"skill_point_last_time", DataFormat = DataFormat.TwosComplement)]
    public int skill_point_last_time
    {
      get { return _skill_point_last_time; }
      set { _skill_point_last_time = value; }
    }
    private int _energy_refresh_lasttime;
    [ProtoMember(14, IsRequired = true, Name=@"energy_refresh_lasttime", DataFormat = DataFormat.TwosComplement)]
    public int energy_refresh_lasttime
    {
      get { return _energy_refresh_lasttime; }
      set { _energy_refresh_lasttime = value; }
    }
    private int _vip;
    /// <summary>
    /// Tag 15 is the last tag with a one-byte key: (15 &lt;&lt; 3) | 0 = 120, which fits under 128.
    /// </summary>
    [ProtoMember(15, IsRequired = true, Name=@"vip", DataFormat = DataFormat.TwosComplement)]
    public int vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    private int _score_tower;
    /// <summary>
    /// From tag 16 on, the key is 128 or more and needs two varint bytes, so tags 16 to 20 each
    /// cost one extra byte per message.
    /// </summary>
    [ProtoMember(16, IsRequired = true, Name=@"score_tower", DataFormat = DataFormat.TwosComplement)]
    public int score_tower
    {
      get { return _score_tower; }
      set { _score_tower = value; }
    }
    private int _score_arena;
    [ProtoMember(17, IsRequired = true, Name=@"score_arena", DataFormat = DataFormat.TwosComplement)]
    public int score_arena
    {
      get { return _score_arena; }
      set { _score_arena = value; }
    }
    private int _vip_exp;
    [ProtoMember(18, IsRequired = true, Name=@"vip_exp", DataFormat = DataFormat.TwosComplement)]
    public int vip_exp
    {
      get { return _vip_exp; }
      set { _vip_exp = value; }
    }
    private int _last_vip_gift_time;
    [ProtoMember(19, IsRequired = true, Name=@"last_vip_gift_time", DataFormat = DataFormat.TwosComplement)]
    public int last_vip_gift_time
    {
      get { return _last_vip_gift_time; }
      set { _last_vip_gift_time = value; }
    }
    private int _month_card_end_time;
    [ProtoMember(20, IsRequired = true, Name=@"month_card_end_time", DataFormat = DataFormat.TwosComplement)]
    public int month_card_end_time
    {
      get { return _month_card_end_time; }
      set { _month_card_end_time = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing set to true; it holds only
    /// fields whose tags are not declared here.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// This is an explicit implementation, so it is reachable only through IExtensible.
    /// Extensible.GetExtensionObject creates the store when one is requested and missing, storing
    /// it back through the ref parameter; otherwise it returns the field as it is, null included.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

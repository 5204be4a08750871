/*
 * Describes one slot in a guild war agenda: step, position, guild id, icon, guild and master
 * names, and member count, under required tags 1 to 7. Five ints are varints and two strings are
 * length-prefixed.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_war_agenda_one")]
  [Serializable]
  public class t_guild_war_agenda_one : IExtensible
  {
    public t_guild_war_agenda_one() {}
    
    /// <summary>
    /// step and pos are independent ints; nothing here limits their ranges or checks them against
    /// each other.
    /// </summary>
    private int _step;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int step
    {
      get { return _step; }
      set { _step = value; }
    }
    private int _pos;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _guild_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private int _icon;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private string _guild_name = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    /// <summary>
    /// Starts null, like guild_name.
    /// </summary>
    private string _master_name = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"master_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string master_name
    {
      get { return _master_name; }
      set { _master_name = value; }
    }
    private int _member_num;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"member_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int member_num
    {
      get { return _member_num; }
      set { _member_num = value; }
    }
    /// <summary>
    /// Stores tags this class does not declare.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Describes one guild in a list: id, name, member count and limit, creation time, icon and notice,
 * as required tags 1 to 7. The two strings start as null and the five ints are varints.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_list_one")]
  [Serializable]
  public class t_guild_list_one : IExtensible
  {
    public t_guild_list_one() {}
    
    private int _guild_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private string _guild_name = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    /// <summary>
    /// member_num and member_max are stored apart with no check that the first stays at or below
    /// the second, so a message with 31 and 30 reads back exactly as sent.
    /// </summary>
    private int _member_num;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"member_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int member_num
    {
      get { return _member_num; }
      set { _member_num = value; }
    }
    private int _member_max;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"member_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int member_max
    {
      get { return _member_max; }
      set { _member_max = value; }
    }
    private int _create_time;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int create_time
    {
      get { return _create_time; }
      set { _create_time = value; }
    }
    private int _icon;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// Length-prefixed UTF-8 on the wire; its length is limited by nothing in this class.
    /// </summary>
    private string _notice = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    /// <summary>
    /// Keeps unknown tags so they round-trip.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

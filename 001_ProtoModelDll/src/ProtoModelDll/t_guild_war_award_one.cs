/*
 * One award line of three required ints under tags 1 to 3: an award id, a goods_tid and a
 * goods_num.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_war_award_one")]
  [Serializable]
  public class t_guild_war_award_one : IExtensible
  {
    public t_guild_war_award_one() {}
    
    private int _award_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"award_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int award_id
    {
      get { return _award_id; }
      set { _award_id = value; }
    }
    private int _goods_tid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"goods_tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_tid
    {
      get { return _goods_tid; }
      set { _goods_tid = value; }
    }
    /// <summary>
    /// Unchecked count; 5 takes one byte after its tag, and a negative value takes ten.
    /// </summary>
    private int _goods_num;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"goods_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_num
    {
      get { return _goods_num; }
      set { _goods_num = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

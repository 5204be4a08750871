/*
 * Holds a required integer guild_id at tag 1 and a required string guild_name at tag 2.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_apply_succ_toc")]
  [Serializable]
  public class m_guild_apply_succ_toc : IExtensible
  {
    public m_guild_apply_succ_toc() {}
    
    private int _guild_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    /// <summary>
    /// This field is null until assigned. The setter stores any string unchanged, which is then
    /// written as length-prefixed UTF-8.
    /// </summary>
    private string _guild_name = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

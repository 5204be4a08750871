/*
 * Protobuf-net message carrying one required int, level_limit, in field 1.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_change_level_limit_tos")]
  [Serializable]
  public class m_guild_change_level_limit_tos : IExtensible
  {
    /// <summary>
    /// Protobuf-net calls this parameterless constructor to create instances while decoding.
    /// </summary>
    public m_guild_change_level_limit_tos() {}
    
    private int _level_limit;
    /// <summary>
    /// The field number 1 and the varint format must match the peer's schema; level_limit = 30
    /// encodes as 08 1E.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"level_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level_limit
    {
      get { return _level_limit; }
      set { _level_limit = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

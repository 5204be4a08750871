/*
 * Holds a single required guild_id for protobuf-net serialization, plus an extension slot that
 * keeps any fields this class does not declare.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_apply_tos")]
  [Serializable]
  public class m_guild_apply_tos : IExtensible
  {
    public m_guild_apply_tos() {}
    
    private int _guild_id;
    /// <summary>
    /// IsRequired makes protobuf-net write the value even when it is 0. TwosComplement encodes it
    /// as a plain varint, so a negative id costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

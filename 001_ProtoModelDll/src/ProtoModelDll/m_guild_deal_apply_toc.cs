/*
 * Protobuf-net message whose only field is a required int result, field number 1.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_deal_apply_toc")]
  [Serializable]
  public class m_guild_deal_apply_toc : IExtensible
  {
    public m_guild_deal_apply_toc() {}
    
    private int _result;
    /// <summary>
    /// Written even when 0, so the encoded message is never empty: result = 0 gives 08 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

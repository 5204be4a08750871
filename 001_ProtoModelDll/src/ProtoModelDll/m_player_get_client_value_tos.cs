/*
 * Holds one required int in field 1 as a protobuf-net message, with unknown fields kept through
 * the IExtensible hook.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_get_client_value_tos")]
  [Serializable]
  public class m_player_get_client_value_tos : IExtensible
  {
    public m_player_get_client_value_tos() {}
    
    private int _type;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is 0, so it is always present in
    /// the encoded bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

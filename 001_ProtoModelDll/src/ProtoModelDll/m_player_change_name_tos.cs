/*
 * Sends one required string, name, under tag 1, which protobuf-net encodes as length-prefixed
 * UTF-8 bytes.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_change_name_tos")]
  [Serializable]
  public class m_player_change_name_tos : IExtensible
  {
    public m_player_change_name_tos() {}
    
    /// <summary>
    /// Starts as null, and this class supplies no default string, so a caller must assign a value
    /// before serializing.
    /// </summary>
    private string _name = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

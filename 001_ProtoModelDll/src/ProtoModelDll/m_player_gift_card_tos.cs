/*
 * Defines a protobuf-net message with a single required string in field 1.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_gift_card_tos")]
  [Serializable]
  public class m_player_gift_card_tos : IExtensible
  {
    public m_player_gift_card_tos() {}
    
    /// <summary>
    /// Null until it is assigned or read from the wire. Field 1 is encoded as a length-prefixed
    /// UTF-8 string.
    /// </summary>
    private string _card = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string card
    {
      get { return _card; }
      set { _card = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

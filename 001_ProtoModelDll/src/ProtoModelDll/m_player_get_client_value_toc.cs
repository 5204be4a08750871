/*
 * Defines a protobuf-net message that pairs a required int in field 1 with a repeated int list in
 * field 2. protobuf-net serializes it through the property attributes, and fields it does not
 * recognise are held in the extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_get_client_value_toc")]
  [Serializable]
  public class m_player_get_client_value_toc : IExtensible
  {
    public m_player_get_client_value_toc() {}
    
    private int _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Readonly, so the list instance is never swapped and deserialization appends to it. An empty
    /// list writes nothing, and because IsPacked is not set, each element gets its own tag and
    /// varint.
    /// </summary>
    private readonly List<int> _values = new List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"values", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> values
    {
      get { return _values; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

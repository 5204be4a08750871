/*
 * Declares a protobuf-net message of two required ints, type in field 1 and value in field 2.
 * Field 1 uses the same tag and format as in the get_client_value messages.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_set_client_value_tos")]
  [Serializable]
  public class m_player_set_client_value_tos : IExtensible
  {
    public m_player_set_client_value_tos() {}
    
    private int _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Inside the setter, value is the C# contextual keyword and is what gets assigned to _value;
    /// the property also named value does not clash with it.
    /// </summary>
    private int _value;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

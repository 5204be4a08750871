/*
 * Carries one required int, day, in field 1 as a protobuf-net message.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_sign_old_tos")]
  [Serializable]
  public class m_player_sign_old_tos : IExtensible
  {
    public m_player_sign_old_tos() {}
    
    /// <summary>
    /// There is no range check: any int, including 0 or a negative value, is accepted and written,
    /// and a negative value takes ten varint bytes.
    /// </summary>
    private int _day;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int day
    {
      get { return _day; }
      set { _day = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

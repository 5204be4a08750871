/*
 * Sends one required integer, avatar, under tag 1 through protobuf-net, and keeps any unknown
 * incoming fields in extensionObject.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_change_avatar_tos")]
  [Serializable]
  public class m_player_change_avatar_tos : IExtensible
  {
    public m_player_change_avatar_tos() {}
    
    /// <summary>
    /// If it is never set, the default 0 is still sent, and the class applies no range check to the
    /// value.
    /// </summary>
    private int _avatar;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

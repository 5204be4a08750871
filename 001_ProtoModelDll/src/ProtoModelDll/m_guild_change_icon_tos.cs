/*
 * Protobuf-net message holding a single required int, icon, as field 1, plus an extension store
 * for unknown fields.
 */
using System;
using ProtoBuf;
namespace proto
{
  //改变公会图标信息
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_change_icon_tos")]
  [Serializable]
  public class m_guild_change_icon_tos : IExtensible
  {
    public m_guild_change_icon_tos() {}
    
    private int _icon;
    /// <summary>
    /// TwosComplement is a plain varint: icon = 300 becomes 08 AC 02, while any negative value
    /// takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

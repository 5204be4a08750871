/*
 * Serializable protobuf-net message carrying one required int, auto_deal, as field 1; fields with
 * unknown numbers go to an extension object, so they survive a decode and re-encode.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_change_auto_deal_tos")]
  [Serializable]
  public class m_guild_change_auto_deal_tos : IExtensible
  {
    public m_guild_change_auto_deal_tos() {}
    
    private int _auto_deal;
    /// <summary>
    /// Required, so it is written even when 0; auto_deal = 1 encodes as the bytes 08 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"auto_deal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int auto_deal
    {
      get { return _auto_deal; }
      set { _auto_deal = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Sends two required integers through protobuf-net: goods_id under tag 1 and goods_tid under tag
 * 2.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_hero_use_card_tos")]
  [Serializable]
  public class m_hero_use_card_tos : IExtensible
  {
    public m_hero_use_card_tos() {}
    
    private int _goods_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// These tags differ from m_hero_use_card_toc, where goods_id is tag 2 and goods_tid is tag 4.
    /// Each message has its own numbering, so code that moves values between the two must match
    /// them by property, not by tag number.
    /// </summary>
    private int _goods_tid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"goods_tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_tid
    {
      get { return _goods_tid; }
      set { _goods_tid = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

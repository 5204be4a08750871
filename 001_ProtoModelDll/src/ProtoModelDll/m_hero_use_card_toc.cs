/*
 * Reports a required result and goods_id, a repeated list of p_hero entries, and three more
 * required integers, goods_tid, goods_num and card_goods_tid. They use tags 1 to 6 in declaration
 * order, and protobuf-net writes fields in tag order, so the hero list under tag 3 sits between
 * goods_id and goods_tid on the wire. Every integer is written even when it is zero; only
 * hero_change can be absent.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_hero_use_card_toc")]
  [Serializable]
  public class m_hero_use_card_toc : IExtensible
  {
    public m_hero_use_card_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _goods_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// The list is getter-only and created with the object, and decoding appends one element for
    /// each tag-3 record.
    /// </summary>
    private readonly List<p_hero> _hero_change = new List<p_hero>();
    [global::ProtoBuf.ProtoMember(3, Name=@"hero_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero> hero_change
    {
      get { return _hero_change; }
    }
  
    private int _goods_tid;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"goods_tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_tid
    {
      get { return _goods_tid; }
      set { _goods_tid = value; }
    }
    /// <summary>
    /// A plain int with no bounds in this class. With TwosComplement a negative count still decodes
    /// correctly, but it takes ten bytes to encode.
    /// </summary>
    private int _goods_num;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"goods_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_num
    {
      get { return _goods_num; }
      set { _goods_num = value; }
    }
    /// <summary>
    /// Tag 6 is the highest declared tag, so any higher-numbered field from the peer is kept in
    /// extensionObject rather than dropped.
    /// </summary>
    private int _card_goods_tid;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"card_goods_tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int card_goods_tid
    {
      get { return _card_goods_tid; }
      set { _card_goods_tid = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

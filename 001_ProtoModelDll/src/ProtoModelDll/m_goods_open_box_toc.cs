/*
 * Carries three required integers, result, goods_id and key_id, plus a repeated p_goods_type_list
 * collection at tag 4. The scalars are always serialized, even at zero. The collection appears on
 * the wire only when it has entries.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_open_box_toc")]
  [Serializable]
  public class m_goods_open_box_toc : IExtensible
  {
    public m_goods_open_box_toc() {}
    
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
    /// This field has a plain int default of zero, and it is sent as zero when the caller leaves it
    /// unset.
    /// </summary>
    private int _key_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"key_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int key_id
    {
      get { return _key_id; }
      set { _key_id = value; }
    }
    /// <summary>
    /// This list is readonly and exposed through the getter only, so it is never null. Callers add
    /// to it rather than assigning a new one.
    /// </summary>
    private readonly List<p_goods_type_list> _goods_type_list = new List<p_goods_type_list>();
    [global::ProtoBuf.ProtoMember(4, Name=@"goods_type_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_goods_type_list> goods_type_list
    {
      get { return _goods_type_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Carries three required integers, result, box_id and times, at tags 1 to 3. It also carries three
 * repeated lists: p_goods_type_list at tag 4, p_player at tag 5 and t_goods_treasurebox_info at
 * tag 6. Each list is created once, readonly and exposed through a getter only. The lists appear
 * on the wire only when they have entries.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_treasurebox_open_toc")]
  [Serializable]
  public class m_goods_treasurebox_open_toc : IExtensible
  {
    public m_goods_treasurebox_open_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _box_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int box_id
    {
      get { return _box_id; }
      set { _box_id = value; }
    }
    /// <summary>
    /// This is a signed 32-bit count with no setter validation. Zero and negative values are
    /// accepted and serialized.
    /// </summary>
    private int _times;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private readonly List<p_goods_type_list> _goods_type_list = new List<p_goods_type_list>();
    [global::ProtoBuf.ProtoMember(4, Name=@"goods_type_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_goods_type_list> goods_type_list
    {
      get { return _goods_type_list; }
    }
  
    /// <summary>
    /// Like the other two lists in this class, this one adds decoded entries to the existing
    /// instance instead of replacing it.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(5, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    /// <summary>
    /// Tag 6 holds t_goods_treasurebox_info entries, the same element type that the box_list
    /// contract uses at tag 1.
    /// </summary>
    private readonly List<t_goods_treasurebox_info> _box_info = new List<t_goods_treasurebox_info>();
    [global::ProtoBuf.ProtoMember(6, Name=@"box_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_goods_treasurebox_info> box_info
    {
      get { return _box_info; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

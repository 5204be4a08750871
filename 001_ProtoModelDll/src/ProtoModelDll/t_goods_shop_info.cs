/*
 * Describes one shop: its id, four int counters and times, and a list of p_shop_goods entries.
 * Each entry is sent as a nested, length-prefixed message under tag 7. The tags run from 2 to 7,
 * so no property is bound to tag 1; if tag 1 arrives on the wire it goes to the extension object
 * instead of a field.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_goods_shop_info")]
  [Serializable]
  public class t_goods_shop_info : IExtensible
  {
    public t_goods_shop_info() {}
    
    private int _shop_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    /// <summary>
    /// refresh_time and disappear_time are plain ints; this class enforces no unit or ordering
    /// between them.
    /// </summary>
    private int _refresh_time;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int refresh_time
    {
      get { return _refresh_time; }
      set { _refresh_time = value; }
    }
    private int _refresh_cost;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"refresh_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int refresh_cost
    {
      get { return _refresh_cost; }
      set { _refresh_cost = value; }
    }
    private int _refresh_times;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"refresh_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int refresh_times
    {
      get { return _refresh_times; }
      set { _refresh_times = value; }
    }
    private int _disappear_time;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"disappear_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int disappear_time
    {
      get { return _disappear_time; }
      set { _disappear_time = value; }
    }
    /// <summary>
    /// Read-only with a getter only, so protobuf-net fills this same list when reading. Reading
    /// into an instance that already holds entries appends to them rather than replacing them.
    /// </summary>
    private readonly List<p_shop_goods> _shop_goods = new List<p_shop_goods>();
    [global::ProtoBuf.ProtoMember(7, Name=@"shop_goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_shop_goods> shop_goods
    {
      get { return _shop_goods; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

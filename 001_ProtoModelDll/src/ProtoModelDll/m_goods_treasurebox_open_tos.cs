/*
 * Holds two required integers, box_id at tag 1 and times at tag 2. Both are always encoded, even
 * when they are zero.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_treasurebox_open_tos")]
  [Serializable]
  public class m_goods_treasurebox_open_tos : IExtensible
  {
    public m_goods_treasurebox_open_tos() {}
    
    private int _box_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int box_id
    {
      get { return _box_id; }
      set { _box_id = value; }
    }
    /// <summary>
    /// The setter accepts any int as given. A value left unset is sent as zero.
    /// </summary>
    private int _times;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

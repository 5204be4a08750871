/*
 * Protobuf-net message pairing a required hero id with a repeated list of single-precision floats
 * under tag 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"p_battle_record_event")]
  [Serializable]
  public class p_battle_record_event : IExtensible
  {
    public p_battle_record_event() {}
    
    private int _hero_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    /// <summary>
    /// FixedSize stores every float as four raw little-endian bytes with its own tag byte, so ten
    /// entries take fifty bytes unpacked. The list is never null and appends on deserialization.
    /// </summary>
    private readonly List<float> _time = new List<float>();
    [global::ProtoBuf.ProtoMember(2, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public List<float> time
    {
      get { return _time; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

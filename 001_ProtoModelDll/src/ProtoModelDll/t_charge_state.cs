/*
 * Holds charge totals and award lists as a protobuf-net message. It has three required ints under
 * tags 1 to 3 and three repeated int lists under tags 4 to 6. The lists exist from construction
 * and have no setters, so deserialization appends to them, and an empty list writes nothing at
 * all. No member of this class relates acc_awards_got to acc_awards or cont_awards.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace proto
{
  [Serializable, ProtoContract(Name=@"t_charge_state")]
  public partial class t_charge_state : IExtensible
  {
    public t_charge_state() {}
    
    private int _acc_gold;
    [ProtoMember(1, IsRequired = true, Name=@"acc_gold", DataFormat = DataFormat.TwosComplement)]
    public int acc_gold
    {
      get { return _acc_gold; }
      set { _acc_gold = value; }
    }
    private int _last_charge_time;
    [ProtoMember(2, IsRequired = true, Name=@"last_charge_time", DataFormat = DataFormat.TwosComplement)]
    public int last_charge_time
    {
      get { return _last_charge_time; }
      set { _last_charge_time = value; }
    }
    private int _cont_charge_times;
    [ProtoMember(3, IsRequired = true, Name=@"cont_charge_times", DataFormat = DataFormat.TwosComplement)]
    public int cont_charge_times
    {
      get { return _cont_charge_times; }
      set { _cont_charge_times = value; }
    }
    private readonly List<int> _acc_awards_got = new List<int>();
    /// <summary>
    /// Because this list is not packed, each element carries its own key, (4 &lt;&lt; 3) | 0 = 32,
    /// so [1, 2] becomes 0x20 0x01 0x20 0x02.
    /// </summary>
    [ProtoMember(4, Name=@"acc_awards_got", DataFormat = DataFormat.TwosComplement)]
    public List<int> acc_awards_got
    {
      get { return _acc_awards_got; }
    }
  
    private readonly List<int> _acc_awards = new List<int>();
    [ProtoMember(5, Name=@"acc_awards", DataFormat = DataFormat.TwosComplement)]
    public List<int> acc_awards
    {
      get { return _acc_awards; }
    }
  
    private readonly List<int> _cont_awards = new List<int>();
    /// <summary>
    /// Tag 6 elements use the key 48; a value above 127 takes two bytes after its key.
    /// </summary>
    [ProtoMember(6, Name=@"cont_awards", DataFormat = DataFormat.TwosComplement)]
    public List<int> cont_awards
    {
      get { return _cont_awards; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

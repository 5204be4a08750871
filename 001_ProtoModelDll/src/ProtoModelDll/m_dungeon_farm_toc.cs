/*
 * Defines the protobuf-net contract m_dungeon_farm_toc: required ints result, dungeon_id and times
 * on fields 1 to 3, then four repeated lists on fields 4 to 7 holding p_dungeon_dungeon_drops,
 * p_dungeon_drops, t_dungeon_state and p_player entries. Each list is created along with the
 * object, so a reader gets an empty list, not null, when a field is absent.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_farm_toc")]
  [Serializable]
  public class m_dungeon_farm_toc : IExtensible
  {
    public m_dungeon_farm_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _dungeon_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    /// <summary>
    /// Matches times in m_dungeon_farm_tos, but there it is field 2; here it is field 3 because
    /// result takes field 1, so copying between the messages must go by name, not by number.
    /// </summary>
    private int _times;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    /// <summary>
    /// drops and drops_extra use different element types, p_dungeon_dungeon_drops and
    /// p_dungeon_drops, so entries cannot move between the two lists without conversion.
    /// </summary>
    private readonly List<p_dungeon_dungeon_drops> _drops = new List<p_dungeon_dungeon_drops>();
    [global::ProtoBuf.ProtoMember(4, Name=@"drops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_dungeon_dungeon_drops> drops
    {
      get { return _drops; }
    }
  
    private readonly List<p_dungeon_drops> _drops_extra = new List<p_dungeon_drops>();
    [global::ProtoBuf.ProtoMember(5, Name=@"drops_extra", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_dungeon_drops> drops_extra
    {
      get { return _drops_extra; }
    }
  
    private readonly List<t_dungeon_state> _dungeon_state = new List<t_dungeon_state>();
    [global::ProtoBuf.ProtoMember(6, Name=@"dungeon_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_dungeon_state> dungeon_state
    {
      get { return _dungeon_state; }
    }
  
    /// <summary>
    /// A list despite the singular name; it can hold zero or several p_player entries.
    /// </summary>
    private readonly List<p_player> _player = new List<p_player>();
    [global::ProtoBuf.ProtoMember(7, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player
    {
      get { return _player; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

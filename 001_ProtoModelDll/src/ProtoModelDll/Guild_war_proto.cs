/*
 * Declares protobuf-net message classes that hold fields only and contain no logic; a serializer
 * turns them into protocol-buffer bytes and back. Each class gives its ProtoContract a name and
 * exposes int properties and getter-only lists under fixed tag numbers. Most names come in
 * _tos/_toc pairs, and most _toc classes put a result int at tag 1. Instances share no state: each
 * object owns its backing fields, lists created at construction, and a store of unrecognized
 * fields reached through IExtensible. No call order is needed; a caller sets properties or fills
 * lists and passes the object to the protobuf-net serializer, or receives a filled one from it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
  /// <summary>
  /// The contract name is the message name protobuf-net uses for schema output, and the tag numbers
  /// below fix the wire shape. Both ints are IsRequired, so they are written even when zero:
  /// defend_id 0 and forbid_attack 1 encode as 08 00 10 01, four bytes.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_forbid_attack_tos")]
  [Serializable]
  public class m_guild_war_forbid_attack_tos : IExtensible
  {
    private int _defend_id;
    /// <summary>
    /// TwosComplement writes a plain varint, so defend_id 300 becomes key 08 followed by AC 02. A
    /// negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
    public int defend_id
    {
      get { return _defend_id; }
      set { _defend_id = value; }
    }
    private int _forbid_attack;
    [ProtoMember(2, IsRequired = true, Name = @"forbid_attack", DataFormat = DataFormat.TwosComplement)]
    public int forbid_attack
    {
      get { return _forbid_attack; }
      set { _forbid_attack = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare, so they are written
    /// back when the object is serialized again. It stays null until protobuf-net asks for it with
    /// createIfMissing set to true.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly so it stays off the class's public surface. The shared helper reads
    /// or lazily fills the field through ref, so a call with false on a fresh object returns null
    /// and allocates nothing.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// Unlike most _toc classes here, this one has no result field. Tag 1 is a repeated int list and
  /// tag 2 is a required int.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_get_state_toc")]
  [Serializable]
  public class m_guild_war_get_state_toc : IExtensible
  {
    private readonly List<int> _stage_id_list = new List<int>();
    /// <summary>
    /// There is no IsPacked, so each id gets its own key and varint: ids 3 and 7 become 08 03 08
    /// 07. An empty list writes nothing, and after reading, the list is empty rather than null
    /// because it is built with the object.
    /// </summary>
    [ProtoMember(1, Name = @"stage_id_list", DataFormat = DataFormat.TwosComplement)]
    public List<int> stage_id_list
    {
      // protobuf-net fills this list by calling Add on the instance returned here. Deserializing
      // into an object that already holds items therefore appends to the list rather than
      // replacing it.
      get { return _stage_id_list; }
    }

    private int _in_war;
    /// <summary>
    /// Because the field is required, in_war 0 is still sent as 10 00, so its key is present in
    /// every encoded message.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"in_war", DataFormat = DataFormat.TwosComplement)]
    public int in_war
    {
      get { return _in_war; }
      set { _in_war = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// Has no fields of its own. An instance with no extension data serializes to zero bytes.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_get_state_tos")]
  [Serializable]
  public class m_guild_war_get_state_tos : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [ProtoContract(Name = @"m_guild_war_guess_list_toc")]
  [Serializable]
  public class m_guild_war_guess_list_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Elements are nested contracts written with DataFormat.Default. Each one is a length-prefixed
    /// sub-message under key 12 (tag 2, wire type 2), and list order is kept on the wire.
    /// </summary>
    private readonly List<t_guild_war_guess_one> _guess_list = new List<t_guild_war_guess_one>();
    [ProtoMember(2, Name = @"guess_list", DataFormat = DataFormat.Default)]
    public List<t_guild_war_guess_one> guess_list
    {
      get { return _guess_list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// Empty like m_guild_war_get_state_tos: with no unknown fields stored, it serializes to nothing.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_guess_list_tos")]
  [Serializable]
  public class m_guild_war_guess_list_tos : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// guild_id and type repeat the fields of m_guild_war_guess_tos, but one tag higher because
  /// result takes tag 1. Matching on the wire is by tag number, not by field name or order.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_guess_toc")]
  [Serializable]
  public class m_guild_war_guess_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _guild_id;
    [ProtoMember(2, IsRequired = true, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
    public int guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private int _type;
    [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Tag 4 holds a list of p_player sub-messages under key 22 (4 &lt;&lt; 3 | 2). With no
    /// entries, nothing is written for this tag.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [ProtoMember(4, Name = @"player_change", DataFormat = DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// guild_id is tag 1 here and tag 2 in m_guild_war_guess_toc. Code that copies values between the
  /// two classes must match them by property, not by tag.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_guess_tos")]
  [Serializable]
  public class m_guild_war_guess_tos : IExtensible
  {
    private int _guild_id;
    [ProtoMember(1, IsRequired = true, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
    public int guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private int _type;
    [ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// After result at tag 1, this class repeats the three fields of m_guild_war_kick_tos at tags 2
  /// to 4. All four are always written, so even an all-zero instance encodes to eight bytes.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_kick_toc")]
  [Serializable]
  public class m_guild_war_kick_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _defend_id;
    [ProtoMember(2, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
    public int defend_id
    {
      get { return _defend_id; }
      set { _defend_id = value; }
    }
    private int _pos;
    [ProtoMember(3, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _player_id;
    [ProtoMember(4, IsRequired = true, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// Three required ints at tags 1 to 3. For example, defend_id 2, pos 1 and player_id 1000 encode
  /// as 08 02 10 01 18 E8 07, where 1000 needs two varint bytes.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_kick_tos")]
  [Serializable]
  public class m_guild_war_kick_tos : IExtensible
  {
    private int _defend_id;
    [ProtoMember(1, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
    public int defend_id
    {
      get { return _defend_id; }
      set { _defend_id = value; }
    }
    private int _pos;
    [ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _player_id;
    [ProtoMember(3, IsRequired = true, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// result is tag 1 and the nested list is tag 2, the same layout as m_guild_war_guess_list_toc
  /// with a different element type.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_member_contribution_list_toc")]
  [Serializable]
  public class m_guild_war_member_contribution_list_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Readonly and created here, so every instance starts with its own empty list. Callers add to
    /// it rather than assign it.
    /// </summary>
    private readonly List<t_guild_war_member_contribution_one> _member_list = new List<t_guild_war_member_contribution_one>();
    [ProtoMember(2, Name = @"member_list", DataFormat = DataFormat.Default)]
    public List<t_guild_war_member_contribution_one> member_list
    {
      get { return _member_list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [ProtoContract(Name = @"m_guild_war_member_contribution_list_tos")]
  [Serializable]
  public class m_guild_war_member_contribution_list_tos : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// Same layout as the contribution list class: a required result, then repeated sub-messages of
  /// t_guild_war_member_one at tag 2.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_member_list_toc")]
  [Serializable]
  public class m_guild_war_member_list_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    private readonly List<t_guild_war_member_one> _member_list = new List<t_guild_war_member_one>();
    [ProtoMember(2, Name = @"member_list", DataFormat = DataFormat.Default)]
    public List<t_guild_war_member_one> member_list
    {
      get { return _member_list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [ProtoContract(Name = @"m_guild_war_member_list_tos")]
  [Serializable]
  public class m_guild_war_member_list_tos : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// result plus a list of p_hero_attr. The same element type is also used twice in
  /// m_guild_war_round2_challenge_result_tos.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_my_hero_attr_toc")]
  [Serializable]
  public class m_guild_war_my_hero_attr_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Each p_hero_attr is written as its own length-prefixed record under key 12. Zero entries
    /// leave no bytes for tag 2.
    /// </summary>
    private readonly List<p_hero_attr> _hero_attr_list = new List<p_hero_attr>();
    [ProtoMember(2, Name = @"hero_attr_list", DataFormat = DataFormat.Default)]
    public List<p_hero_attr> hero_attr_list
    {
      get { return _hero_attr_list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [ProtoContract(Name = @"m_guild_war_my_hero_attr_tos")]
  [Serializable]
  public class m_guild_war_my_hero_attr_tos : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// result at tag 1 and t_guild_war_rank_one records at tag 2. protobuf-net keeps list order, so
  /// any ordering among the entries must be set by the code that fills the list.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_rank_toc")]
  [Serializable]
  public class m_guild_war_rank_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    private readonly List<t_guild_war_rank_one> _rank_list = new List<t_guild_war_rank_one>();
    [ProtoMember(2, Name = @"rank_list", DataFormat = DataFormat.Default)]
    public List<t_guild_war_rank_one> rank_list
    {
      get { return _rank_list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [ProtoContract(Name = @"m_guild_war_rank_tos")]
  [Serializable]
  public class m_guild_war_rank_tos : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// Mixes scalars and lists across tags 1 to 5. protobuf-net writes members in ascending tag
  /// order, so the lists at tags 2 and 5 sit on either side of the coin and battle_hurt ints.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_round1_challenge_result_toc")]
  [Serializable]
  public class m_guild_war_round1_challenge_result_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    private readonly List<p_player> _player_change = new List<p_player>();
    [ProtoMember(2, Name = @"player_change", DataFormat = DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }

    /// <summary>
    /// A required int: coin 0 still costs two bytes (18 00). Values are limited to the int range.
    /// </summary>
    private int _coin;
    [ProtoMember(3, IsRequired = true, Name = @"coin", DataFormat = DataFormat.TwosComplement)]
    public int coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
    private int _battle_hurt;
    [ProtoMember(4, IsRequired = true, Name = @"battle_hurt", DataFormat = DataFormat.TwosComplement)]
    public int battle_hurt
    {
      get { return _battle_hurt; }
      set { _battle_hurt = value; }
    }
    /// <summary>
    /// The element type t_guild_war_round1_player_state is shared with
    /// m_guild_war_round1_player_state_toc, so a change to that contract affects both messages.
    /// </summary>
    private readonly List<t_guild_war_round1_player_state> _state = new List<t_guild_war_round1_player_state>();
    [ProtoMember(5, Name = @"state", DataFormat = DataFormat.Default)]
    public List<t_guild_war_round1_player_state> state
    {
      get { return _state; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// Two required ints. battle_hurt sits at tag 1 here but at tag 4 in
  /// m_guild_war_round1_challenge_result_toc.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_round1_challenge_result_tos")]
  [Serializable]
  public class m_guild_war_round1_challenge_result_tos : IExtensible
  {
    private int _battle_hurt;
    [ProtoMember(1, IsRequired = true, Name = @"battle_hurt", DataFormat = DataFormat.TwosComplement)]
    public int battle_hurt
    {
      get { return _battle_hurt; }
      set { _battle_hurt = value; }
    }
    /// <summary>
    /// check_num is tag 2 and is always written. A zero value is encoded as 10 00, not left out.
    /// </summary>
    private int _check_num;
    [ProtoMember(2, IsRequired = true, Name = @"check_num", DataFormat = DataFormat.TwosComplement)]
    public int check_num
    {
      get { return _check_num; }
      set { _check_num = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// result, time and seed are required ints, followed by a p_player list at tag 4.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_round1_challenge_toc")]
  [Serializable]
  public class m_guild_war_round1_challenge_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    private int _time;
    [ProtoMember(2, IsRequired = true, Name = @"time", DataFormat = DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// seed is a 32-bit int. A non-negative value always fits in at most five varint bytes after
    /// key 18, while a negative one takes ten.
    /// </summary>
    private int _seed;
    [ProtoMember(3, IsRequired = true, Name = @"seed", DataFormat = DataFormat.TwosComplement)]
    public int seed
    {
      get { return _seed; }
      set { _seed = value; }
    }
    private readonly List<p_player> _player_change = new List<p_player>();
    [ProtoMember(4, Name = @"player_change", DataFormat = DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [ProtoContract(Name = @"m_guild_war_round1_challenge_tos")]
  [Serializable]
  public class m_guild_war_round1_challenge_tos : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// The list sits between two required ints. Tag order puts result first, then the
  /// t_guild_war_round1_guild_hurt entries, then rank.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_round1_hurt_list_toc")]
  [Serializable]
  public class m_guild_war_round1_hurt_list_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    private readonly List<t_guild_war_round1_guild_hurt> _guild_hurt_list = new List<t_guild_war_round1_guild_hurt>();
    [ProtoMember(2, Name = @"guild_hurt_list", DataFormat = DataFormat.Default)]
    public List<t_guild_war_round1_guild_hurt> guild_hurt_list
    {
      get { return _guild_hurt_list; }
    }

    /// <summary>
    /// rank at tag 3 uses key 18. Being required, rank 0 is sent as 18 00 rather than left out.
    /// </summary>
    private int _rank;
    [ProtoMember(3, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [ProtoContract(Name = @"m_guild_war_round1_hurt_list_tos")]
  [Serializable]
  public class m_guild_war_round1_hurt_list_tos : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// Carries result and the same player-state element list that
  /// m_guild_war_round1_challenge_result_toc holds at tag 5, here at tag 2.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_round1_player_state_toc")]
  [Serializable]
  public class m_guild_war_round1_player_state_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    private readonly List<t_guild_war_round1_player_state> _state = new List<t_guild_war_round1_player_state>();
    [ProtoMember(2, Name = @"state", DataFormat = DataFormat.Default)]
    public List<t_guild_war_round1_player_state> state
    {
      get { return _state; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// No fields; it serializes to zero bytes unless unknown fields were captured during an earlier
  /// read.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_round1_player_state_tos")]
  [Serializable]
  public class m_guild_war_round1_player_state_tos : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// After result at tag 1, the three fields of m_guild_war_round2_challenge_result_tos occupy tags
  /// 2 to 4. The hero lists and check_num of that class are not repeated here.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_round2_challenge_result_toc")]
  [Serializable]
  public class m_guild_war_round2_challenge_result_toc : IExtensible
  {
    private int _result;
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _defend_id;
    [ProtoMember(2, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
    public int defend_id
    {
      get { return _defend_id; }
      set { _defend_id = value; }
    }
    private int _pos;
    [ProtoMember(3, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _battle_result;
    [ProtoMember(4, IsRequired = true, Name = @"battle_result", DataFormat = DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  /// <summary>
  /// The widest class in the file: three required ints, two hero-attribute lists and a trailing
  /// required int, at tags 1 to 6.
  /// </summary>
  [ProtoContract(Name = @"m_guild_war_round2_challenge_result_tos")]
  [Serializable]
  public class m_guild_war_round2_challenge_result_tos : IExtensible
  {
    private int _defend_id;
    [ProtoMember(1, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
    public int defend_id
    {
      get { return _defend_id; }
      set { _defend_id = value; }
    }
    private int _pos;
    [ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _battle_result;
    [ProtoMember(3, IsRequired = true, Name = @"battle_result", DataFormat = DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    /// <summary>
    /// Both lists hold p_hero_attr, so only the tag number (4 here, 5 for the next list) tells them
    /// apart on the wire. A reader built with the tags reversed would parse without error and fill
    /// the wrong list.
    /// </summary>
    private readonly List<p_hero_attr> _defender_hero_attr_list = new List<p_hero_attr>();
    [ProtoMember(4, Name = @"defender_hero_attr_list", DataFormat = DataFormat.Default)]
    public List<p_hero_attr> defender_hero_attr_list
    {
      get { return _defender_hero_attr_list; }
    }

    /// <summary>
    /// Key 2A (5 &lt;&lt; 3 | 2) marks each entry of this list. An empty list writes nothing, and
    /// the reader leaves it empty.
    /// </summary>
    private readonly List<p_hero_attr> _attacker_hero_attr_list = new List<p_hero_attr>();
    [ProtoMember(5, Name = @"attacker_hero_attr_list", DataFormat = DataFormat.Default)]
    public List<p_hero_attr> attacker_hero_attr_list
    {
      get { return _attacker_hero_attr_list; }
    }

    /// <summary>
    /// Tag 6 uses key 30. Since protobuf-net writes in tag order, check_num comes after both hero
    /// lists in the encoded bytes.
    /// </summary>
    private int _check_num;
    [ProtoMember(6, IsRequired = true, Name = @"check_num", DataFormat = DataFormat.TwosComplement)]
    public int check_num
    {
      get { return _check_num; }
      set { _check_num = value; }
    }
    /// <summary>
    /// As in every class in the file, this holds unrecognized tags for round-tripping. It stays
    /// null until protobuf-net requests it with createIfMissing set to true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

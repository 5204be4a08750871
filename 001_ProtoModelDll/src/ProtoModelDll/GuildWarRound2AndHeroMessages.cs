/*
 * Defines protobuf-net message contracts for guild war round-two challenges, round-two basic and
 * detail info, guild war buff and defender placement, and hero skill points, equipment, formations
 * and hero lists. Each class maps its properties to wire tags through ProtoMember attributes and
 * keeps a private extension slot, so fields this contract does not list survive a read and a later
 * write. Most classes come in pairs sharing a name stem, one ending in _tos and one in _toc. The
 * _toc side usually adds an int result and repeats key _tos fields such as defend_id, pos, hero_id
 * or equip_id. No class holds logic: a serializer fills and reads them, so the tag numbers, not
 * field order or names, are what must stay fixed.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    /// <summary>
    /// Carries tags 1 to 13: a result, the challenge inputs (defend_id, pos, hero_ids), time, seed,
    /// defender heroes with their attributes, attacker attributes, three buff ids and a list of
    /// buff states. A zero in any IsRequired int is still written to the wire, while each of the
    /// five lists is written only when it holds items.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_guild_war_round2_challenge_toc")]
    public class m_guild_war_round2_challenge_toc : IExtensible
    {

        private int _result;
        private int _defend_id;
        private int _pos;
        /// <summary>
        /// Created once and never reassigned. The serializer appends decoded elements into this
        /// same list, so deserializing into an instance that already holds ids adds to them rather
        /// than replacing them.
        /// </summary>
        private readonly List<int> _hero_ids = new List<int>();

        private int _time;
        private int _seed;
        /// <summary>
        /// Nothing in this class ties this list to _defender_hero_attr_list in length or order, so
        /// code that pairs them by index must check both counts first.
        /// </summary>
        private readonly List<p_hero> _defender_hero_list = new List<p_hero>();
        private readonly List<p_hero_attr> _defender_hero_attr_list = new List<p_hero_attr>();
        private readonly List<p_hero_attr> _attacker_hero_attr_list = new List<p_hero_attr>();
        private int _buff_id;
        private int _buff_id_attack;
        /// <summary>
        /// Element type is a nested contract, so each state is written as its own length-prefixed
        /// entry under tag 12.
        /// </summary>
        private readonly List<t_guild_war_attacker_buff_state> _buff_state = new List<t_guild_war_attacker_buff_state>();

        /// <summary>
        /// Serialized under tag 13, the highest in this message. A new field needs a tag above 13;
        /// reusing an existing tag would make old and new readers decode each other's values
        /// wrongly.
        /// </summary>
        private int _buff_id2;

        /// <summary>
        /// Starts null and is created on demand by Extensible.GetExtensionObject. It keeps any
        /// field whose tag this contract does not list, so data from a wider contract is held
        /// through a read and written out again on the next write.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// IsRequired puts the value on the wire even when it is 0, so a reader cannot tell "unset"
        /// from 0 by its absence. TwosComplement is a plain varint, so a negative result takes ten
        /// bytes, while a small positive one such as 3 takes one.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
        public int defend_id
        {
            get { return _defend_id; }
            set { _defend_id = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        /// <summary>
        /// No IsPacked is set, so each id is written as its own tag-4 varint; for ids {5, 7} that
        /// is two tagged entries. An empty list writes nothing and reads back as an empty list,
        /// never null, because the field is initialized.
        /// </summary>
        [ProtoMember(4, Name = @"hero_ids", DataFormat = DataFormat.TwosComplement)]
        public List<int> hero_ids
        {
            get { return _hero_ids; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"seed", DataFormat = DataFormat.TwosComplement)]
        public int seed
        {
            get { return _seed; }
            set { _seed = value; }
        }

        /// <summary>
        /// DataFormat.Default on a class element type writes each p_hero as a length-prefixed
        /// nested message under tag 7, one entry per hero.
        /// </summary>
        [ProtoMember(7, Name = @"defender_hero_list", DataFormat = DataFormat.Default)]
        public List<p_hero> defender_hero_list
        {
            get { return _defender_hero_list; }
        }

        [ProtoMember(8, Name = @"defender_hero_attr_list", DataFormat = DataFormat.Default)]
        public List<p_hero_attr> defender_hero_attr_list
        {
            get { return _defender_hero_attr_list; }
        }

        [ProtoMember(9, Name = @"attacker_hero_attr_list", DataFormat = DataFormat.Default)]
        public List<p_hero_attr> attacker_hero_attr_list
        {
            get { return _attacker_hero_attr_list; }
        }

        [ProtoMember(10, IsRequired = true, Name = @"buff_id", DataFormat = DataFormat.TwosComplement)]
        public int buff_id
        {
            get { return _buff_id; }
            set { _buff_id = value; }
        }

        [ProtoMember(11, IsRequired = true, Name = @"buff_id_attack", DataFormat = DataFormat.TwosComplement)]
        public int buff_id_attack
        {
            get { return _buff_id_attack; }
            set { _buff_id_attack = value; }
        }

        [ProtoMember(12, Name = @"buff_state", DataFormat = DataFormat.Default)]
        public List<t_guild_war_attacker_buff_state> buff_state
        {
            get { return _buff_state; }
        }

        [ProtoMember(13, IsRequired = true, Name = @"buff_id2", DataFormat = DataFormat.TwosComplement)]
        public int buff_id2
        {
            get { return _buff_id2; }
            set { _buff_id2 = value; }
        }

        #region IExtensible Members

        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference.
        /// Passing the field by ref lets the helper store a newly created extension here when
        /// createIfMissing is true; a false argument on an empty slot returns null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Holds the three challenge inputs under tags 1 to 3. m_guild_war_round2_challenge_toc carries
    /// the same names under tags 2 to 4, so code copying between the two must match by property
    /// name, not by tag number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_guild_war_round2_challenge_tos")]
    public class m_guild_war_round2_challenge_tos : IExtensible
    {

        private int _defend_id;
        private int _pos;
        private readonly List<int> _hero_ids = new List<int>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
        public int defend_id
        {
            get { return _defend_id; }
            set { _defend_id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        [ProtoMember(3, Name = @"hero_ids", DataFormat = DataFormat.TwosComplement)]
        public List<int> hero_ids
        {
            get { return _hero_ids; }
        }

        #region IExtensible Members

        /// <summary>
        /// Same lazy extension lookup as the other classes: the slot is filled only when a caller
        /// passes true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Carries a result, two guild scores and one entry per defend point in defend_info_list. The
    /// two score fields are independent ints, and nothing in this class keeps them in any relation
    /// to each other or to the list.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_guild_war_round2_war_basic_info_toc")]
    public class m_guild_war_round2_war_basic_info_toc : IExtensible
    {

        private int _result;
        private int _score_my_guild;
        private int _score_target_guild;
        private readonly List<t_guild_war_round2_defend_basic_info_one> _defend_info_list = new List<t_guild_war_round2_defend_basic_info_one>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"score_my_guild", DataFormat = DataFormat.TwosComplement)]
        public int score_my_guild
        {
            get { return _score_my_guild; }
            set { _score_my_guild = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"score_target_guild", DataFormat = DataFormat.TwosComplement)]
        public int score_target_guild
        {
            get { return _score_target_guild; }
            set { _score_target_guild = value; }
        }

        [ProtoMember(4, Name = @"defend_info_list", DataFormat = DataFormat.Default)]
        public List<t_guild_war_round2_defend_basic_info_one> defend_info_list
        {
            get { return _defend_info_list; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Has no contract members, so an instance serializes to an empty body unless its extension
    /// slot holds unknown fields picked up from an earlier read.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_guild_war_round2_war_basic_info_tos")]
    public class m_guild_war_round2_war_basic_info_tos : IExtensible
    {

        private IExtension extensionObject;


        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Holds a result and a list of detail entries under tag 2. The matching _tos class carries one
    /// defend_id while this one holds a list, so a reader should not assume exactly one entry.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_guild_war_round2_war_detail_info_toc")]
    public class m_guild_war_round2_war_detail_info_toc : IExtensible
    {

        private int _result;
        private readonly List<t_guild_war_round2_defend_detail_info_one> _defend_info = new List<t_guild_war_round2_defend_detail_info_one>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, Name = @"defend_info", DataFormat = DataFormat.Default)]
        public List<t_guild_war_round2_defend_detail_info_one> defend_info
        {
            get { return _defend_info; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Holds only defend_id under tag 1, written even when 0 because it is marked IsRequired.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_guild_war_round2_war_detail_info_tos")]
    public class m_guild_war_round2_war_detail_info_tos : IExtensible
    {

        private int _defend_id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
        public int defend_id
        {
            get { return _defend_id; }
            set { _defend_id = value; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Repeats defend_id and buff_id from m_guild_war_set_buff_tos and adds result, changed players
    /// and buff_id2. Here buff_id2 sits under tag 5, right after player_change at tag 4, whereas in
    /// the challenge message it is tag 13. The same name therefore does not imply the same tag
    /// across messages.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_guild_war_set_buff_toc")]
    public class m_guild_war_set_buff_toc : IExtensible
    {

        private int _result;
        private int _defend_id;
        private int _buff_id;
        /// <summary>
        /// Length-prefixed p_player entries under tag 4. Readers see only the players listed, and
        /// an empty list writes nothing at all.
        /// </summary>
        private readonly List<p_player> _player_change = new List<p_player>();

        private int _buff_id2;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
        public int defend_id
        {
            get { return _defend_id; }
            set { _defend_id = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"buff_id", DataFormat = DataFormat.TwosComplement)]
        public int buff_id
        {
            get { return _buff_id; }
            set { _buff_id = value; }
        }

        [ProtoMember(4, Name = @"player_change", DataFormat = DataFormat.Default)]
        public List<p_player> player_change
        {
            get { return _player_change; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"buff_id2", DataFormat = DataFormat.TwosComplement)]
        public int buff_id2
        {
            get { return _buff_id2; }
            set { _buff_id2 = value; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Two required ints, defend_id then buff_id, under tags 1 and 2. There is no buff_id2 here;
    /// only the _toc side carries that field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_guild_war_set_buff_tos")]
    public class m_guild_war_set_buff_tos : IExtensible
    {

        private int _defend_id;
        private int _buff_id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
        public int defend_id
        {
            get { return _defend_id; }
            set { _defend_id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"buff_id", DataFormat = DataFormat.TwosComplement)]
        public int buff_id
        {
            get { return _buff_id; }
            set { _buff_id = value; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Same defend_id, pos and player_id trio as m_guild_war_set_defender_tos, but shifted to tags
    /// 2 to 4 so that result can take tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_guild_war_set_defender_toc")]
    public class m_guild_war_set_defender_toc : IExtensible
    {

        private int _result;
        private int _defend_id;
        private int _pos;
        private int _player_id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
        public int defend_id
        {
            get { return _defend_id; }
            set { _defend_id = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        public int player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// All three members are IsRequired ints. An instance built with no assignments still
    /// serializes three zero-valued fields rather than an empty body.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_guild_war_set_defender_tos")]
    public class m_guild_war_set_defender_tos : IExtensible
    {

        private int _defend_id;
        private int _pos;
        private int _player_id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"defend_id", DataFormat = DataFormat.TwosComplement)]
        public int defend_id
        {
            get { return _defend_id; }
            set { _defend_id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        public int player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Carries only result and player_change. Unlike m_hero_upgrade_skill_toc, which also lists
    /// player_change, it names no hero or skill id.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_buy_skill_point_toc")]
    public class m_hero_buy_skill_point_toc : IExtensible
    {

        private int _result;
        private readonly List<p_player> _player_change = new List<p_player>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, Name = @"player_change", DataFormat = DataFormat.Default)]
        public List<p_player> player_change
        {
            get { return _player_change; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Like m_guild_war_round2_war_basic_info_tos, this contract has no members, so its only state
    /// is the extension slot.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_buy_skill_point_tos")]
    public class m_hero_buy_skill_point_tos : IExtensible
    {

        private IExtension extensionObject;


        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Puts equip_change at tag 4 and hero_new at tag 5. m_hero_unequip_toc uses the same two names
    /// with the tags swapped, so reading one class's bytes as the other would mix goods entries
    /// with hero entries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_equip_toc")]
    public class m_hero_equip_toc : IExtensible
    {

        private int _result;
        private int _hero_id;
        private int _equip_id;
        private readonly List<p_goods_goods_info> _equip_change = new List<p_goods_goods_info>();

        private readonly List<p_hero> _hero_new = new List<p_hero>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"equip_id", DataFormat = DataFormat.TwosComplement)]
        public int equip_id
        {
            get { return _equip_id; }
            set { _equip_id = value; }
        }

        [ProtoMember(4, Name = @"equip_change", DataFormat = DataFormat.Default)]
        public List<p_goods_goods_info> equip_change
        {
            get { return _equip_change; }
        }

        [ProtoMember(5, Name = @"hero_new", DataFormat = DataFormat.Default)]
        public List<p_hero> hero_new
        {
            get { return _hero_new; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// hero_id and equip_id sit under tags 1 and 2, the same layout as m_hero_unequip_tos. For
    /// equal values and empty extension slots, the two bodies are byte-identical.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_equip_tos")]
    public class m_hero_equip_tos : IExtensible
    {

        private int _hero_id;
        private int _equip_id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"equip_id", DataFormat = DataFormat.TwosComplement)]
        public int equip_id
        {
            get { return _equip_id; }
            set { _equip_id = value; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Holds a repeated p_hero_formation under tag 1 and, unlike most _toc classes here, no result
    /// field. An empty list and an absent field read back the same.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_get_formation_toc")]
    public class m_hero_get_formation_toc : IExtensible
    {

        private readonly List<p_hero_formation> _formation = new List<p_hero_formation>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"formation", DataFormat = DataFormat.Default)]
        public List<p_hero_formation> formation
        {
            get { return _formation; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// No members, so the body on the wire is empty apart from any retained extension data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_get_formation_tos")]
    public class m_hero_get_formation_tos : IExtensible
    {

        private IExtension extensionObject;


        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Same shape as m_hero_get_formation_toc: one repeated nested list under tag 1 and no result.
    /// Here the entries are p_hero.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_get_hero_list_toc")]
    public class m_hero_get_hero_list_toc : IExtensible
    {

        private readonly List<p_hero> _hero_list = new List<p_hero>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"hero_list", DataFormat = DataFormat.Default)]
        public List<p_hero> hero_list
        {
            get { return _hero_list; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Empty contract; its only state is the extension slot.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_get_hero_list_tos")]
    public class m_hero_get_hero_list_tos : IExtensible
    {

        private IExtension extensionObject;


        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Reports only result under tag 1. The formation sent in m_hero_set_formation_tos is not
    /// echoed back here.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_set_formation_toc")]
    public class m_hero_set_formation_toc : IExtensible
    {

        private int _result;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Carries a single nested p_hero_formation under tag 1, written as one length-prefixed
    /// message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_set_formation_tos")]
    public class m_hero_set_formation_tos : IExtensible
    {

        /// <summary>
        /// Unlike the list fields in this file, this field has no initializer and does have a
        /// setter, so it stays null until assigned or decoded.
        /// </summary>
        private p_hero_formation _formation;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"formation", DataFormat = DataFormat.Default)]
        public p_hero_formation formation
        {
            get { return _formation; }
            set { _formation = value; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Mirrors m_hero_equip_toc field for field, except for the list tags: here hero_new is tag 4
    /// and equip_change is tag 5.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_unequip_toc")]
    public class m_hero_unequip_toc : IExtensible
    {

        private int _result;
        private int _hero_id;
        private int _equip_id;
        private readonly List<p_hero> _hero_new = new List<p_hero>();

        /// <summary>
        /// Tag 5 in this class; in m_hero_equip_toc the same property name is tag 4.
        /// </summary>
        private readonly List<p_goods_goods_info> _equip_change = new List<p_goods_goods_info>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"equip_id", DataFormat = DataFormat.TwosComplement)]
        public int equip_id
        {
            get { return _equip_id; }
            set { _equip_id = value; }
        }

        [ProtoMember(4, Name = @"hero_new", DataFormat = DataFormat.Default)]
        public List<p_hero> hero_new
        {
            get { return _hero_new; }
        }

        [ProtoMember(5, Name = @"equip_change", DataFormat = DataFormat.Default)]
        public List<p_goods_goods_info> equip_change
        {
            get { return _equip_change; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Two required ints with the same tags and names as m_hero_equip_tos, so the two classes
    /// differ only by type.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_unequip_tos")]
    public class m_hero_unequip_tos : IExtensible
    {

        private int _hero_id;
        private int _equip_id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"equip_id", DataFormat = DataFormat.TwosComplement)]
        public int equip_id
        {
            get { return _equip_id; }
            set { _equip_id = value; }
        }

        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Holds result, the hero and skill ids, and two change lists: hero_change with p_hero entries
    /// under tag 4 and player_change with p_player entries under tag 5. Both lists are get-only and
    /// initialized, so they read back empty, never null, when their tags are absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_hero_upgrade_skill_toc")]
    public class m_hero_upgrade_skill_toc : IExtensible
    {

        private int _result;
        private int _hero_id;
        private int _skill_id;
        private readonly List<p_hero> _hero_change = new List<p_hero>();
        private readonly List<p_player> _player_change = new List<p_player>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
        public int skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }

        [ProtoMember(4, Name = @"hero_change", DataFormat = DataFormat.Default)]
        public List<p_hero> hero_change
        {
            get { return _hero_change; }
        }

        [ProtoMember(5, Name = @"player_change", DataFormat = DataFormat.Default)]
        public List<p_player> player_change
        {
            get { return _player_change; }
        }

        #region IExtensible Members

        /// <summary>
        /// Returns this message's extension slot, creating it only when createIfMissing is true;
        /// unknown fields read into it are written back out when the message is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }
}

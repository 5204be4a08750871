/*
 * Holds the data for a hero, either a battle unit or a roster entry, and works out its attributes
 * when they are read. HeroFightInfo carries the spawn parameters for a battle unit. HeroInfo pairs
 * a heroConfig with an optional server-side heroData, and reports star-up material needs from the
 * config and the goods owned from MyGoodsManager. Attributes live in two AttributePairs sets built
 * lazily: final stats come from heroConfig when heroData is null and from heroData otherwise,
 * while equipment stats are summed from each equipped item. Two dirty flags gate the rebuilds, so
 * SetHeroDirty or SetEquipDirty must be called after the underlying data changes, or the getters
 * keep returning the old values.
 */
using UnityEngine;

/// <summary>
/// 用于战斗角色的生成参数
/// </summary>
public class HeroFightInfo
{
    public int id;
    public int icon;// 头像
    public proto.p_hero heroData;
    public int row;
    public int attType;
    public int[] skills;
    public int skill_first;
    public int hpMax;
    public int mpMax;
    public int initMp = 0;
    public int boss_type;
    public string[] sounds;
};

/// <summary>
/// 英雄信息
/// </summary>
public class HeroInfo : IGridDataHolder
{
    /// <summary>
    /// 数据库ID
    /// </summary>
    public int id;
    /// <summary>
    /// Static table for this hero. MaterialNeeded and MaterialCurrent always read it, and the
    /// attribute build reads it when heroData is null, so it must be set before any of them is
    /// used.
    /// </summary>
    public HeroConfig heroConfig;

    /// <summary>
    /// 数据结构
    /// </summary>
    public proto.p_hero heroData { get; set; }

    /// <summary>
    /// 升星需要的材料
    /// </summary>
    public int MaterialNeeded
    {
        // Indexes the materials table by the current star, so each star level needs its own entry,
        // and a star at or beyond the table's length returns 0. With materials of length 5, star 2
        // returns materials[2] and star 5 returns 0. Without heroData the first entry is used, so
        // the table needs at least one element.
        get
        {
            if (heroData != null)
            {
                int star = heroData.star;
                return star < heroConfig.materials.Length ? heroConfig.materials[star] : 0;
            }
            else
            {
                return heroConfig.materials[0];
            }
        }
    }

    /// <summary>
    /// 当前材料数量
    /// </summary>
    public int MaterialCurrent
    {
        // Queried from MyGoodsManager on every read and not cached, counting goods whose type id
        // is heroConfig.star_goods.
        get { return MyGoodsManager.Instance.GetCountByTypeID(heroConfig.star_goods); }
    }

    #region attribute
    /// <summary>
    /// Parallel attr_type and attr_value arrays; MakeFinalAttrs writes slots 0 to 13.
    /// </summary>
    private AttributePairs _finalAttrs;
    /// <summary>
    /// Uses the same type layout as _finalAttrs: MakeFinalAttrs writes the types and MakeEquipAttrs
    /// writes the values.
    /// </summary>
    private AttributePairs _equipAttrs;
    /// <summary>
    /// Both flags start true, so the first read of FinalAttrs or EquipAttrs builds the data.
    /// </summary>
    private bool _heroDirty = true;
    private bool _equipDirty = true;

    public HeroInfo()
    {
        // NUM_ATTRIBUTES must be at least 14, the number of slots MakeFinalAttrs fills.
        _finalAttrs = new AttributePairs(AttributeNode.NUM_ATTRIBUTES);
        _equipAttrs = new AttributePairs(AttributeNode.NUM_ATTRIBUTES);
    }

    /// <summary>
    /// Used by Clone to take over attribute sets that are already built instead of allocating empty
    /// ones.
    /// </summary>
    private HeroInfo(AttributePairs finals, AttributePairs equips)
    {
        _finalAttrs = finals;
        _equipAttrs = equips;
    }

    /// <summary>
    /// Rebuilds only while _heroDirty is set, and clears the flag first so later reads reuse the
    /// arrays. At each slot it writes the same attribute type into both sets, so equipment sums
    /// line up with the final values.
    /// </summary>
    private void MakeFinalAttrs()
    {
        if (_heroDirty)
        {
            _heroDirty = false;

            // i walks slots 0 to 13 in a fixed order, and both branches use that same order, so a
            // slot holds the same attribute whichever source filled it.
            int i = 0;
            // 此情况战斗用到
            if (heroData == null)
            {
                //hp
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.MAXHP;
                // Equipment values are zeroed in this branch because MakeEquipAttrs returns before
                // summing anything when heroData is null.
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.hp;
                ++i;
                //hp%
                _equipAttrs.attr_type[i] = 0;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = 0;
                ++i;
                //atk
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.PHYATK;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.phy_att;
                ++i;
                //atk%
                _equipAttrs.attr_type[i] = 0;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = 0;
                ++i;
                //def
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.PHYDEF;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.phy_def;
                ++i;
                //matkdef
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.MAGDEF;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.mag_def;
                ++i;
                //phybreak
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.PHYBREAK;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.phy_break;
                ++i;
                //magbreak
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.MAGBREAK;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.mag_break;
                ++i;
                //crit
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.CRIT;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.crit;
                 ++i;
                //crit res
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.CRITRESIST;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.crit_avoid;
                 ++i;
                //dodge
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.DODGE;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.dodge;
                 ++i;
                //hit
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.HIT;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.hit;
                 ++i;
                //hp recover
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.HPRECOVER;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.hp_recover;
                 ++i;
                //mp recover
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.ENERGYRECOVER;
                _equipAttrs.attr_value[i] = 0;
                _finalAttrs.attr_value[i] = heroConfig.energy_recover;
            }
            // 用于大厅普通显示
            else
            {
                //hp
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.MAXHP;
                // This branch leaves _equipAttrs.attr_value untouched; those values come from
                // MakeEquipAttrs.
                _finalAttrs.attr_value[i] = heroData.hp;
                ++i;
                //hp%
                _equipAttrs.attr_type[i] = 0;
                _finalAttrs.attr_value[i] = 0;
                ++i;
                //atk
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.PHYATK;
                _finalAttrs.attr_value[i] = heroData.phy_att;
                ++i;
                //atk%
                _equipAttrs.attr_type[i] = 0;
                _finalAttrs.attr_value[i] = 0;
                ++i;
                //def
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.PHYDEF;
                _finalAttrs.attr_value[i] = heroData.phy_def;
                ++i;
                //matkdef
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.MAGDEF;
                _finalAttrs.attr_value[i] = heroData.mag_def;
                ++i;
                //phybreak
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.PHYBREAK;
                _finalAttrs.attr_value[i] = heroData.phy_break;
                ++i;
                //magbreak
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.MAGBREAK;
                _finalAttrs.attr_value[i] = heroData.mag_break;
                ++i;
                //crit
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.CRIT;
                _finalAttrs.attr_value[i] = heroData.crit;
                 ++i;
                //crit res
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.CRITRESIST;
                _finalAttrs.attr_value[i] = heroData.crit_avoid;
                 ++i;
                //dodge
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.DODGE;
                _finalAttrs.attr_value[i] = heroData.dodge;
                 ++i;
                //hit
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.HIT;
                _finalAttrs.attr_value[i] = heroData.hit;
                 ++i;
                //hp recover
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.HPRECOVER;
                _finalAttrs.attr_value[i] = heroData.hp_recover;
                 ++i;
                //mp recover
                _equipAttrs.attr_type[i] = _finalAttrs.attr_type[i] = (int)GameConstants.AttributeType.ENERGYRECOVER;
                _finalAttrs.attr_value[i] = heroData.energy_recover;
            }
        }
    }

    /// <summary>
    /// Calls MakeFinalAttrs first so the attribute types are in place, then zeroes every equipment
    /// value, then adds each equipped item's stats. Setting only _heroDirty does not set
    /// _equipDirty, so the sums stay as they were until SetEquipDirty is called. The sums are kept
    /// separate and are never added into _finalAttrs.
    /// </summary>
    private void MakeEquipAttrs()
    {
        if (_equipDirty)
        {
            _equipDirty = false;
            MakeFinalAttrs();

            int i;

            // 装备属性为0
            int size = _equipAttrs.attr_value.Length;
            for (i = 0; i < size; ++i)
            {
                _equipAttrs.attr_value[i] = 0;
            }

            // Without heroData there is no equipment list, so the zeroed values are the result.
            if (heroData == null)
            {
                return;
            }

            // 装备属性叠加
            foreach (proto.p_hero_equip heroEquip in heroData.equips)
            {
                // An id of 0 or less marks an empty slot; ids that MyGoodsManager cannot resolve
                // are also skipped.
                if (heroEquip.id > 0)
                {
                    GoodsNode equipData = MyGoodsManager.Instance.Get(heroEquip.id);
                    if (equipData != null)
                    {
                        // 属性计算
                        AttributePairs fa = equipData.FinalAttrs;
                        int n = equipData.FinalAttrs.attr_type.Length;
                        for (i = 0; i < n; ++i)
                        {
                            int t = equipData.FinalAttrs.attr_type[i];
                            // Type 0 marks a slot that carries no attribute, and it is skipped.
                            if (t > 0) // not zero
                            {
                                int v = equipData.FinalAttrs.attr_value[i];
                                // An attribute of type t is added into slot t - 1, so an item
                                // entry with type 3 and value 50 adds 50 to
                                // _equipAttrs.attr_value[2]. The type values therefore have to
                                // match the slot order set out in MakeFinalAttrs.
                                int j = t - 1;
                                _equipAttrs.attr_value[j] += v;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Call after heroData or heroConfig changes; the next FinalAttrs or EquipAttrs read rebuilds
    /// the final values.
    /// </summary>
    public void SetHeroDirty()
    {
        _heroDirty = true;
    }

    /// <summary>
    /// Call after the equipment changes; the sums are rebuilt on the next EquipAttrs read.
    /// </summary>
    public void SetEquipDirty()
    {
        _equipDirty = true;
    }

    /// <summary>
    /// 最终属性，包含基本属性的加成，以及图吗星等对属性的影响
    /// </summary>
    public AttributePairs FinalAttrs
    {
        get
        {
            // A rebuild happens only when _heroDirty is set.
            MakeFinalAttrs();
            return _finalAttrs;
        }
    }

    /// <summary>
    /// 装备属性的叠加信息
    /// </summary>
    public AttributePairs EquipAttrs
    {
        get
        {
            // Also rebuilds the final attributes first if _heroDirty is set.
            MakeEquipAttrs();
            return _equipAttrs;
        }
    }

    public HeroInfo Clone()
    {
        // The attribute sets and heroData go through their own clone calls, while heroConfig is
        // assigned directly. The dirty flags are carried over, so the copy rebuilds exactly when
        // the original would.
        HeroInfo CloneValue = new HeroInfo(_finalAttrs.Clone(), _equipAttrs.Clone());
        CloneValue.heroData = GameUtility.CloneOf(heroData);
        CloneValue.heroConfig = heroConfig;
        CloneValue.id = id;
        CloneValue._heroDirty = _heroDirty;
        CloneValue._equipDirty = _equipDirty;
        return CloneValue;
    }

    /// <summary>
    /// 士气
    /// </summary>
    public int BattlePower
    {
        // Always returns 0.
        get { return 0; }
    }
    #endregion
}

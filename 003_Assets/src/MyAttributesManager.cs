/*
 * Holds attribute, strengthen and equipment upgrade tables from the attribute config collection
 * and turns them into display strings and per-item attribute values. Initialize fills all three
 * tables once; GetStrengthenNode also fills the strengthen table on demand while it is empty.
 * Strengthen records are found by cell, colour and strengthen level, upgrade records by colour and
 * star. AttributePairs keeps parallel type and value arrays that callers combine with index-wise
 * add, subtract and scaling.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 属性管理.
/// </summary>
public class MyAttributesManager : mySingleton<MyAttributesManager>
{
    /// <summary>
    /// Level arrays get these sizes plus one, so strengthen levels run 0 to 100 and stars 0 to 10.
    /// </summary>
    private const int MAX_STRENGTHEN_LEVEL = 100;
    private const int MAX_STAR_LEVEL = 10;

    private bool _Initialized = false;
    private Dictionary<int, AttributeNode> _Pool = new Dictionary<int, AttributeNode>();

    /// <summary>
    /// cell to colour to an array indexed directly by strengthen level; levels without a record
    /// stay null.
    /// </summary>
    private readonly Dictionary<int, Dictionary<GoodsColor, StrengthenNode[]>> _strengthenPool;
    private readonly Dictionary<GoodsColor, GoodsUpgradeConfig[]> _goodsUpgradePool;

    public MyAttributesManager()
    {
        _strengthenPool = new Dictionary<int, Dictionary<GoodsColor, StrengthenNode[]>>();
        _goodsUpgradePool = new Dictionary<GoodsColor, GoodsUpgradeConfig[]>();
    }

    public void Initialize()
    {
        if (!_Initialized)
        {
            InitAttributes();
            InitGoodsUpgradeConfig();
            InitStrengthen();
            _Initialized = true;
        }
    }

    private void InitAttributes()
    {
        AttributeConfigCollection cfgs = mySingleton<MyConfigManager>.Instance.GetCollection<AttributeConfigCollection>("attribute");
        List<AttributeNode>.Enumerator enumerator = cfgs.AttrubuteNodeList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            // Indexer assignment, so a repeated id keeps the last record instead of throwing.
            _Pool[enumerator.Current.id] = enumerator.Current;
        }
    }

    public AttributeNode GetAttribute(int id)
    {
        AttributeNode node = null;
        _Pool.TryGetValue(id, out node);
        return node;
    }

    public string DescribeAttribute(int type, int value)
    {
        AttributeNode node = GetAttribute(type);

        // type must be in the pool, as node.desc is read directly. Example: desc "X" with value 50
        // gives "X+50".
        string desc = node.desc + "+" + value;

        return desc;
    }

    public string DescribeAttribute(int type)
    {
        AttributeNode node = GetAttribute(type);
        return node.desc;
    }

    public string DescribeAttributeValue(int type, int value)
    {
        // Only the number is formatted; type does not change the result.
        return value.ToString();
    }

    public string DescribeAttribute(int type, object value, string format)
    {
        AttributeNode node = GetAttribute(type);
        // format receives the description as {0} and value as {1}; the next overload adds append
        // as {2}.
        string desc = string.Format(format, node.desc, value);
        return desc;
    }

    public string DescribeAttribute(int type, object basic, object append, string format)
    {
        AttributeNode node = GetAttribute(type);
        string desc = string.Format(format, node.desc, basic, append);
        return desc;
    }

    public string DescribeAttributes(int[] types, int[] values)
    {
        return string.Empty;
    }

    #region strengthen

    private void InitStrengthen()
    {
        AttributeConfigCollection cfgs = mySingleton<MyConfigManager>.Instance.GetCollection<AttributeConfigCollection>("attribute");
        List<StrengthenNode>.Enumerator enumerator = cfgs.StrengthenNodeList.GetEnumerator();

        Dictionary<GoodsColor, StrengthenNode[]> colorDic = null;
        StrengthenNode[] allStren = null;

        GoodsColor color = GoodsColor.Purple;
        // temp_cell and color remember the previous record, so a run with the same cell and colour
        // reuses colorDic and allStren without lookups. Clearing allStren on a cell change forces
        // a fresh colour lookup, so ungrouped input still lands in the right array.
        int temp_cell = -1;
        while(enumerator.MoveNext())
        {
            StrengthenNode node = enumerator.Current;
            if(node.cell != temp_cell)
            {
                temp_cell = node.cell;
                allStren = null;
                if(!_strengthenPool.TryGetValue(node.cell ,out colorDic))
                {
                    colorDic = new Dictionary<GoodsColor, StrengthenNode[]>();
                    _strengthenPool.Add(node.cell, colorDic);
                }
            }

            if(node.color != color || allStren == null)
            {
                color = node.color;
                if(!colorDic.TryGetValue(node.color, out allStren))
                {
                    allStren = new StrengthenNode[MAX_STRENGTHEN_LEVEL + 1];
                    colorDic.Add(node.color, allStren);
                }
            }

            // stren must be 0 to 100; a later record with the same cell, colour and level
            // overwrites the earlier one.
            allStren[node.stren] = node;
        }
        enumerator.Dispose();
    }

    public StrengthenNode GetStrengthenNode(int cell,GoodsColor color, int stren)
    {

        if (_strengthenPool.Count == 0)
        {
            // Fills the table for callers that run before Initialize; with no strengthen records
            // it stays empty and is re-read on each call.
            InitStrengthen();
        }
        StrengthenNode node = null;
        Dictionary<GoodsColor,StrengthenNode[]> colorDic;
        // Levels above 100 and unknown cells or colours give null instead of reading past the
        // array.
        if (stren <= MAX_STRENGTHEN_LEVEL && _strengthenPool.TryGetValue(cell, out colorDic))
        {
            StrengthenNode[] nodes;
            if (colorDic.TryGetValue(color, out nodes))
            {
                node = nodes[stren];
            }
        }
        return node;
    }

    public bool GetStrengthenValues(GoodsConfig config, int stren, out int[] attr_type, out int[] attr_value)
    {

        // config.subtype serves as the strengthen cell.
        StrengthenNode node = GetStrengthenNode(config.subtype, config.color, stren);
        bool strengthen = false;
        // Outputs follow config.attr_type order and length; each value comes from the node entry
        // with the same type, or 0 if the node lacks it. Example: config types [1, 3], node types
        // [3, 5] with values [40, 7] give values [0, 40].
        int attrcount = config.attr_type.Count;
        attr_type = new int[attrcount];
        attr_value = new int[attrcount];
        if (node != null)
        {
            for (int i = 0; i < attrcount; i++)
            {
                int type = config.attr_type[i];
                attr_type[i] = type;
                int index = node.attr_type.IndexOf(type);
                if (index < 0)
                {
                    attr_value[i] = 0;
                }
                else
                {
                    attr_value[i] = node.attr_value[index];
                }
            }
            strengthen = true;
        }
        else
        {
            // No node for this cell, colour and level: types are still copied, values stay 0 and
            // false is returned.
            for (int i = 0; i < attrcount; i++)
            {
                attr_type[i] = config.attr_type[i];
            }
        }
        return strengthen;
    }

    public bool GetStrengthenValues(GoodsNode goods, out int[] attr_type, out int[] attr_value)
    {
        return GetStrengthenValues(goods.Config, goods.Strengthen, out attr_type, out attr_value);
    }
    #endregion strengthen

    #region goodsupgrade

    public void InitGoodsUpgradeConfig()
    {
        AttributeConfigCollection ls_attr_config = mySingleton<MyConfigManager>.Instance.GetCollection<AttributeConfigCollection>("attribute");
        List<GoodsUpgradeConfig>.Enumerator enumerator = ls_attr_config.GoodsUpgradeConfigList.GetEnumerator();
        GoodsUpgradeConfig[] upgrade = null;
        GoodsColor color = GoodsColor.Purple;
        while (enumerator.MoveNext())
        {
            // Unlike InitStrengthen, each colour change allocates a new array and replaces any
            // earlier one for that colour, so records of one colour must be contiguous. Example:
            // Purple, Orange, Purple keeps only the last Purple run.
            if (upgrade == null || color != enumerator.Current.color)
            {
                upgrade = new GoodsUpgradeConfig[MAX_STAR_LEVEL + 1];
                color = enumerator.Current.color;
                _goodsUpgradePool[color] = upgrade;
            }

            // star must be 0 to 10; a repeated star overwrites the earlier record.
            upgrade[enumerator.Current.star] = enumerator.Current;
        }
        enumerator.Dispose();
    }

    public GoodsUpgradeConfig GetGoodsUpgradeConfig(GoodsColor color, int star)
    {
        GoodsUpgradeConfig[] config;
        if (!_goodsUpgradePool.TryGetValue(color, out config))
        {
            return null;
        }
        GoodsUpgradeConfig node = null;
        // Stars past the array give null, as do stars inside it without a record.
        if (config.Length > star)
        {
            node = config[star];
        }

        return node;
    }

    #endregion
}

public class AttributeJsonData
{
    public List<AttributeNode> rules;
}
/// <summary>
/// 属性节点.
/// </summary>
[System.Serializable]
public class AttributeNode
{
    public static readonly int NUM_ATTRIBUTES = 14;
    public int id;
    public string desc;
    public int type;
    public int parameter;
}
public class AttributePairs
{
    public int[] attr_type;
    public int[] attr_value;

    public AttributePairs(int count)
    {
        attr_type = new int[count];
        attr_value = new int[count];
    }

    public AttributePairs()
    {
    }

    /// <summary>
    /// 支持不同类型的属性相加
    /// </summary>
    /// <param name="value"></param>
    public void Add(AttributePairs value)
    {
        // Values are combined by position, not by matching types; arrays of different length leave
        // this object unchanged.
        int count = attr_type.Length;
        if (count != value.attr_type.Length)
        {
            return;
        }

        for (int i = 0; i < count; i++)
        {
            attr_value[i] += value.attr_value[i];
        }
    }

    /// <summary>
    /// 支持不同类型的属性相加
    /// </summary>
    /// <param name="value"></param>
    public void Subtract(AttributePairs value)
    {
        int count = attr_type.Length;
        if (count != value.attr_type.Length)
        {
            return;
        }

        for (int i = 0; i < count; i++)
        {
            attr_value[i] -= value.attr_value[i];
        }
    }

    public void Multiple(float value)
    {
        int count = attr_type.Length;

        for (int i = 0; i < count; i++)
        {
            // Each product is floored. Example: 105 * 1.5 = 157.5 gives 157, and -3 * 0.5 = -1.5
            // gives -2.
            attr_value[i] = (int)UnityEngine.Mathf.FloorToInt(attr_value[i] * value);
        }
    }

    public void Multiple(float value, params int[] affectedAttributes)
    {
        int count = attr_type.Length;

        for (int i = 0; i < count; i++)
        {
            // Only entries whose type is listed in affectedAttributes are scaled; the rest keep
            // their value.
            if (Array.IndexOf(affectedAttributes, attr_type[i]) >= 0)
            {
                attr_value[i] = (int)UnityEngine.Mathf.FloorToInt(attr_value[i] * value);
            }
        }
    }

    public void CleanUp()
    {
        int count = attr_type.Length;

        for (int i = 0; i < count; i++)
        {
            attr_value[i] = 0;
        }
    }

    public void CopyTypesFrom(AttributePairs value)
    {
        // Both arrays are reallocated only when lengths differ, which also zeroes every value;
        // with equal lengths the values are kept and only the types are overwritten.
        if (attr_type == null || attr_type.Length != value.attr_type.Length)
        {
            attr_type = new int[value.attr_type.Length];
            attr_value = new int[value.attr_type.Length];
        }
        int count = attr_type.Length;
        for (int i = 0; i < count; i++)
        {
            attr_type[i] = value.attr_type[i];
        }
    }

    public AttributePairs Clone()
    {
        // Both arrays are copied, so changing the clone leaves this instance untouched.
        return new AttributePairs()
        {
            attr_type = (int[])attr_type.Clone(),
            attr_value = (int[])attr_value.Clone()
        };
    }
}

public class StrengthenJsonData
{
    public List<StrengthenNode> strengthens;
}

/// <summary>
/// 强化节点.
/// </summary>
[Serializable]
public class StrengthenNode
{
    public int stren;
    public GoodsColor color;
    public int cell;
    public int coin;
    public List<int> attr_value;
    public List<int> attr_type;
}

public class GoodsUpgradeJSONData
{
    public List<GoodsUpgradeConfig> rules;
}
/// <summary>
/// 装备升级节点.
/// </summary>
[Serializable]
public class GoodsUpgradeConfig
{
    public GoodsColor color;
    public int star;
    public float multiple;
    public int num;
    public MoneyType consume_type;
    public int consume_value;
    public int pos;
}

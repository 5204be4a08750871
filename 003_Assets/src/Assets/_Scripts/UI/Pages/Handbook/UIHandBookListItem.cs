/*
 * Binds one handbook list row to a UIHandListItemData. On the first bind it builds a preview goods
 * node and a multi-line attribute text and caches both on the data object. Every bind then copies
 * the icon, name, text and owned count into the row. Clicks on UIItem are forwarded to the grid's
 * OnClick with this row.
 */
using UnityEngine;

public class UIHandBookListItem : UIGridItem
{
    public UIGoodsItem Icon;
    public TextMesh Property;
    public TextMesh Count;
    public TextMesh Name;
    public tk2dUIItem ButtonView;
    public tk2dUIItem UIItem;
    public tk2dBaseSprite Back;

    UIHandListItemData _data;
    public UIHandListItemData Data
    {
        get
        {
            return _data;
        }
    }
    // Use this for initialization
    void Awake()
    {
        UIItem.OnClick += OnUIItemClick;
    }

    void OnUIItemClick()
    {
        if (OnClick != null)
        {
            OnClick(this);
        }
    }


    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as UIHandListItemData;
        if (_data == null)
        {
            return;
        }
        // Runs only while node is null, so later binds of the same data reuse the cached node and
        // text. Each listed value is the strengthened value plus the config base value.
        if (_data.node == null)
        {
            _data.node = new GoodsNode().Init(0, _data.type_collection.Config.id, 1, 0, 1, 0, _data.type_collection.Config, -1);
            _data.property = string.Empty;
            _data.property_length = 0;
            int len = _data.node.Config.attr_type.Count;
            int[] attrs = _data.node.StrengthenedAttrs.attr_value;
            string dstr = "{0}+{1}";
            for (int i = 0; i < len; ++i)
            {
                int attrid = _data.node.Config.attr_type[i];
                if (attrid > 0)
                {
                    _data.property += mySingleton<MyAttributesManager>.Instance.DescribeAttribute(attrid, attrs[i] + _data.node.Config.attr_value[i], dstr);
                    if (i < len - 1)
                    {
                        _data.property += "\n";
                    }
                }
                // Counts every attr slot, including zero ids. With four slots the count is 4, and
                // the font below drops to 16.
                _data.property_length++;
            }
        }
        Icon.SetData(_data.node);
        Property.text = _data.property;
        Name.text = _data.type_collection.Config.name;
        // Back is set to white only when at least one item is owned. Both branches write the same
        // count text.
        if (_data.type_collection.Count > 0)
        {
            Count.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("backpack_count"), _data.type_collection.Count);
            Back.color = Color.white;
        }
        else
        {
            Count.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("backpack_count"), _data.type_collection.Count);
        }
        Property.fontSize = _data.property_length > 3 ? 16 : 18;
    }
}

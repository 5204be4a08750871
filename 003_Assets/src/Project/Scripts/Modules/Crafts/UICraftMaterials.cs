/*
 * Shows a compose recipe: the target's icon and name, its coin cost, and one icon per material
 * with "owned/needed" counts. Material icons are placed on a layout chosen by the number of
 * materials. Clicking a material raises OnClickMaterial with that material's collection, which
 * UICraftQueries uses to go one level deeper. Icons are pooled in _itemList and reused across
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UICraftMaterials : UISubBase
{
    /// <summary>
    /// Raised with the collection looked up from the clicked icon's TypeId.
    /// </summary>
    public event Action<GoodsTypeCollection> OnClickMaterial;

    public UIGoodsItem Prefab_Materials;
    /// <summary>
    /// Indexed by material count; each entry's children are the slot positions for that many
    /// materials.
    /// </summary>
    public Transform[] Locations;
    public UIGoodsItem Icon;
    public TextMesh Label_Cost;
    public TextMesh Cost;
    public TextMesh GoodsName;

    /// <summary>
    /// The layout currently shown, kept so it and its icons can be hidden before the next recipe is
    /// laid out.
    /// </summary>
    private Transform _root;
    private GoodsTypeCollection _collection;
    private readonly List<UIGoodsItem> _itemList = new List<UIGoodsItem>();
    protected override void _Awake()
    {
        base._Awake();
        Label_Cost.text = mySingleton<MyLanguageManager>.Instance.GetSysText("craft_composecost");

        Cost.text = string.Empty;
    }

    protected override void _SetShow()
    {
        base._SetShow();
        gameObject.SetActive(true);
    }


    protected override void _SetHide()
    {
        base._SetHide();
        gameObject.SetActive(false);
    }

    void OnGoodsClick(UIGridItem item)
    {
        UIGoodsItem goods = item as UIGoodsItem;
        if (OnClickMaterial != null)
        {
            OnClickMaterial(MyGoodsManager.Instance.GetCollection(goods.GoodsData.TypeId));
        }
    }

    public void SetData(GoodsTypeCollection collection)
    {
        // A type without a recipe leaves the previous display unchanged.
        if(collection.ComposeConfig == null)
        {
            return;
        }
        Cost.text = collection.ComposeConfig.coin.ToString();

        GoodsName.text = collection.Config.name;

        //Hide loaded ones
        if(_root != null)
        {
            foreach(UIGoodsItem item in _itemList)
            {
                item.gameObject.SetActive(false);
            }
            _root.gameObject.SetActive(false);
            _root = null;
        }

        Icon.SetData(new GoodsNode().Init(0, collection.Config.id, collection.Count, 0, 0, 0, collection.Config));

        // Example: 3 materials choose Locations[3], whose children 0 to 2 place the icons. When
        // the count is Locations.Length or more, no layout is chosen and no material icons are
        // shown.
        int count = collection.ComposeConfig.collections.Length;
        if(count < Locations.Length)
        {
            _root = Locations[count];
        }
        UIGoodsItem item_ = null;
        if(_root != null)
        {
            for(int index = 0; index < count; ++index)
            {
                Transform location = _root.GetChild(index);
                GoodsTypeCollection materialCollection = collection.ComposeConfig.collections[index];

                // Pooled icons are reused by index; new ones are created only when the recipe
                // needs more than before.
                if(index < _itemList.Count)
                {
                    item_ = _itemList[index];
                }
                else
                {
                    item_ = Instantiate(Prefab_Materials) as UIGoodsItem;
                    item_.transform.parent = transform;
                    item_.OnClick = OnGoodsClick;
                    _itemList.Add(item_);
                }

                item_.transform.position = location.position;
                item_.gameObject.SetActive(true);
                item_.SetData(new GoodsNode().Init(0, materialCollection.Config.id, materialCollection.Count, 0, 0, 0, materialCollection.Config));
                // The count label shows owned over needed, e.g. "1/3".
                item_.Count.text = string.Format("{0}/{1}", materialCollection.Count, collection.ComposeConfig.material_num[index]);
            }
            _root.gameObject.SetActive(true);
        }
    }

    public GoodsTypeCollection Data { get { return _collection; } }
}

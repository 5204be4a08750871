/*
 * Grid cell for one equipment entry, where Data carries either a real node or only a config for a
 * fragment entry. DoSetData shows the fragment count or the wearing hero's name. It tints the cell
 * when the grid's UserData node matches this entry.
 */
using System;
using UnityEngine;

public class UIHeroes_EquipsGoods : UIGridItem {
    public class Data : IGridDataHolder {
        public GoodsNode Node;
        public GoodsConfig Config;
        public GoodsNode SimulateGoods;
    }

    public UIGoodsItem Icon;
    public TextMesh Text;
    public GameObject FragmentTag;
    public GameObject Tint;
    public tk2dUIItem UIItem;

    private Data _data;

    void Awake() {
        UIItem.OnClick += OnUIItemClick;
    }

    void OnUIItemClick() {
        if (OnClick != null) {
            OnClick(this);
        }
    }

    public Data GoodsData {
        get {
            return _data;
        }
    }

    /// <summary>
    /// Clearing the data also fires OnClick with this cell, so listeners see the reset.
    /// </summary>
    protected override void DoReset() {
        _data = null;
        if (OnClick != null) {
            OnClick(this);
        }
    }

    protected override void DoSetData(IGridDataHolder data) {
        _data = data as Data;
        if (_data == null) {
            return;
        }
        if (_data.Node == null) {
            Text.gameObject.SetActive(true);
            Icon.SetData(new GoodsNode().Init(0, _data.Config.id, 0, 0, 1, 0, _data.Config, -1));
            FragmentTag.SetActive(true);
            // A missing collection or compose config, or empty material lists, throws here; the
            // message is logged and the count text is hidden.
            try {
                var collection = MyGoodsManager.Instance.GetCollection(_data.Config.id);
                // Shows the owned count of the first material against its required number.
                Text.text = collection.ComposeConfig.collections[0].Count + "/" + collection.ComposeConfig.material_num[0];
            } catch (Exception e) {
                Debug.Log(e.Message);
                Text.gameObject.SetActive(false);
            }
        } else {
            FragmentTag.SetActive(false);
            Icon.SetData(_data.Node);
            if (_data.Node.HeroID > 0) {
                Text.gameObject.SetActive(true);
                Text.text = _data.Node.LocateHero.heroConfig.name;
            } else {
                Text.gameObject.SetActive(false);
            }
        }
        GoodsNode selectedNode = UserData as GoodsNode;
        // Tinted when the selected node is this entry's node, or when it is a simulated node (id
        // 0) of the same config and this entry is a fragment without a node.
        Tint.SetActive(selectedNode != null && (selectedNode == _data.Node || (selectedNode.Id == 0 && selectedNode.TypeId == _data.Config.id && _data.Node == null)));
    }
}

/*
 * Lists where a goods item can be obtained: dungeons that drop it or its first compose material,
 * plus a sorted set of other ways. SetQuery rebuilds both grids on each call and toggles the
 * empty-drop message. UIHandbook_Equip calls it from Refresh.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHandbook_Gain : MonoBehaviour
{
    public GridLayout Content_Ways;			// 产出途径
    public GridLayout Content_Dungeons;
    public TextMesh TextName;
    public TextMesh NullDrop;
    public TextMesh NullWay;

    int _goods_tid;
    GoodsTypeCollection _typeCollection;
    List<IGridDataHolder> _listQuery = new List<IGridDataHolder>();
    List<IGridDataHolder> _listWays = new List<IGridDataHolder>();

    void Awake()
    {
        NullDrop.text = mySingleton<MyLanguageManager>.Instance.GetSysText("drop_notfromdungeon");
    }

    public void SetQuery(int goods_tid, string name)
    {
        TextName.text = name;
        _goods_tid = goods_tid;
        _typeCollection = MyGoodsManager.Instance.GetCollection(_goods_tid);
        // For an unknown id, only the name is updated, and both grids keep showing the previous
        // query.
        if (_typeCollection == null)
        {
            return;
        }
        _listQuery.Clear();
        mySingleton<MyDungeonManager>.Instance.GetDropQuery(_goods_tid).ForEach(delegate(DungeonState state)
        {
            UIHandbook_DungeonItem.Data data = new UIHandbook_DungeonItem.Data { dungeonState = state, goodsType = _typeCollection };
            _listQuery.Add(data);
        });
        if (_typeCollection.ComposeConfig != null && _typeCollection.ComposeConfig.material_id.Length > 0)
        {

            // Dungeons that drop the first compose material are tagged with the first compose
            // collection, so their loot label follows that collection's type.
            mySingleton<MyDungeonManager>.Instance.GetDropQuery(_typeCollection.ComposeConfig.material_id[0]).ForEach(
                delegate(DungeonState state)
                {
                    UIHandbook_DungeonItem.Data data = new UIHandbook_DungeonItem.Data { dungeonState = state, goodsType = _typeCollection.ComposeConfig.collections[0] };
                    _listQuery.Add(data);
                }
            );
        }
        Content_Dungeons.SetData(_listQuery);
        // With no drop dungeons, the empty message is shown in place of the scroll area.
        NullDrop.gameObject.SetActive(_listQuery.Count == 0);
        Content_Dungeons.ScrollableArea.gameObject.SetActive(_listQuery.Count > 0);

        _listWays.Clear();
        List<UIHandbook_WaysItem.Type> allTypes = new List<UIHandbook_WaysItem.Type>();
        foreach (var item in _typeCollection.Config.query)
        {
            allTypes.Add(item);
        }
        // Ways from the first compose collection are merged in without duplicates. The combined
        // list is then sorted by the type's default ordering.
        if (_typeCollection.ComposeConfig != null
            && _typeCollection.ComposeConfig.collections.Length > 0)
        {
            foreach (var item in _typeCollection.ComposeConfig.collections[0].Config.query)
            {
                if (allTypes.Contains(item))
                {
                    continue;
                }
                allTypes.Add(item);
            }
        }
        allTypes.Sort();
        foreach (var item in allTypes)
        {
            _listWays.Add(new UIHandbook_WaysItem.Data { type = item });
        }
        Content_Ways.SetData(_listWays);
    }
}

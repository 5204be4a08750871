/*
 * Shows where a material can be obtained: its icon and name, a grid of the dungeons that drop it
 * and, when a recipe parent is given, an owned/needed count. A "not from dungeon" label appears
 * when the drop list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UICraftDropQuery : UISubBase
{
    public TextMesh Label_Query;

    public TextMesh GoodsName;
    
    public UIGoodsItem Icon;
    public GridLayout QueryListContent;

    public TextMesh TextCount;
    public TextMesh NoDrop;

    private GoodsNode _goods;

    protected override void _Awake()
    {
        base._Awake();
        Label_Query.text = mySingleton<MyLanguageManager>.Instance.GetSysText("craft_acquireway");

        NoDrop.text = mySingleton<MyLanguageManager>.Instance.GetSysText("drop_notfromdungeon");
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

    /// <summary>
    /// The grid is cleared first, so a null material leaves the view empty. The optional target is
    /// the recipe that uses this material and only affects TextCount.
    /// </summary>
    public void SetData(GoodsTypeCollection material, GoodsTypeCollection target = null)
    {
        QueryListContent.Clear();
        if(material == null)
        {
            return;
        }

        Icon.SetData(new GoodsNode().Init(0, material.Config.id, material.Count,0,0,0, material.Config));
        _goods = new GoodsNode().Init(0, material.Config.id,0,0,1,0, material.Config);
        List<DungeonState> states = mySingleton<MyDungeonManager>.Instance.GetDropQuery(material.Config.id);

        List<IGridDataHolder> glist = new List<IGridDataHolder>();
        // Each DungeonState is added to the grid as its own IGridDataHolder.
        states.ForEach(
            (state) =>
            {
                glist.Add(state);
            }
            );

        Icon.SetData(_goods);
        QueryListContent.SetData(glist, null);
        GoodsName.text = _goods.Config.name;

        if(TextCount != null)
        {
            if (target != null && target.ComposeConfig != null)
            {

                // The material's position in the recipe selects its needed count. Example:
                // material_id {5,7} and material_num {2,3} for material 7 with 1 owned gives
                // "(1/3)".
                int index = Array.IndexOf<int>(target.ComposeConfig.material_id, material.Config.id);
                int matchingCount = target.ComposeConfig.material_num[index];

                TextCount.text = string.Format("({0}/{1})", material.Count, matchingCount);
            }
            else
            {
                TextCount.text = String.Empty;
            }
        }

        // The no-drop label is shown exactly when the dungeon list came back empty.
        NoDrop.gameObject.SetActive(glist.Count == 0);
        
    }
}

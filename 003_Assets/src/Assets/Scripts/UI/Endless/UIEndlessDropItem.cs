/*
 * Grid cell that shows one reward good as an icon with a tooltip bound to it. The tooltip is
 * created once per cell on the first bind and then reused, and each bind passes the node's config
 * to the tooltip and the node itself to the icon.
 */
using UnityEngine;

public class UIEndlessDropItem : UIGridItem
{
    public UIGoodsItem Icon;
    public GoodsTips Tip_Prefab;

    public bool TipsOnTop = false;
    GoodsTips _tips;
    GoodsNode _data;

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as GoodsNode;
        if (_data == null)
        {
            return;
        }

        // The tooltip sits 30 units above the cell when TipsOnTop is set; otherwise it sits 230
        // units below, with its own repositioning turned off.
        if (_tips == null)
        {
            if (TipsOnTop)
            {
                _tips = Instantiate(Tip_Prefab) as GoodsTips;
                _tips.transform.parent = transform;
                _tips.transform.localPosition = new Vector3(0f, 30f);
                _tips.Register(Icon.UIItem);
            }
            else
            {
                _tips = Instantiate(Tip_Prefab) as GoodsTips;
                _tips.AdjustLocalposition = false;
                _tips.transform.parent = transform;
                _tips.transform.localPosition = new Vector3(0f, -230f);
                _tips.Register(Icon.UIItem);
            }
            
        }


        _tips.SetData(_data.Config);
        Icon.SetData(_data);
    }
}

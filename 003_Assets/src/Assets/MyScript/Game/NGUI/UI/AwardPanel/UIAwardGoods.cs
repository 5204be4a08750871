/*
 * Grid cell that shows one reward good as an icon and an amount, with a goods tooltip attached to
 * the icon. GetTips creates the tooltip on first use, Awake registers it, DoSetData fills it and
 * OnDestroy disposes it.
 */
using UnityEngine;

public class UIAwardGoods : UIGridItem
{
    public UIGoodsItem Icon;
    public TextMesh Count;
    
    public GoodsTips Prefab_Tips;
    
    private GoodsTips _tips;
    private GoodsNode _data;

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as GoodsNode;
        if (_data == null)
        {
            return;
        }

        Icon.SetData(_data);
        Count.text = _data.Number.ToString();
        GetTips().SetData(_data.Config);
    }

    private void Awake()
    {
        GetTips().Register(Icon.UIItem);
    }

    private GoodsTips GetTips()
    {
        if (_tips == null)
        {
            // The tooltip is created once and reused. It is parented to the cell 30 units up, so
            // it moves with the cell.
            _tips = UIFactory.Instance.CreateTipInstance<GoodsTips>(TipsType.tip_Goods);
            _tips.transform.parent = transform;
            _tips.transform.localPosition = new Vector3(0, 30);
        }
        return _tips;
    }

    private void OnDestroy()
    {
        if (_tips != null)
        {
            _tips.Dispose();
            _tips = null;
        }
    }
}

/*
 * Shows one chest reward as a goods icon with a tooltip above it. SetData builds a GoodsNode from
 * the reward's type id and count, hands it to the icon and the tip, and exposes it through Goods.
 */
using proto;
using UnityEngine;

public class UIChestGoodsItem : MonoBehaviour
{
    public UIGoodsItem Icon;
    public Vector2 Size;
    public bool EffectEnd;

    private GoodsNode _goods;
    private GoodsTips _tips;

    public Vector3 EffectStartPosition
    {
        get;
        set;
    }

    public Vector3 EffectEndPosition
    {
        get;
        set;
    }

    private void Awake()
    {
        GetTips().Register(Icon.UIItem);
    }

    /// <summary>
    /// Creates the tip on first use, parented to this item and placed 38 units above it.
    /// </summary>
    private GoodsTips GetTips()
    {
        if(_tips == null)
        {
            _tips = UIFactory.Instance.CreateTipInstance<GoodsTips>(TipsType.tip_Goods);
            _tips.transform.parent = transform;
            _tips.transform.localPosition = new Vector3(0.0f, 38.0f);
        }
        return _tips;
    }

    public void SetData(p_goods_type_list data)
    {
        _goods = new GoodsNode().Init(0, data.goods_tid, data.num, 1, 1, 0, 
                mySingleton<MyGoodsManager>.Instance.GetGoodsConfig(data.goods_tid), -1);
        Icon.SetData(_goods);
        GetTips().SetData(_goods.Config);
    }

    public GoodsNode Goods
    {
        get { return _goods; }
    }
}

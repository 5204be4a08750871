using UnityEngine;

// Sell dialog for one backpack item: choose how many (1..owned), see the coins it brings, send the sell request
// (Goods_ShopSell); ShopSellModel closes the dialog when the server answers.
public class UIGoodsSell : UIPopBase
{
    public UIGoodsItem GoodsIcon;
    public TextMesh GoodsName;
    public TextMesh Count;
    public TextMesh Price;
    public tk2dUIItem ButtonAdd;
    public tk2dUIItem ButtonSub;
    public tk2dUIItem ButtonMax;
    public tk2dUIItem ButtonSell;
    public tk2dUIItem ButtonClose;

    private GoodsNode _goods;
    private int _count;

    protected override void _Awake()
    {
        ButtonAdd.OnClick += () => SetCount(_count + 1);
        ButtonSub.OnClick += () => SetCount(_count - 1);
        ButtonMax.OnClick += () => SetCount(_goods.Number);
        ButtonSell.OnClick += OnSellClick;
        ButtonClose.OnClick += Close;
    }

    public void SetGoodsInfo(GoodsNode goods)
    {
        _goods = goods;
        GoodsIcon.SetData(goods);
        GoodsName.text = goods.Config.name;
        SetCount(1);
    }

    private void SetCount(int count)
    {
        _count = System.Math.Max(1, System.Math.Min(count, _goods.Number));
        Count.text = _count + "/" + _goods.Number;
        Price.text = (_count * _goods.Config.price).ToString();
    }

    private void OnSellClick()
    {
        mySingleton<MyNetManager>.Instance.goodsController.Shop_Sell(_goods.Id, _count);
    }
}

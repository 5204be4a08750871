/*
 * Renders one gift-pack entry of a shop grid from a ShopGoods record. DoSetData fills the labels,
 * gates purchase on the player's VIP level and expands the pack's contents into a nested grid. The
 * claim button sends a buy request with the stored record's shop, goods id and tid. Localized
 * labels and the click handler are wired once in Awake, so a click does nothing until DoSetData
 * has stored a record.
 */
using System.Collections.Generic;
using UnityEngine;

public class UICharge_GiftShopItem : UIGridItem
{
	public tk2dUIItem ButtonClaim;
	public GameObject ButtonDisabled;
	public GridLayout Content;
	public TextMesh Discount;

	public tk2dTextMesh VipLevel;
	public tk2dSprite PriceIcon;
	public TextMesh Price;
	public TextMesh VipLevelTint;
	public TextMesh BuyText;
	public TextMesh BuyText2;
	public TextMesh Avail;
	public GameObject SoldOut;

	private ShopGoods _data;

	private void Awake()
	{
		BuyText.text = BuyText2.text = mySingleton<MyLanguageManager>.Instance.GetSysText(@"shop_buy_label");
		VipLevelTint.text = mySingleton<MyLanguageManager>.Instance.GetSysText(@"charge_giftshop_tint");
		Avail.text = mySingleton<MyLanguageManager>.Instance.GetSysText(@"charge_giftshop_avail");
		ButtonClaim.OnClick += OnClaimClick;
	}
	private void OnClaimClick() 
	{
		if(_data == null)
		{
			return;
		}
		// Packs with no stock left send no request; the same num of 0 is what turns on the SoldOut
		// overlay.
		if(_data.Data.num <= 0)
		{
			return;
		}
		mySingleton<MyNetManager>.Instance.goodsController.Shop_BuyGoods((int)_data.Shop, _data.Data.shop_goods_id, _data.Data.goods_tid);
	}

	protected override void DoSetData( IGridDataHolder data )
	{
		_data = data as ShopGoods;
		if(_data == null)
		{
			return;
		}
		VipLevel.text = _data.Data.vip_limit.ToString();
		// Below the required VIP level, the price and claim button are swapped for the requirement
		// tint and a disabled button.
		if (mySingleton<PlayerInfo>.Instance.vip_level < _data.Data.vip_limit)
		{
			VipLevelTint.gameObject.SetActive(true);
			Price.gameObject.SetActive(false);
			ButtonClaim.gameObject.SetActive(false);
			ButtonDisabled.gameObject.SetActive(true);
		}
		else
		{
			VipLevelTint.gameObject.SetActive(false);
			Price.gameObject.SetActive(true);
			ButtonClaim.gameObject.SetActive(true);
			ButtonDisabled.gameObject.SetActive(false);
		}

		Price.text = _data.Data.price.ToString();
		
		SoldOut.SetActive(_data.Data.num == 0);
		gameObject.SetActive(true);

		Price.text = _data.Data.price.ToString();
		// Places the icon left of the centered price: a price text 40 units wide puts it at x =
		// -20 - 15 = -35.
		PriceIcon.transform.localPosition = new Vector3(-Price.renderer.bounds.size.x / 2 - 15f, -2f, 0f);

		// The discount badge appears only for values strictly between 0 and 10.
		Discount.gameObject.SetActive(_data.Data.discount > 0 && _data.Data.discount < 10);
		Discount.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(@"charge_giftshop_discount"), _data.Data.discount);

		List<IGridDataHolder> show = new List<IGridDataHolder>();
		var gift = mySingleton<MyChargeManager>.Instance.GetGiftConfig(_data.Data.goods_tid);
		if (gift != null)
		{
		    int count = gift.goods_id.Length;
		    for (int i = 0; i < count; i++)
		    {
		        // goods_id entries of 0 or less are skipped; goods_num is read at the same index,
		        // so it must be at least as long as goods_id.
		        if (gift.goods_id[i] > 0)
		        {
		            show.Add(new GoodsNode().Init(0, gift.goods_id[i], gift.goods_num[i], 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(gift.goods_id[i]), -1));
		        }
		    }
		    // Coin, arena score and tower score are each added as a goods node with their own
		    // fixed goods id, and only when positive.
		    if (gift.coin > 0)
		    {
		        show.Add(new GoodsNode().Init(0, 1, gift.coin, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(1),
                    -1));
		    }
		    if (gift.arena_score > 0)
		    {
                show.Add(new GoodsNode().Init(0, 4, gift.arena_score, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(4),
                    -1));
		    }
		    if (gift.tower_score > 0)
		    {
                show.Add(new GoodsNode().Init(0, 3, gift.tower_score, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(3),
                    -1));
		    }
		}
		Content.SetData(show);
		Content.Refresh();
	}
}

/*
 * Shows one purchasable charge product and starts its payment. DoSetData shows the product's icon,
 * title, price text and either the double-bonus or the normal description. A click builds a
 * PayInfo payload, serializes it to JSON and hands it to JLEventListener.instance.pay. Month-card
 * products are refused while a month card is still counted as active.
 */
using System.Text.RegularExpressions;
using LitJson;
using UnityEngine;

public class UICharge_MainItem : UIGridItem
{
	public tk2dSprite Icon;
	public TextMesh Desc;
	public TextMesh Price;
	public TextMesh Title;
	public GameObject DoubleTag;
	public tk2dUIItem UIItem;
	private ChargeShopData _data;
	private void Awake()
	{
		UIItem.OnClick += OnUIItemClick;
	}
	private void OnUIItemClick()
	{
		if(_data == null || _data.config == null)
		{
			return;
		}
        // True whenever the end time is still ahead (negative difference) or has passed by less
        // than 4320 in ServerTime units.
        bool isHaveMonth = (ServerTime.Time - mySingleton<PlayerInfo>.Instance.month_card_end_time < 4320);
        if (isHaveMonth && _data.config.month_card_day != 0 && mySingleton<PlayerInfo>.Instance.month_card_end_time != 0)
        {
            mySingleton<MyUIManager>.Instance.ShowMessageBox(mySingleton<MyLanguageManager>.Instance.GetSysText("monthcard_notready"), UIMessageBoxType.SingleOK);
            return;
        }
		PayInfo data = new PayInfo();
		// For example, a price of 6 becomes "600".
		data.money = (_data.config.price * 100).ToString();//充值金额单位为分，客户端与服务器交互为元
		data.payId = _data.config.product_id;
		data.payName = _data.config.name;
		data.roleId = mySingleton<PlayerInfo>.Instance.id.ToString();
		data.roleLevel = mySingleton<PlayerInfo>.Instance.level.ToString();
		data.userId = mySingleton<UserInfo>.Instance.uuid;
		data.zoneId = mySingleton<UserInfo>.Instance.zoneId.ToString();
		data.payCount = "1";
		if (!string.IsNullOrEmpty(mySingleton<PlayerInfo>.Instance.playerName))
		{
			data.roleName = mySingleton<PlayerInfo>.Instance.playerName;
		}
		else
		{
			data.roleName = string.Empty;
		}
		// ext joins the product id and the player id with a colon.
		data.ext = _data.config.product_id + ":" + mySingleton<PlayerInfo>.Instance.id;
		string json = JsonMapper.ToJson(data);
		JLEventListener.instance.pay(json);
	}
	protected override void DoSetData(IGridDataHolder data)
	{
		_data = data as ChargeShopData;
		if(_data == null)
		{
			return;
		}
		
		Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(),
			"charge" + _data.config.icon);
		// The double description applies only when the product is marked double and has either no
		// purchase record or zero recorded purchases.
		if (_data.config.is_double != 0 && (_data.data == null || _data.data.times == 0))
		{
			Desc.text = Regex.Unescape(_data.config.double_desc);
			DoubleTag.gameObject.SetActive(true);
		}
		else
		{
			Desc.text = Regex.Unescape(_data.config.desc);
			DoubleTag.gameObject.SetActive(false);
		}
		Title.text = _data.config.name;
		Price.text = _data.config.price_desc;

	}
    

}
/// <summary>
/// Pairs a product's config with its purchase-count record; data may be null when no record exists.
/// </summary>
public class ChargeShopData : IGridDataHolder
{
    public proto.t_charge_shop_buy_times data;
    public ChargeShopConfig config;
}

/*
 * Shows a seven-day login and charge activity in which each tab is one day, with that day's price,
 * charge progress, claim or pay button and reward goods. Activation asks the server for state;
 * SetState caches the reply, sets which day tabs are usable and selects today; TabBtn_OnChange
 * then renders the selected day from the cached reply and that day's config. The pay button either
 * claims the day's gift or opens the charge panel, as PayState was set by the last render, and
 * GetGoods shows the selected day's rewards in an award panel.
 */
using System;
using System.Collections.Generic;

using proto;
using UnityEngine;
public class UIDayLogin : UIPanelBase {

    public UIActivityGoodsList GoodsList;
	public UITimerCounter TimeDown;
	public tk2dUIItem CloseBtn;
	public tk2dUIItem PayBtn;
	public TextMesh PayText;

	public tk2dUIToggleButtonGroup TabBtn;
	public TextMesh Gold;
	public tk2dUIProgressBar ProBar;

	public tk2dTextMesh PriceText1;
	public tk2dTextMesh PriceText2;

	/// <summary>
	/// Last state reply; null until SetState runs, and TabBtn_OnChange renders nothing before then.
	/// </summary>
	private m_day_login_state_toc _message;
	/// <summary>
	/// True when the selected day's gift can be claimed; decides what the pay button does.
	/// </summary>
	private bool PayState = false;
	private List<IGridDataHolder> _goodslist = new List<IGridDataHolder>();

    protected override void _Awake()
    {
		base._Awake();
		TabBtn.OnChange += TabBtn_OnChange;
		PayBtn.OnClick += PayBtn_OnClick;
		CloseBtn.OnClick += Close;
    }

    void PayBtn_OnClick()
    {
		if(PayState)
		{
			// Day numbers start at 1, so tab index 0 claims day 1.
			mySingleton<MyNetManager>.Instance.activitycontroller.GetDayLoginGift(TabBtn.SelectedIndex + 1);
		}
		else
		{
			mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Charge, 0);
		}
    }

   void TabBtn_OnChange(tk2dUIToggleButtonGroup obj)
   {
		_goodslist.Clear();
		if(_message != null)
		{
			// Config is keyed by day number, the tab index plus 1.
			DayLoginActivityConfig _config = mySingleton<MyActivityManage>.Instance.DayLoginConfig[TabBtn.SelectedIndex + 1];
			PriceText1.text = _config.price_org.ToString();
			PriceText2.text = _config.price_now.ToString();
			Gold.text = string.Format("{0}/{1}" , _message.charge_gold,_config.gold);
            
			// Fill ratio of charged gold to the day's target, e.g. 30 of 100 gives 0.3.
			ProBar.Value = (float)_message.charge_gold / (float)_config.gold;
			
			// Only today's tab runs the countdown; when it ends, EndTime requests fresh state.
			if(TabBtn.SelectedIndex == _message.day - 1)
			{
				TimeDown.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("day_login_time_format");
				TimeDown.StartCountDown(_message.today_end_time - ServerTime.Time, 0, EndTime); 
				PayBtn.gameObject.SetActive(true);
				// SetState sorted gift_state by day, so its index matches the tab index.
				if (_message.gift_state[TabBtn.SelectedIndex].state == 1)//可领取
				{
					PayText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("endless_claimreward");
					PayState = true;
				}
				else if(_message.gift_state[TabBtn.SelectedIndex].state == 2)//已领取
				{
					PayBtn.gameObject.SetActive(false);
				}
				//不能领取
				else
				{
					PayText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("day_login_pay_btn");
					PayState = false;
				}
			}
			else if(TabBtn.SelectedIndex < _message.day - 1)
			{
				// Past days show the ended text and keep a button only if their gift is still
				// claimable.
				TimeDown.NativeTextMesh.text = mySingleton<MyLanguageManager>.Instance.GetSysText("day_login_end_time");
				if (_message.gift_state[TabBtn.SelectedIndex].state == 1)//可领取
				{
					PayBtn.gameObject.SetActive(true);
					PayText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("endless_claimreward");
					PayState = true;
				}
				else
				{
					PayBtn.gameObject.SetActive(false);
				}
			}
			// Only positive goods ids become items; goods_num is read at the same index.
			for(int i=0;i<_config.goods_tid.Length;i++)
			{
				if(_config.goods_tid[i] > 0)
				{
					GoodsNode _node = new GoodsNode().Init(1, _config.goods_tid[i], _config.goods_num[i], 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(_config.goods_tid[i]), -1);		
					_goodslist.Add(_node);
				}
			}
            GoodsList.SetDate(_goodslist);
		}
   }

    protected override void _OnActived()
    {
		base._OnActived();
		mySingleton<MyNetManager>.Instance.activitycontroller.GetDayLoginState();
    }

    public override void Dispose()
    {
        base.Dispose();
		_goodslist.Clear();
    }

    public void SetState(proto.m_day_login_state_toc message)
    {

		// A day outside 1 to 7 means the activity is over: a notice is shown and the panel closes
		// without caching the reply.
		if(message.day > 7 || message.day < 1)
		{
			mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("day_login_over_activity"));
			Close();
			return;
		}
		message.gift_state.Sort((a,b) => { return a.day.CompareTo(b.day); });
		this._message = message;
		// Tabs before today are locked and dimmed unless their gift is still claimable, today's
		// tab is shown and enabled, and later tabs are hidden.
		for(int i=0;i<TabBtn.ToggleBtns.Length;i++)
		{
			if(i < message.day - 1)
			{
				if(message.gift_state[i].state != 1)
				{
					TabBtn.ToggleBtns[i].enabled = false;
					TabBtn.ToggleBtns[i].transform.FindChild("Off").GetComponent<tk2dSprite>().color = new Color32((byte)98,(byte)52,(byte)52,(byte)184);
				}
			}
			else if(i == message.day - 1)
			{
				TabBtn.ToggleBtns[i].gameObject.SetActive(true);
				TabBtn.ToggleBtns[i].enabled = true;
				TabBtn.ToggleBtns[i].transform.FindChild("Off").GetComponent<tk2dSprite>().color = new Color32((byte)255,(byte)255,(byte)255,(byte)255);
			}
			else
			{
				TabBtn.ToggleBtns[i].gameObject.SetActive(false);
			}
		}
		TabBtn.SelectedIndex = message.day - 1;
		// The render is called directly after setting SelectedIndex; the handler ignores its
		// argument.
		TabBtn_OnChange(null);
    }

	private void EndTime(System.Object obj)
	{
		mySingleton<MyNetManager>.Instance.activitycontroller.GetDayLoginState();
	}

	public void GetGoods()
	{
		DayLoginActivityConfig _config = mySingleton<MyActivityManage>.Instance.DayLoginConfig[TabBtn.SelectedIndex + 1];
		GiftConfig gift = new GiftConfig();
		gift.goods_id = _config.goods_tid;
		gift.goods_num = _config.goods_num;
		if (gift.goods_id != null)
		{
			var panel = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel, 0) as UIAwardPanel;
			panel.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("lucky_award_panel_title"));
			// Cloning gives the panel its own arrays rather than the config's.
			panel.SetAwards(new AwardData()
			{
				goods_tid = (int[])gift.goods_id.Clone(),
				goods_num = (int[])gift.goods_num.Clone(),
				arena_coin = gift.arena_score,
				tower_coin = gift.tower_score,
				coin = gift.coin,
			});
			mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
		}
	}

}

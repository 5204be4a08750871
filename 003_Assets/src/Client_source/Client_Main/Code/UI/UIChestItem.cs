/*
 * Drives one chest card: its draw buttons, prices, free-draw countdown and, for chest 3, the list
 * of goods it can give. Awake binds the buttons to draw requests for this ChestID and loads the
 * chest config. SetChestInfo fills the card from a ChestInfo and is called again by the countdown
 * when it ends, so the card refreshes itself once a free draw is due. Optional fields are only
 * touched when assigned.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIChestItem : MonoBehaviour
{
    public int ChestID;
    public MoneyType MoneyType;
    public tk2dUIItem ButtonTimes1;
    public tk2dUIItem ButtonTImes10;

    public TextMesh ButtonText1;
    public TextMesh ButtonText10;

    public TextMesh CostTimes1;
    public TextMesh CostTimes10;

    public TextMesh DescTimes1;
    public TextMesh DescTimes10;

    public TextMesh AvailableItems;

    public GridLayout ListAvailables;

    public TextMesh TodayTimes;

    public UITimerCounter TimerCounter;

    public tk2dUIToggleButton Toggle1;
    public tk2dUIToggleButton Toggle10;

    public GoodsTips Prefab_Tips;
    public ChestConfig Config
    {
        get
        {
            return _config;
        }
    }
    private ChestInfo _info;
    private ChestConfig _config;
    private Vector3 AvailablePos;

    private readonly Dictionary<UIGridItem, GoodsTips> _tipsPool = new Dictionary<UIGridItem, GoodsTips>();

    private void Awake()
    {
        ButtonTimes1.OnClick += OnTimes1Click;
        if(ButtonTImes10!=null)
            ButtonTImes10.OnClick += OnTimes10Click;
        _config = mySingleton<MyChestManager>.Instance.GetChestConfig(ChestID);
        if(CostTimes10!=null)
        CostTimes10.text = _config.price_ten.ToString();
        ButtonText1.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chest_buy_1");
        if(ButtonText10!=null)
        ButtonText10.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chest_buy_10");
        TimerCounter.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("chest_label_counter");
        if(AvailableItems != null)
        AvailableItems.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chest_availables");
    }

    public void Open ()
    {
    }

    public void Close ()
    {
    }

    public void SetChestInfo(ChestInfo info)
    {
        _info = info;

        // A missing info, chest data or config leaves the card showing whatever it showed before.
        if(_info == null || _info.ChestData == null || _info.Config == null)
        {
            return;
        }
        // For chest 1, Toggle1 is on while times is zero or less; for chest 2, Toggle1 is on when
        // times is exactly 1 and Toggle10 while ten_open_times is zero or less.
        switch(ChestID)
        {
            case 1:
                Toggle1.IsOn = _info.ChestData.times <= 0;
                break;
            case 2:
                Toggle1.IsOn = _info.ChestData.times == 1;
                Toggle10.IsOn = _info.ChestData.ten_open_times <= 0;
                break;
        }

        // Stops any running countdown before this refresh may start a new one.
        TimerCounter.Stop();
        if(_info.HasFreeTimes())
        {
            if(_info.FreeAvailable())
            {
                CostTimes1.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chest_free");
                // Remaining free draws out of the config total: times 5 and free_now_times 2 shows
                // 3 of 5.
                DescTimes1.text = string.Format(
                    mySingleton<MyLanguageManager>.Instance.GetSysText("chest_freetimes"),
                    _info.Config.times - _info.ChestData.free_now_times, _info.Config.times);
            }
            else//免费时间没到
            {
                CostTimes1.text = _info.Config.price_one[0].ToString();
                // Counts down the seconds to free_next_time; TimerCounterCallback then re-runs
                // SetChestInfo.
                TimerCounter.StartCountDown(_info.ChestData.free_next_time - ServerTime.Time, 0, this.TimerCounterCallback);
            }
        }
        else
        {
            switch (ChestID)
            {
                case 2:
                    CostTimes1.text = _info.Config.price_one[0].ToString();
                    TimerCounter.StartCountDown(_info.ChestData.free_next_time - ServerTime.Time, 0, this.TimerCounterCallback);
                    break;
                case 3:
                    VipConfig vip = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level);
                    // The price steps up with today's draws and stays at the last entry: three
                    // prices with today_times 5 gives index min(2, 5) = 2.
                    CostTimes1.text = _info.Config.price_one[Mathf.Min(_info.Config.price_one.Length-1, (_info.ChestData.today_times))].ToString();
                    // goods_list holds two '&'-separated groups of comma-separated goods ids; the
                    // second group is shown once times is above zero, the first before that.
                    string[] goods =  _config.goods_list.Split(new char[] { '&' });
                    string[] availablegoods = goods[_info.ChestData.times > 0 ? 1 : 0].Split(new char[] { ',' });

                    List<IGridDataHolder> mFirstOpenDataHolder = new List<IGridDataHolder>();

                    foreach( string id in availablegoods )
                    {
                        mFirstOpenDataHolder.Add(new GoodsNode().Init(0, int.Parse(id), 0, 0, 1, 0,
                            mySingleton<MyGoodsManager>.Instance.GetGoodsConfig(int.Parse(id)), -1));
                    }

                    ListAvailables.SetData(mFirstOpenDataHolder, null);
                    ListAvailables.Refresh();
                    int level = 0;
                    int.TryParse(mySingleton<MyConfigManager>.Instance.GetGameConfig("chest3open"), out level);
                    DescTimes1.text = string.Empty;
                    AvailableItems.text = _info.ChestData.times > 0 ? mySingleton<MyLanguageManager>.Instance.GetSysText("chest_availables1more")
                        : mySingleton<MyLanguageManager>.Instance.GetSysText("chest_availables1");
                    // Tips are pooled per grid item and reused on later refreshes, with only their
                    // goods data updated; any tween on the item is destroyed each time.
                    foreach (UIGridItem item in ListAvailables.Items)
                    {
                        GoodsTips tip = null;
                        if (!_tipsPool.TryGetValue(item, out tip))
                        {
                            tip = Instantiate(Prefab_Tips) as GoodsTips;
                            tip.transform.parent = item.transform;
                            tip.transform.localPosition = new Vector3(0.0f, 30.0f);
                            tip.Register((item as UIGoodsItem).UIItem);
                            _tipsPool.Add(item, tip);
                        }

                        tk2dUITweenItem tween = item.GetComponent<tk2dUITweenItem>();
                        if(tween != null) Destroy(tween);

                        tip.SetData((item as UIGoodsItem).GoodsData.Config);
                    }

                    // The today count appears only with a VIP config and at least one previous
                    // draw, showing today_times against box_times_mystery.
                    if (vip != null && _info.ChestData.times > 0)
                    {
                        TodayTimes.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("chest_today_times"),
                            _info.ChestData.today_times, vip.box_times_mystery);
                    }
                    else
                    {
                        TodayTimes.text = string.Empty;
                    }
                    // Shifts the list left by half its area width to center it on the card.
                    ListAvailables.transform.localPosition = new Vector3(ListAvailables.AreaSize.x / -2.0f, 0.0f, ListAvailables.transform.localPosition.z);
                    break;
                default:
                    // Chests other than 2 and 3 with no free times show the first price and a
                    // used-up note.
                    CostTimes1.text = _info.Config.price_one[0].ToString();
                    DescTimes1.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chest_free_usedup");
                    break;
            }
        }
    }
    private void TimerCounterCallback(object o)
    {
        this.SetChestInfo(_info);
    }
    public void Reset()
    {
    }

    private void OnTimes10Click()
    {
        mySingleton<MyNetManager>.Instance.goodsController.ChestDrawLottery(ChestID, 10);
    }private void OnTimes1Click()
    {
        mySingleton<MyNetManager>.Instance.goodsController.ChestDrawLottery(ChestID, 1);

    }
}

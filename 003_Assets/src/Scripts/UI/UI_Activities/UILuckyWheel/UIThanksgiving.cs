/*
 * Runs a spinning prize wheel and shows star-milestone rewards for an activity. Activation asks
 * the server for wheel state, and SetInfo then fills in the countdown, free spins left, star total
 * and spin cost. A start click requests a turn; SetAwardResult then records the won award id and
 * starts the spin. Update speeds the wheel up, slows it down and stops it inside that award's
 * angle window, where StopTable shows the prize popup. Start must run before any spin, because it
 * creates the stopwatch that times the speed-up phase.
 */
using System.Diagnostics;
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIThanksgiving : UIPanelBase
{
    public tk2dSprite Table;
    public tk2dUIItem StartBtn;
    public tk2dUIItem CloseBtn;

    public tk2dSpriteAnimator animator_1;
    public tk2dSpriteAnimator animator_2;
    public TextMesh StarTotle;
    public UITimerCounter UITime;
    public tk2dSprite Light_pic;
    public Transform Obj;
    public tk2dUIItem StartBtn1;

    public UIGuildWarBestGoodsItem[] GoodsList;
    public TextMesh[] StarCont;
    public GridLayout[] StarGoods;
    public tk2dUIItem[] GetAwardBtn;

    public GameObject LightPicObj;
    public GameObject LightAnimObj;

    public GameObject GemIcon;
    public TextMesh StarText;
    public TextMesh GemText;
    public TextMesh Gold;
    public TextMesh FreeText;

    /// <summary>
    /// Free spins left as the raw config count minus times used. It can go negative; ChangeBtn
    /// treats any value below 1 as a paid spin.
    /// </summary>
    private int _freetime;
    /// <summary>
    /// Amount added to the per-frame rotation step each second while speeding up (8). The step is
    /// capped at 10, so full speed comes after about 1.25 s.
    /// </summary>
    private float _speed_add;
    /// <summary>
    /// Amount taken from the rotation step each second while slowing down (2). Going from 10 down
    /// to 2 takes about 4 s.
    /// </summary>
    private float _speed_cut;
    /// <summary>
    /// Speed-up lasts until the rounded elapsed stopwatch seconds exceed this value.
    /// </summary>
    private int _delay;
    /// <summary>
    /// Degrees added to the wheel's z angle on each frame. It works as a speed, so real rotation
    /// speed depends on frame rate.
    /// </summary>
    private float _time;
    /// <summary>
    /// True while in the speed-up phase. Update clears it once the delay passes, and RunTable
    /// clears it on a second click at full speed.
    /// </summary>
    private bool _speedadd = true;

    /// <summary>
    /// True while the wheel is spinning. It blocks new turn requests and button relabeling.
    /// </summary>
    private bool _on_off;

    /// <summary>
    /// Accumulated wheel angle in degrees. Only z changes, and it grows past 360; Update takes it
    /// modulo 360 when checking the stop window.
    /// </summary>
    private Vector3 Quat = new Vector3(0, 0, 0);

    private Stopwatch _stopWatch;
    /// <summary>
    /// Award won on the current spin. It sets the stop window (45 * id - 30 to 45 * id - 15
    /// degrees) and the prize shown.
    /// </summary>
    private int _award_id;
    private int mspan;
    /// <summary>
    /// Star reward tier 1 to 3 from the last claim button clicked. GetStarAward reads it to pick
    /// the popup contents.
    /// </summary>
    private int _StarId;
    
    protected override void _Awake()
    {
        base._Awake();
        StartBtn.OnClick += StartBtn_OnClick;
        StartBtn1.OnClick += StartBtn_OnClick;
        CloseBtn.OnClick += Close;
        foreach(tk2dUIItem item in GetAwardBtn)
        {
            item.OnClickUIItem += item_OnClickUIItem;
        }
    }

    /// <summary>
    /// Maps the clicked claim button to tier 1, 2 or 3 and sends the claim. A button not in the
    /// first three slots leaves the previous tier in place.
    /// </summary>
    private void item_OnClickUIItem(tk2dUIItem obj)
    {
        if (obj == GetAwardBtn[0])
        {
            _StarId = 1;
        }
        else if (obj == GetAwardBtn[1])
        {
           _StarId = 2;
        }
        else if (obj == GetAwardBtn[2])
        {
             _StarId = 3;
        }

        mySingleton<MyNetManager>.Instance.activitycontroller.GetLuckyAward(_StarId);
    }

    void StartBtn_OnClick()
    {
        RunTable();
    }

    private void InitSpeed()
    {
        _speed_add = 8f;
        _speed_cut = 2f;
        _delay = 1;
    }

    /// <summary>
    /// StartNew followed by Reset leaves a stopped stopwatch at zero. SetAwardResult starts it and
    /// StopTable resets it, so each spin's speed-up is timed from zero.
    /// </summary>
    void Start()
    {
        InitGoods();
        InitStarGoods();
        InitSpeed();
        _time = 0;
        Quat.z = 0;
        _stopWatch = Stopwatch.StartNew();
        _stopWatch.Reset();
    }

    /// <summary>
    /// Star configs with ids 1 to 3 go to UI slots 0 to 2. Any other id is ignored.
    /// </summary>
    private void InitStarGoods()
    {
        foreach (LuckyWheelStarConfig item in mySingleton<MyActivityManage>.Instance.StarListConfig.Values)
        {
            if (item.id == 1)
            {
                SetStarData(item, 0);
            }
            else if (item.id == 2)
            {
                SetStarData(item, 1);
            }
            else if (item.id == 3)
            {
                SetStarData(item, 2);
            }
        }
    }

    /// <summary>
    /// Goods ids of 0 or less are skipped. goods_num is read at the same index, so it must be at
    /// least as long as goods_tid.
    /// </summary>
    private void SetStarData(LuckyWheelStarConfig item, int index)
    {
        StarCont[index].text = item.star.ToString();
        List<IGridDataHolder> _TempList = new List<IGridDataHolder>();
        
        for(int i = 0;i < item.goods_tid.Length;i++)
        {
            if(item.goods_tid[i] > 0)
            {
                GoodsNode goods_node = new GoodsNode().Init(1,
                                                item.goods_tid[i], 
                                                item.goods_num[i], 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(item.goods_tid[i]), -1);
                _TempList.Add(goods_node);
            }
        }
        StarGoods[index].SetData(_TempList, null);
    }

    /// <summary>
    /// Wheel slot i shows award config i + 1. AwardListConfig must therefore hold keys 1 to
    /// GoodsList.Length.
    /// </summary>
    private void InitGoods()
    {
        for (int i = 0; i < GoodsList.Length; i++)
        {
            LuckyWheelAwardConfig item = mySingleton<MyActivityManage>.Instance.AwardListConfig[i+1];
            GoodsNode goods_node = new GoodsNode().Init(1,
                                            item.goods_tid, 
                                            item.goods_num, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(item.goods_tid), -1);
            GoodsList[i]._SetGoods(goods_node);
        }
    }

    void Update()
    {
        // Each frame moves through three phases: speed up to a step of 10 degrees, slow down by
        // _speed_cut per second, then creep at 1 degree per frame until the angle lands in the won
        // award's window.
        if (_on_off)
        {
            // Convert.ToInt32 rounds to the nearest integer. With _delay 1 the speed-up ends once
            // about 1.5 s have passed.
            mspan = Convert.ToInt32(_stopWatch.Elapsed.TotalSeconds);

            if(mspan > _delay)
            {
                _speedadd = false;
            }
            if (_speedadd)
            {
                if (_time < 10)
                {
                    _time += Time.deltaTime * _speed_add;
                }
                else
                {
                    _time = 10f;
                }
            }
            else
            {
                if (_time > 0)
                {
                    // The float angle is truncated to an integer and then taken modulo 360. For
                    // example, 770.6 becomes 50.
                    int quat_z = (int)Quat.z % 360;
                    // Below a step of 2 the wheel stops only if the angle is strictly inside the
                    // window. Otherwise the step is pinned at 1 degree per frame until it is.
                    // Example: award 3 gives a window of 105 to 120.
                    if (_time < 2)
                    {
                        if (quat_z > GetAngelLeft() && quat_z < GetAngelRight())
                        {
                            StopTable();
                            _time = 0;
                        }
                        else
                        {
                            _time = 1f;
                        }
                    }
                    else
                    {
                        _time -= Time.deltaTime * _speed_cut;
                    }
                }
                else
                {
                    // A step that reaches 0 or below stops the wheel wherever it is.
                    StopTable();
                    _time = 0;
                }
            }
            Quat.z += _time;
            Table.transform.localRotation = Quaternion.Euler(Quat);
        }
    }

    /// <summary>
    /// While spinning, a click at the full step of 10 starts the slowdown early. When idle, it
    /// sends a turn request instead.
    /// </summary>
    private void RunTable()
    {
        if (_on_off){
            if (_time == 10)
            {
                _speedadd = false;
            }
        }
        else
        {
            mySingleton<MyNetManager>.Instance.activitycontroller.GetLuckyTurn();
        }
    }

    /// <summary>
    /// Clears spin state and the stopwatch before showing the prize. The single awarded goods is
    /// wrapped into one-element arrays for the award panel, and the backpack list is requested
    /// again afterwards.
    /// </summary>
    private void StopTable()
    {
        _on_off = false;
        _stopWatch.Reset();
        _speedadd = false;
        LightAnimObj.SetActive(false);
        LightPicObj.SetActive(true);

        if(_award_id > 0)
        {
            LuckyWheelAwardConfig config = mySingleton<MyActivityManage>.Instance.AwardListConfig[_award_id];
            if (config.goods_tid > 0)
            {
                GiftConfig gc = new GiftConfig();
                gc.goods_id = new int[] { config.goods_tid };
                gc.goods_num = new int[] { config.goods_num };
                if (gc.goods_id != null)
                {
                    UIAwardPanel ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
                    ui.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("lucky_award_panel_title"));
                    ui.SetAwards(new AwardData
                    {
                        goods_tid = (int[])gc.goods_id.Clone(),
                        goods_num = (int[])gc.goods_num.Clone(),
                        arena_coin = gc.arena_score,
                        tower_coin = gc.tower_score,
                        coin = gc.coin
                    });
                    mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
                }
            }
        }
        // Relabels the start button only after _on_off is cleared, because ChangeBtn does nothing
        // while spinning.
        ChangeBtn();
    }

    /// <summary>
    /// Shows the gem cost label when no free spins remain (_freetime &lt; 1). Otherwise it shows
    /// the free-roll text.
    /// </summary>
    private void ChangeBtn()
    {
        if (! _on_off)
        {
            if (_freetime < 1)
            {
                GemIcon.SetActive(true);
                Gold.gameObject.SetActive(true);
                GemText.gameObject.SetActive(true);
                StarText.gameObject.SetActive(false);

                GemText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("lucky_turn_btn");
            }
            else
            {
                GemIcon.SetActive(false);
                Gold.gameObject.SetActive(false);
                GemText.gameObject.SetActive(false);
                StarText.gameObject.SetActive(true);
                StarText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("lucky_award_roll");
            }
        }
    }

    /// <summary>
    /// Each award covers 45 degrees. The stop window is the 15-degree span that begins 30 degrees
    /// before that award's 45 * id boundary.
    /// </summary>
    private int GetAngelLeft()
    {
        return 45 * _award_id - 30;
    }

    private int GetAngelRight()
    {
        return 45 * _award_id - 15;
    }

    protected override void _OnActived()
    {
        base._OnActived();
        mySingleton<MyNetManager>.Instance.activitycontroller.GetLuckyState();
    }

    /// <summary>
    /// Acts only when exactly one state entry arrives. The displayed free count is clamped at 0,
    /// but _freetime keeps the unclamped difference.
    /// </summary>
    public void SetInfo(List<proto.t_lucky_wheel_state> list)
    {
        if (list.Count == 1)
        {
            UITime.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("lucky_time") + "{0:D2}:{1:D2}:{2:D2}";
            UITime.StartCountDown(list[0].end_time - ServerTime.Time);
            FreeText.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("lucky_free_lable"), (mySingleton<MyActivityManage>.Instance.MyLuckWheelConfig.free_times - list[0].times) < 0 ? 0 : (mySingleton<MyActivityManage>.Instance.MyLuckWheelConfig.free_times - list[0].times), mySingleton<MyActivityManage>.Instance.MyLuckWheelConfig.free_times);
            StarTotle.text = list[0].star.ToString(); 
            _freetime = mySingleton<MyActivityManage>.Instance.MyLuckWheelConfig.free_times - list[0].times;
            // Spin cost is indexed by times already used. Past the end of the table, the last
            // price applies; for example, 5 uses with a 3-entry table gives cost[2].
            if(list[0].times >= mySingleton<MyActivityManage>.Instance.MyLuckWheelConfig.cost.Length)
            {
                Gold.text = mySingleton<MyActivityManage>.Instance.MyLuckWheelConfig.cost[mySingleton<MyActivityManage>.Instance.MyLuckWheelConfig.cost.Length - 1].ToString();
            }
            else
            {
                Gold.text = mySingleton<MyActivityManage>.Instance.MyLuckWheelConfig.cost[list[0].times].ToString();
            }
            ChangeBtn();
        }
    }

    /// <summary>
    /// Starts the spin for the given award. It relies on _stopWatch existing, so Start must already
    /// have run.
    /// </summary>
    public void SetAwardResult(int award_id)
    {
        _award_id = award_id;
        _on_off = true;
        _speedadd = true;
        LightAnimObj.SetActive(true);
        LightPicObj.SetActive(false);
        _stopWatch.Start();  
    }

    /// <summary>
    /// Shows the star-tier rewards for the tier in _StarId. If that id is missing from
    /// StarListConfig, the dictionary lookup throws.
    /// </summary>
    public void GetStarAward()
    {
        LuckyWheelStarConfig config = mySingleton<MyActivityManage>.Instance.StarListConfig[_StarId];
        if (config.goods_tid.Length > 0)
        {
            GiftConfig gc = new GiftConfig();
            gc.goods_id = config.goods_tid;
            gc.goods_num = config.goods_num;
            if (gc.goods_id != null)
            {
                UIAwardPanel ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
                ui.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("lucky_award_panel_title"));
                ui.SetAwards(new AwardData
                {
                    goods_tid = (int[])gc.goods_id.Clone(),
                    goods_num = (int[])gc.goods_num.Clone(),
                    arena_coin = gc.arena_score,
                    tower_coin = gc.tower_score,
                    coin = gc.coin
                });
                mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
            }
        }
    }
}

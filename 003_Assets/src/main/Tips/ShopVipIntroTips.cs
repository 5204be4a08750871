/*
 * A held-down tip that counts down to the end of a section-charge offer. On show it reads the
 * charge state, finds a hero card among the gift's goods, looks up that hero, and starts
 * TimerCounter on the remaining seconds. Each time the counter formats, MyTimerFormater builds the
 * full text and resizes Back. No tip data is used.
 */
using UnityEngine;
using proto;
using System;

public class ShopVipIntroTips : DockedTips
{
    public TextMesh Desc;
    public tk2dSlicedSprite Back;
    public UITimerCounter TimerCounter;

    private string _timerFormat;

    private t_section_charge_state state;
    private HeroConfig heroConfig;

    protected override void _Awake()
    {
        base._Awake();

        // The counter hands this formatter a TimeSpan and the localized format, which fills
        // placeholders 0 to 3 with days, hours, minutes and seconds.
        TimerCounter.Formater = MyTimerFormater;
        TimerCounter.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("shop_vip_intro_tipsformat");
        _timerFormat = mySingleton<MyLanguageManager>.Instance.GetSysText("shop_vip_intro_tips");
    }

    private string MyTimerFormater(TimeSpan timeSpan, string format)
    {
        // Until a show has found both the state and the hero, the counter shows empty text.
        if (state == null || heroConfig == null)
        {
            return string.Empty;
        }

        string timeText = string.Format(format, timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        // The outer template receives charge_need, the formatted time and the hero name, and is
        // wrapped at 36.
        timeText = StringUtil.WarpWord(string.Format(_timerFormat, state.charge_need, timeText, heroConfig.name), 36);

        // Back is resized from Desc's rendered bounds on each formatting pass, so it tracks the
        // text as the countdown changes.
        Back.dimensions = new Vector2(this.Desc.renderer.bounds.size.x + 50, this.Desc.renderer.bounds.size.y + 50);
        return timeText;
    }

    /// <summary>
    /// Left empty: this tip's content comes from the charge manager at show time, not from SetData.
    /// </summary>
    protected override void _SetData(ITipData value)
    {
    }

    protected override void _SetShow()
    {
        base._SetShow();

        try
        {
            state = mySingleton<MyChargeManager>.Instance.GetSectionChargeState();

            if (state == null)
            {
                // Each early return leaves the countdown unstarted.
                return;
            }

            GiftConfig giftConfig = mySingleton<MyChargeManager>.Instance.GetGiftConfig(state.goods_tid);
            GoodsConfig cardConfig = null;
            // If the gift holds several hero cards, the last one in goods_id wins.
            foreach (int goodsid in giftConfig.goods_id)
            {
                GoodsConfig gc = MyGoodsManager.Instance.GetGoodsConfig(goodsid);
                if (gc != null && gc.type == GoodsType.HeroCard)
                {
                    cardConfig = gc;
                }
            }

            if (cardConfig == null)
            {
                return;
            }

            // calc hero name
            heroConfig = mySingleton<MyHeroManager>.Instance.GetHeroConfig(cardConfig.other_data);
            
            if (heroConfig == null)
            {
                return;
            }

            // Counts down from the seconds left until expire_time.
            TimerCounter.StartCountDown(state.expire_time - ServerTime.Time, 0);

            Back.dimensions = new Vector2(this.Desc.renderer.bounds.size.x + 50, this.Desc.renderer.bounds.size.y + 50);
        }
        catch(Exception)
        {
            Debug.LogError("error");
        }
    }
}

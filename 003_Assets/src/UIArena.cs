/*
 * Runs the arena main panel: rank, defender lineup with score, a grid of challenge targets and a
 * challenge area with three states. UpdateArenaState drives the display. It runs on activation and
 * again when the cooldown countdown ends, and first makes sure a defense lineup exists. Challenge
 * targets are cached and fetched again only on show, on the change button, or when the rank
 * changed or a challenge was flagged. Button clicks open related panels or confirm paid resets
 * before sending the request.
 */
using UnityEngine;
using Misc.Core.Signals;
using System.Collections.Generic;

public class UIArena : UIPanelBase
{
    public GridLayout Defenders;
    public TextMesh TextScore;
    public tk2dUIItem ButtonChangeDefender;
    public tk2dTextMesh TextRank;
    public tk2dUIItem ButtonRules;
    public tk2dUIItem ButtonRank;
    public tk2dUIItem ButtonRecord;
    public tk2dUIItem ButtonExchange;
    public GridLayout ChallengeTargets;
    public tk2dUIItem ButtonChangeTargets;
    public tk2dUIItem ButtonTimeReset;
    public tk2dUIItem ButtonTimesReset;
    public GameObject TimeLeft;
    public GameObject TimeLeft_Notimes;
    public GameObject ChangeTargetsContainer;
    public TextMesh VipTint;
    public TextMesh TimesLeft;
    public TextMesh Cost_Notimes;
    public tk2dUIItem ButtonReset_Notimes;
    public UITimerCounter Counter;
    public TextMesh Cost;
    public tk2dUIItem ButtonReset;
    public FloatingTips PrefabArenaPlayerTip;

    /// <summary>
    /// Cached target list, reused by SetChallengeTargets(false) so ordinary state refreshes keep
    /// the same opponents.
    /// </summary>
    List<IGridDataHolder> _challengeTargets;
    /// <summary>
    /// Rank seen on the last refresh. A change in rank forces a new target list.
    /// </summary>
    int _lastRank;
    /// <summary>
    /// Cost text color taken at wake, so affordable costs can be shown in it again after the
    /// unavailable color was used.
    /// </summary>
    Color _costNormalColor;
    /// <summary>
    /// A single tip instance made from the prefab, kept as a hidden child of this panel and reused
    /// for every target click.
    /// </summary>
    FloatingTips _playerTip;

    protected override void _Awake()
    {
        ButtonChangeDefender.OnClickUIItem += OnButtonItemClick;
        ButtonRules.OnClickUIItem += OnButtonItemClick;
        ButtonRank.OnClickUIItem += OnButtonItemClick;
        ButtonRecord.OnClickUIItem += OnButtonItemClick;
        ButtonExchange.OnClickUIItem += OnButtonItemClick;
        ButtonChangeTargets.OnClickUIItem += OnButtonItemClick;
        ButtonTimeReset.OnClickUIItem += OnButtonItemClick;
        ButtonTimesReset.OnClickUIItem += OnButtonItemClick;
        ChallengeTargets.OnItemClick += OnChallengeClick;
        _costNormalColor = Cost.color;

        _playerTip = Instantiate(PrefabArenaPlayerTip) as ArenaPlayerTips;
        _playerTip.transform.parent = transform;
        _playerTip.transform.localPosition = Vector3.zero;
        _playerTip.Hide();

        // The tint text names the VIP level needed for the cooldown reset. It starts hidden, and
        // UpdateArenaState decides when to show it.
        VipConfig config = mySingleton<MyChargeManager>.Instance.GetVipConfigForFunc("reset_arena_cd_times", 1);
        if (config != null)
        {
            VipTint.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("vip_tint_arenacd"), config.level);
        }
        VipTint.gameObject.SetActive(false);
        Counter.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("arenalabel_countdown");
    }

    protected override void _OnMaskClick()
    {
        base._OnMaskClick();
        Close();
    }
    
    protected override void _OnActived()
    {
        UpdateArenaState();
    }

    /// <summary>
    /// Every show fetches a fresh target list.
    /// </summary>
    protected override void _SetShow()
    {
        base._SetShow();
        SetChallengeTargets(true);
    }

    /// <summary>
    /// Builds a player tip from the clicked target. Force is shown as the score, and each hero's
    /// config is looked up by its tid.
    /// </summary>
    void OnChallengeClick(UIGridItem obj)
    {
        UIArenaTargetItem item = obj as UIArenaTargetItem;
        ArenaPlayerTipData data = new ArenaPlayerTipData
        {
            id = item.Data.data.player_id,
            nick = item.Data.data.nick,
            avatar = item.Data.data.avatar,
            level = item.Data.data.level,
            rank = item.Data.data.rank,
            succ_times = item.Data.data.succ_times,
            score = item.Data.data.force,
            guild_name = item.Data.data.guild_name,
            heroes = new List<IGridDataHolder>()
        };
        foreach (proto.p_hero_base hero in item.Data.data.heros)
        {
            data.heroes.Add(new HeroBaseData
            {
                color = (HeroColor)(int)System.Enum.ToObject(typeof(HeroColor),hero.color),
                id = hero.hero_id,
                tid = hero.hero_tid,
                level = hero.level,
                star = hero.star,
                config = mySingleton<MyHeroManager>.Instance.GetHeroConfig(hero.hero_tid)
            });
        }
        // Heroes are ordered by config seq. If either config is missing, the pair falls back to
        // hero id order.
        data.heroes.Sort((x, y) =>
        {
            HeroBaseData a = x as HeroBaseData;
            HeroBaseData b = y as HeroBaseData;
            if (a.config != null && b.config != null)
            {
                return a.config.seq - b.config.seq;
            }
            return a.id - b.id;
        });
        _playerTip.Show();
        _playerTip.SetData(data);
    }
    
    void OnButtonItemClick(tk2dUIItem item)
    {
        if (item == ButtonChangeDefender)
        {
            UIEmbattle embattle = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle) as UIEmbattle;
            // The embattle panel opens in arena-defend mode. Confirming sends the chosen heroes as
            // the new defense and closes that panel.
            embattle.SetEmbattle(BattleType.ArenaDefend, (heroes) => 
            { 
                mySingleton<MyNetManager>.Instance.arenaController.ChangeDefender(heroes);
                embattle.Close();
            }, -1, null, false);
        }
        else if (item == ButtonRules)
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ArenaIntro);
        }
        else if (item == ButtonRank)
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ArenaRank);
        }
        else if (item == ButtonRecord)
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ArenaRecord);
        }
        else if (item == ButtonExchange)
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ShopTabbed, 2);
        }
        else if (item == ButtonChangeTargets)
        {
            SetChallengeTargets(true);
        }
        else if (item == ButtonTimeReset)
        {
            // The reset cost is formatted into the prompt. Only an OK answer sends the reset
            // request, so cancelling costs nothing.
            mySingleton<MyUIManager>.Instance.ShowMessageBox(string.Format(
                                                            mySingleton<MyLanguageManager>.Instance.GetSysText("arena_resettime"), 
                                                            mySingleton<MyArenaManager>.Instance.GetTimeResetCost()), 
                                                            UIMessageBoxType.OkCancel, (type) => 
                                                            {
                                                                if (type == UIMessageBoxConfirmType.OK)
                                                                {
                                                                    mySingleton<MyNetManager>.Instance.arenaController.ChallengeTimeReset();
                                                                }
                                                            },
														    0f);
        }
        else if (item == ButtonTimesReset)
        {
            mySingleton<MyUIManager>.Instance.ShowMessageBox(string.Format(
                                                            mySingleton<MyLanguageManager>.Instance.GetSysText("arena_resettimes"),
                                                            mySingleton<MyArenaManager>.Instance.GetTimesResetCost()),
                                                            UIMessageBoxType.OkCancel, (type) =>
                                                            {
                                                                if (type == UIMessageBoxConfirmType.OK)
                                                                {
                                                                    mySingleton<MyNetManager>.Instance.arenaController.ChallengeTimesReset();
                                                                }
                                                            },
															0f);
        }
    }

    /// <summary>
    /// Countdown callback: once the cooldown ends, the whole arena state is evaluated again.
    /// </summary>
    void OnCounterDown(object param)
    {
        UpdateArenaState();
    }
    
    /// <summary>
    /// Targets are fetched from the manager when forced or when nothing is cached, sized by the
    /// grid's column count. A null result leaves the grid as it was.
    /// </summary>
    public void SetChallengeTargets(bool change)
    {
        if (change || _challengeTargets == null)
        {
            _challengeTargets = mySingleton<MyArenaManager>.Instance.GetChallengeTarget(ChallengeTargets.Column);
        }
        if (_challengeTargets != null)
        {
            ChallengeTargets.SetData(_challengeTargets);
            ChallengeTargets.ManualUpdate();
        }
    }

    /// <summary>
    /// If the defend formation has no hero id above 0, a default lineup is sent: up to 5 heroes
    /// with data, strongest battle force first. For example, 3 owned heroes give a 3-element
    /// lineup, and no heroes give an empty array that is still sent.
    /// </summary>
    void CheckDefend()
    {
        bool hasHero = false;
        foreach (int hero in mySingleton<MyHeroManager>.Instance.GetFormation(BattleType.ArenaDefend))
        {
            if (hero > 0)
            {
                hasHero = true;
                break;
            }
        }
        if (!hasHero)
        {
            List<HeroInfo> list = new List<HeroInfo>();
            foreach (HeroInfo info in mySingleton<MyHeroManager>.Instance.GetHeroList().Values)
            {
                if (info.heroData != null)
                {
                    list.Add(info);
                }
            }
            int[] heroes = new int[Mathf.Min(5, list.Count)];
            list.Sort((hx, hy) =>
            {
                return hy.heroData.battle_force - hx.heroData.battle_force;
            });
            for (int i = 0; i < heroes.Length; i ++)
            {
                heroes[i] = list[i].heroData.id;
            }
            mySingleton<MyNetManager>.Instance.arenaController.ChangeDefender(heroes);
        }
    }

    public void UpdateArenaState()
    {
        CheckDefend();

        TextRank.text = mySingleton<MyArenaManager>.Instance.Rank.ToString();
        int score;
        List<IGridDataHolder> heroes = mySingleton<MyArenaManager>.Instance.GetDefenderHeroes(out score);
        // Empty slots (non-HeroInfo entries) sort after real heroes; real heroes order by config
        // row. Example: a null and b a hero give 1 - 0 = 1, so a goes after b.
        heroes.Sort((x, y) => 
        {
            HeroInfo a = x as HeroInfo;
            HeroInfo b = y as HeroInfo;
            return (a == null || b == null) ? (a == null ? 1 : 0) - (b == null ? 1 : 0) : (a.heroConfig.row - b.heroConfig.row);
        });
        Defenders.SetData(heroes);
        Defenders.ManualUpdate();
        TextScore.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("arena_defender_score"), score.ToString());
        bool refreshTargets = false;
        // Clearing Challenged here makes a finished challenge force only one target refresh.
        if (_lastRank != mySingleton<MyArenaManager>.Instance.Rank || mySingleton<MyArenaManager>.Instance.Challenged)
        {
            mySingleton<MyArenaManager>.Instance.Challenged = false;
            _lastRank = mySingleton<MyArenaManager>.Instance.Rank;
            refreshTargets = true;
        }
        SetChallengeTargets(refreshTargets);
        TimesLeft.text = mySingleton<MyArenaManager>.Instance.TimesLeft + "/" + mySingleton<MyArenaManager>.Instance.MAX_CHALLENGE_TIMES;
        VipTint.gameObject.SetActive(false);
        // Three exclusive states follow: challenges available (target changing shown), cooldown
        // with times left (countdown plus time-reset cost), or no times left (times-reset cost).
        if (mySingleton<MyArenaManager>.Instance.ChallengeAvailable)
        {
            TimeLeft.SetActive(false);
            TimeLeft_Notimes.SetActive(false);
            ChangeTargetsContainer.SetActive(true);
            VipConfig config = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level);
            // The VIP hint appears only when the player's VIP level gives no cooldown resets.
            if (config != null && config.reset_arena_cd_times == 0)
            {
                VipTint.gameObject.SetActive(true);
            }
        }
        else if (mySingleton<MyArenaManager>.Instance.TimesLeft > 0)
        {
            Counter.StartCountDown(mySingleton<MyArenaManager>.Instance.NextChallengeTime - ServerTime.Time, 0, OnCounterDown);
            TimeLeft.SetActive(true);
            TimeLeft_Notimes.SetActive(false);
            ChangeTargetsContainer.SetActive(false);

            int cost = mySingleton<MyArenaManager>.Instance.GetTimeResetCost();
            // The cost turns the unavailable color when it exceeds the player's gold.
            Cost.color = (cost <= mySingleton<PlayerInfo>.Instance.gold ? _costNormalColor : mySingleton<MyUIManager>.Instance.ColorCostUnavail);
            Cost.text = cost.ToString();
        }
        else
        {
            int cost = mySingleton<MyArenaManager>.Instance.GetTimesResetCost();
            Cost_Notimes.color = (cost <= mySingleton<PlayerInfo>.Instance.gold ? _costNormalColor : mySingleton<MyUIManager>.Instance.ColorCostUnavail);
            Cost_Notimes.text = cost.ToString();

            TimeLeft.SetActive(false);
            TimeLeft_Notimes.SetActive(true);
            ChangeTargetsContainer.SetActive(false);
        }
    }
}

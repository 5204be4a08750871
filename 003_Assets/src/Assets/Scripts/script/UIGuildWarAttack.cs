/*
 * Runs the round-two guild attack panel. On activation it asks the server for the war's basic info
 * and attacker buff state, and SetInfo and SetBuff then fill the score bar, per-house defence data
 * and buff display. Seven house buttons map to defend ids 1 to 7. A click checks the stored
 * defence data in a fixed order and then shows a notice, sends a break request or opens the attack
 * info panel. Other buttons open the defence buff settings and the bracket schedule, and Dispose
 * drops the stored defence data.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGuildWarAttack : UIPanelBase
{
    public UITimerCounter StateTime;
    public TextMesh StateDesc;

    public TextMesh Desc;
    public tk2dUIItem Race;
    public tk2dUIItem Setting;
    public tk2dUIProgressBar ProBar;
    public TextMesh MyScore;
    public TextMesh TargetScore;
    public tk2dUIItem[] HouseBtn;
    public tk2dUIItem CloseBtn;

    public tk2dClippedSprite BuffIcon;
    public GameObject BuffObj;
    public TextMesh Count;

    /// <summary>
    /// Last clicked house id, 1 to 7. It stays 0 until a house is clicked, and the settings button
    /// passes it on as well.
    /// </summary>
    private int defend_id;
    /// <summary>
    /// Defence info keyed by defend_id, rebuilt on every SetInfo call.
    /// </summary>
    private readonly Dictionary<int, proto.t_guild_war_round2_defend_basic_info_one> _defendInfo = new Dictionary<int, proto.t_guild_war_round2_defend_basic_info_one>();

    protected override void _Awake()
    {
        base._Awake();
        CloseBtn.OnClick += Close;
        Race.OnClick += Race_OnClick;
        Setting.OnClick += Setting_OnClick;
        foreach (tk2dUIItem item in HouseBtn)
        {
            item.OnClickUIItem += item_OnClickUIItem;
        }
    }

    void Start()
    {
        StateTime.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_time_format");
        // States 6, 10 and 14 are checked in that order, and only the first one present sets the
        // countdown and its description. If none is present, the timer is left untouched.
        if (mySingleton<MyGuildWarManage>.Instance.ExistsState(6))//宗门对攻开始就开始倒计时
        {
            StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(6), 0);
            StateDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_state_desc1");
        }
        else if (mySingleton<MyGuildWarManage>.Instance.ExistsState(10))//宗门对攻开始就开始倒计时
        {
            StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(10), 0);
            StateDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_state_desc2");
        }
        else if (mySingleton<MyGuildWarManage>.Instance.ExistsState(14))//宗门对攻开始就开始倒计时
        {
            StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(14), 0);
            StateDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_state_desc3");
        }
        Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_desc");
    }
    void item_OnClickUIItem(tk2dUIItem obj)
    {
        // Button index i gives defend id i + 1. A click on a button outside the first seven keeps
        // the previous defend_id.
        if (obj == HouseBtn[0])
        {
            defend_id = 1;
        }
        else if (obj == HouseBtn[1])
        {
            defend_id = 2;
        }
        else if (obj == HouseBtn[2])
        {
            defend_id = 3;
        }
        else if (obj == HouseBtn[3])
        {
            defend_id = 4;
        }
        else if (obj == HouseBtn[4])
        {
            defend_id = 5;
        }
        else if (obj == HouseBtn[5])
        {
            defend_id = 6;
        }
        else if (obj == HouseBtn[6])
        {
            defend_id = 7;
        }
        // Checks run top to bottom and the first match wins. They cover no data, attack forbidden
        // for anyone but guild_pos 1, not attackable, already broken, and no defenders left, which
        // sends a break request directly. Otherwise the attack info panel opens for this house.
        // Indexing assumes SetInfo supplied an entry for the clicked id whenever it supplied any
        // entries.
        if(_defendInfo.Count == 0)
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_no"));
        }
        else if (_defendInfo[defend_id].forbid_attack == 1 && mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos != 1)
        {
            //停止攻击
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_stop"));
        }
        else if (_defendInfo[defend_id].can_attack == 0)
        {
            //没有被对手选中
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_noattack"));
        }
        else if (_defendInfo[defend_id].@break == 1)
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_break"));
        }
        else if (_defendInfo[defend_id].@break == 0 && _defendInfo[defend_id].defender_num_rest == 0) //对方还没有守卫
        {
            mySingleton<MyNetManager>.Instance.guildwarcontroller.SetBreak(defend_id);
        }
        else
        {
            UIGuildWarAttackInfo info = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarAttackInfo, 0) as UIGuildWarAttackInfo;
            info.SetDefend_id(defend_id);
        }
    }

    void Setting_OnClick()
    {
        UIGuildWarDefendBuff info = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarDefendBuff, 0) as UIGuildWarDefendBuff;
        info.SetDefend_id(defend_id, 2);
    }

    void Race_OnClick()
    {
        UIGuildSchedule info = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildSchedule, 0) as UIGuildSchedule;
        // The schedule popup is filled from the agenda list that MyGuildWarManage holds at the
        // moment of the click.
        info.SetData(mySingleton<MyGuildWarManage>.Instance.agenda_list);
    }

    protected override void _OnActived()
    {
        base._OnActived();
        mySingleton<MyNetManager>.Instance.guildwarcontroller.GetRound2WarBasicInfo();
        mySingleton<MyNetManager>.Instance.guildwarcontroller.GetAttackBuffState();
    }
    public override void Dispose()
    {
        base.Dispose();
        _defendInfo.Clear();
    }

    public void SetInfo(int my_score, int target_score, List<proto.t_guild_war_round2_defend_basic_info_one> list)
    {
        if (target_score == 0 && my_score == 0)
        {
            ProBar.Value = 0.4f;
        }
        else if (target_score == 0 && my_score > 0)
        {
            ProBar.Value = 0.8f;
        }
        else
        {
            float pro = ((float)my_score / ((float)my_score + (float)target_score)) - 0.1f;
            if (pro > 0.8f)
            {
                ProBar.Value = 0.8f;
            }
            else if (my_score < target_score)
            {
                if (pro > 0.4f)
                {
                    ProBar.Value = 0.4f;
                }
                else
                {
                    ProBar.Value = pro;
                }
            }
            else
            {
                if (pro < 0.4f)
                {
                    ProBar.Value = 0.4f;
                }
                else
                {
                    ProBar.Value = pro;
                }
            }
        }
        MyScore.text = my_score.ToString();
        TargetScore.text = target_score.ToString();
        // Dictionary.Add throws on a repeated defend_id, so each id must appear only once per
        // list.
        _defendInfo.Clear();
        foreach (proto.t_guild_war_round2_defend_basic_info_one _info in list)
        {
            _defendInfo.Add(_info.defend_id, _info);
            // Houses that are broken, or forbidden to attack for members other than guild_pos 1,
            // get the broken sprites. This loop only ever switches houses to broken sprites.
            if (_info.@break == 1) //被攻破的直接改变
            {
                SetBreakHouse(_info.defend_id);
            }
            else if (_info.forbid_attack == 1 && mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos != 1)
            {
                SetBreakHouse(_info.defend_id);
            }
        }
    }

    public void ChangeIcon(int defend_id)
    {
        SetBreakHouse(defend_id);
    }

    void SetBreakHouse(int defend_id)
    {
        // Id 1 uses the cella sprites and keeps its flag, ids 2 and 3 use the middle sprites, and
        // every other id uses the outer sprites. Those last two cases hide the flag child. The
        // button is found at index defend_id - 1, and its Up, Down and flag children are found by
        // name.
        if (defend_id == 1)
        {
            HouseBtn[defend_id - 1].transform.FindChild("Up").GetComponent<tk2dSprite>().SetSprite("house_cella_break");
            HouseBtn[defend_id - 1].transform.FindChild("Down").GetComponent<tk2dSprite>().SetSprite("house_cella_break");
        }
        else if (defend_id == 2 || defend_id == 3)
        {
            HouseBtn[defend_id - 1].transform.FindChild("Up").GetComponent<tk2dSprite>().SetSprite("house_middle_break");
            HouseBtn[defend_id - 1].transform.FindChild("Down").GetComponent<tk2dSprite>().SetSprite("house_middle_break");
            HouseBtn[defend_id - 1].transform.FindChild("flag").gameObject.SetActive(false);
        }
        else
        {
            HouseBtn[defend_id - 1].transform.FindChild("Up").GetComponent<tk2dSprite>().SetSprite("house_out_break");
            HouseBtn[defend_id - 1].transform.FindChild("Down").GetComponent<tk2dSprite>().SetSprite("house_out_break");
            HouseBtn[defend_id - 1].transform.FindChild("flag").gameObject.SetActive(false);
        }
    }

    public void SetBuff(List<proto.t_guild_war_attacker_buff_state> list)
    {
        // The buff shows only for exactly one entry with a positive buff_id. Its icon comes from
        // MyGuildWarManage.buffList by that id, and the counter shows rest_time. Any other list
        // hides both.
        if (list.Count == 1 && list[0].buff_id > 0)
        {
            BuffObj.SetActive(true);
            Count.gameObject.SetActive(true);

            BuffIcon.SetSprite("buff_icon_" + mySingleton<MyGuildWarManage>.Instance.buffList[list[0].buff_id].icon);
            Count.text = (list[0].rest_time).ToString();
        }
        else
        {
            BuffObj.SetActive(false);
            Count.gameObject.SetActive(false);
        }
    }
}

/*
 * Round-one qualification panel of the guild war. Activation requests the guild damage ranking and
 * the player's own state, starts the phase countdown and, when one is pending, the challenge
 * cooldown countdown. The two replies arrive through SetList and SetMyDPS. SetMyDPS also sets the
 * remaining challenge count, which ChallengeBtn_OnClick checks before opening the embattle screen.
 * The panel closes itself when the phase countdown ends.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;

public class UIGuildWarQualification : UIPanelBase
{
    public GridLayout GuildList;
    public TextMesh Content;
    public tk2dUIItem ChallengeBtn;
    public UITimerCounter TimeDesc;
    public UITimerCounter CDtime;
    public TextMesh ListLable;
    public TextMesh MyRank;
    public TextMesh challengeLable;
    public TextMesh vitText;
    public TextMesh MyDPS;
    public TextMesh Count;//挑战次数

    private List<IGridDataHolder> HurtList = new List<IGridDataHolder>();
    /// <summary>
    /// Remaining challenges. It stays 0, and so blocks challenging, until SetMyDPS applies a reply.
    /// </summary>
    private int _count;

    protected override void _Awake()
    {
        base._Awake();
        ChallengeBtn.OnClick += ChallengeBtn_OnClick;
    }

    protected override void _OnActived()
    {
        base._OnActived();
        mySingleton<MyNetManager>.Instance.guildwarcontroller.GetRound1_Hurt_List();
        mySingleton<MyNetManager>.Instance.guildwarcontroller.GetRound1_Player_State();
        TimeDesc.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_timedesc_format");
        CDtime.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_CDtime_format");
        // Counts down the time returned by GetNowToEndTime(2) to 0, then calls EndTime, which
        // closes the panel.
        TimeDesc.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(2), 0, EndTime, null);
        // A cooldown of 0 hides the cooldown timer. Otherwise the timer counts down, and EndCD
        // hides it when it reaches zero.
        if (mySingleton<MyGuildWarManage>.Instance.getRound1CD() == 0)
        {
            CDtime.gameObject.SetActive(false);
        }
        else
        {
            CDtime.gameObject.SetActive(true);
            CDtime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.getRound1CD(), 0, EndCD, null);
        }
        vitText.text = mySingleton<MyGuildWarManage>.Instance.guildwarCommonConfig.round1_power.ToString();
        ListLable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_list_lable");
        challengeLable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_challenge_lable");
        Content.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_qual_cont");
    }

    private void EndCD(object obj)
    {
        CDtime.gameObject.SetActive(false);
    }

    private void EndTime(object obj)
    {
        Close();
    }

    private void ChallengeBtn_OnClick()
    {
        if (_count == 0)
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_qual_no_time"));           
        }
        else
        {
            UIEmbattle embattle = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle, 0) as UIEmbattle;
            // The chosen heroes are not passed on; confirming only sends the round-one challenge
            // request.
            embattle.SetEmbattle(BattleType.GuildWarRound1Challenge, (int[] heroes) =>
                {
                    mySingleton<MyNetManager>.Instance.guildwarcontroller.GetRound1_Challenge();
                }, -1, null, false);
        }
    }

    public void SetList(List<t_guild_war_round1_guild_hurt> list,int rank)
    {
        // Clears both the grid and the holder list, so each reply fully replaces the ranking. The
        // rank argument only feeds the localized my-rank text.
        GuildList.Clear();
        HurtList.Clear();
        foreach(t_guild_war_round1_guild_hurt hurt in list)
        {
            HurtList.Add(new GuildWarListOneData
            {
                guild_List_One_data = hurt
            });
        }
        GuildList.SetData(HurtList, null);
        MyRank.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_myguild_rank") , rank);
    }

    public override void Dispose()
    {
        base.Dispose();
        GuildList.Clear();
        HurtList.Clear();
    }

    public void SetMyDPS(List<t_guild_war_round1_player_state> list)
    {
        // Only a reply with exactly one entry is applied; an empty or longer list leaves the
        // damage text, count text and _count unchanged.
        if(list.Count == 1)
        {
            MyDPS.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_mydps") , list[0].hurt);
            Count.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_qual_rest_time") , list[0].rest_times);
            _count = list[0].rest_times;
        }
    }
}

/// <summary>
/// Wraps one guild's damage entry for a UIGuildWarItem row.
/// </summary>
public class GuildWarListOneData : IGridDataHolder
{
    public t_guild_war_round1_guild_hurt guild_List_One_data;
}

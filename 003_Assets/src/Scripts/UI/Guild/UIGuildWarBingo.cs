/*
 * Builds one round of the guild war guessing board. Init loads the guess list, picks the agenda
 * entries for the round given by step, starts a countdown and binds each schedule item in the
 * group arrays to one agenda entry. Items report their selection back through UpdateButtonActive,
 * so only one item at a time keeps its gem and gold buttons shown. _Disible clears the same items
 * Init filled, plus the seclect slots.
 */
using System.Collections.Generic;
using Misc.Core.Signals;
using proto;
using UnityEngine;

public class UIGuildWarBingoStep : MonoBehaviour
{
    public int step;
    public TextMesh lable;
    public TextMesh Desc;
    public UITimerCounter Time;
    public UIGuildScheduleItem[] group1;
    public UIGuildScheduleItem[] group2;
    public UIGuildScheduleItem[] group3;
    public UIGuildScheduleItem[] group4;
    public UIGuildScheduleItem seclect1;
    public UIGuildScheduleItem seclect2;
    public UIGuildScheduleItem seclect3;
    public UIGuildScheduleItem seclect4;
    private UIGuildScheduleItem RecordSelectItem;
    /// <summary>
    /// Guesses already placed, read from the manager in Init; used to lock items whose guild was
    /// already guessed.
    /// </summary>
    private List<t_guild_war_guess_one> _guesslist;
    /// <summary>
    /// Agenda entries of the current round keyed by pos; rebuilt by each GetAgendaOneByStep call.
    /// </summary>
    private Dictionary<int, t_guild_war_agenda_one> _agenda = new Dictionary<int, t_guild_war_agenda_one>();

    public void Init()
    {
        _guesslist = mySingleton<MyGuildWarManage>.Instance.GuessList;
        Time.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_bingo_time");
        Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_bingo_desc");
        // Step 1 shows the eight-guild round (agenda step 8), step 2 the four-guild round (agenda
        // step 4) and step 3 the final pair (agenda step 2). Each counts down to the end of its
        // own state (3, 7 or 11). Every pos from 1 up to the round size must exist in _agenda, or
        // the dictionary lookup throws.
        if (step == 1)
        {
            lable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_bingo_lable8");

            GetAgendaOneByStep(8);
            Time.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(3));
            // Each group takes two consecutive positions: group1 gets pos 1 and 2, group2 pos 3
            // and 4, and so on up to pos 8 in group4.
            for (int i = 0; i < 2; i++)
            {
                GetCheckAgenda(group1[i], _agenda[1 + i]);
                GetCheckAgenda(group2[i], _agenda[3 + i]);
                GetCheckAgenda(group3[i], _agenda[5 + i]);
                GetCheckAgenda(group4[i], _agenda[7 + i]);
            }
        }
        else if (step == 2)
        {
            lable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_bingo_lable4");
            GetAgendaOneByStep(4);
            Time.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(7));
            for (int i = 0; i < 2; i++)
            {
                GetCheckAgenda(group1[i], _agenda[1 + i]);
                GetCheckAgenda(group2[i], _agenda[3 + i]);
            }
        }
        else if (step == 3)
        {
            lable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_bingo_lable1");

            GetAgendaOneByStep(2);
            Time.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(11));
            for (int i = 0; i < 2; i++)
            {
                GetCheckAgenda(group1[i], _agenda[1 + i]);
            }
        }
    }

    private void GetCheckAgenda(UIGuildScheduleItem group, t_guild_war_agenda_one agenda)
    {
        group.SetGuild(agenda, this);

        // A guild that already appears in the guess list has its data shown and is made
        // unclickable, so it can't be guessed twice.
        if (_guesslist.Exists((x) => x.guild_id == agenda.guild_id))
        {
            group.SetGuildData();
            group.SetUnClickGuld();
        }
    }

    private void GetAgendaOneByStep(int step)
    {
        _agenda.Clear();
        foreach (var v in mySingleton<MyGuildWarManage>.Instance.agenda_list)
        {
            // Add throws if two entries of the same step share a pos.
            if (v.step == step)
                _agenda.Add(v.pos, v);
        }
    }

    public void UpdateButtonActive(UIGuildScheduleItem selectItem)
    {
        // Hides the previous selection's buttons only when a different item is picked; reselecting
        // the same item keeps its buttons.
        if (RecordSelectItem != null && RecordSelectItem != selectItem)
        {
            RecordSelectItem.GemBtn.gameObject.SetActive(false);
            RecordSelectItem.GoldBtn.gameObject.SetActive(false);
        }

        RecordSelectItem = selectItem;
    }

    public void CloseSelectItemButton()
    {
        // Expects UpdateButtonActive to have recorded a selection first.
        RecordSelectItem.GemBtn.gameObject.SetActive(false);
        RecordSelectItem.GoldBtn.gameObject.SetActive(false);
    }

    public void _Disible()
    {
        // Mirrors the branches of Init, so only the items filled for this step are cleared.
        if (step == 1)
        {
            for (int i = 0; i < 2; i++)
            {
                group1[i]._Clear();
                group2[i]._Clear();
                group3[i]._Clear();
                group4[i]._Clear();
            }
            seclect1._Clear();
            seclect2._Clear();
            seclect3._Clear();
            seclect4._Clear();

        }
        else if (step == 2)
        {
            for (int i = 0; i < 2; i++)
            {
                group1[i]._Clear();
                group2[i]._Clear();
            }
            seclect1._Clear();
            seclect2._Clear();
        }
        else if (step == 3)
        {
            for (int i = 0; i < 2; i++)
            {
                group1[i]._Clear();
            }
            seclect1._Clear();
        }
    }
}

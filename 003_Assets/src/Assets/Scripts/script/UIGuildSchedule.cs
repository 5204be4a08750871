/*
 * Fills a guild-war bracket popup from agenda records. Each record goes by its step value into one
 * of three item rows or the single top item, and every item that got no data then shows a fixed
 * label string. The popup also opens the award ranking UI from its button and closes on the close
 * button.
 */
using System.Collections.Generic;

public class UIGuildSchedule : UIPopBase
{
    public UIGuildScheduleItem[] Step1s;
    public UIGuildScheduleItem[] Step2s;
    public UIGuildScheduleItem[] Step3s;
    public UIGuildScheduleItem top;
    public tk2dUIItem AwardRank;
    public tk2dUIItem CloseButton;

    protected override void _Awake()
    {
        base._Awake();
        CloseButton.OnClick += Close;
        AwardRank.OnClick += AwardRank_OnClick;
    }
    protected override void _OnActived()
    {
        base._OnActived();

    }
    void AwardRank_OnClick()
    {
        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarAwardRank, 0);
    }
    public void SetData(List<proto.t_guild_war_agenda_one> agenda_list)
    {
        foreach (proto.t_guild_war_agenda_one agenda in agenda_list)
        {
            // Steps 8, 4, 2 and 1 map to Step1s, Step2s, Step3s and top, and pos is 1-based, so
            // step 4 pos 2 lands in Step2s[1]. Any other step value is skipped.
            if(agenda.step == 8)
            {
                Step1s[agenda.pos - 1].SetData(agenda);
            }
            else if (agenda.step == 4)
            {
                Step2s[agenda.pos - 1].SetData(agenda);
            }
            else if(agenda.step == 2)
            {
                Step3s[agenda.pos - 1].SetData(agenda);
            }
            else if (agenda.step == 1)
            {
                top.SetData(agenda);
            }
        }
        // SetLabel only overwrites items whose pos is not 1, and SetData sets pos to 1, so items
        // filled above keep their guild names.
        top.SetLabel("????");
        for(int i = 0;i<Step1s.Length;i++)
        {
            Step1s[i].SetLabel("????");
        }
        for (int i = 0; i < Step2s.Length; i++)
        {
            Step2s[i].SetLabel("????");
        }
        for (int i = 0; i < Step3s.Length; i++)
        {
            Step3s[i].SetLabel("????");
        }
    }
}

/*
 * Lets the player view and edit a minimum level for each of three defend types in the guild war.
 * On activation it asks the guild war controller for the current limits, and SetLimitList or
 * UpdateLimitList write the returned levels into the three button labels by defend type 1, 2 or 3.
 * A button click records the chosen type on MyGuildWarManage and opens the guild input box
 * prefilled from that button's label. The refesh flag ties these together: a click clears it so
 * the next activation skips the request, and Dispose sets it back.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;

public class UIGuildWarDefendSetting : UIPopBase
{
    public TextMesh Desc;
    public tk2dUIItem CellaBtn;
    public tk2dUIItem CenterBtn;
    public tk2dUIItem OutBtn;
    public TextMesh CellaText;
    public TextMesh CenterText;
    public TextMesh OutBtnText;
    public tk2dUIItem CloseBtn;

    /// <summary>
    /// True means the next activation requests the limit list; it becomes false after a button
    /// click and true again after Dispose.
    /// </summary>
    private bool refesh = true;

    protected override void _Awake()
    {
        base._Awake();
        CloseBtn.OnClick += Close;
        CellaBtn.OnClickUIItem += _OnClickUIItem;
        CenterBtn.OnClickUIItem += _OnClickUIItem;
        OutBtn.OnClickUIItem += _OnClickUIItem;
    }

    protected override void _OnActived()
    {
        base._OnActived();
        if (refesh)
        {
            mySingleton<MyNetManager>.Instance.guildwarcontroller.GetDefendLevelLimitList();
        }
        Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_setting_desc");
    }

    public override void Dispose()
    {
        base.Dispose();
        refesh = true;
    }

    private void _OnClickUIItem(tk2dUIItem obj)
    {
        // Clearing the flag keeps the next activation from requesting the limits again and
        // overwriting the labels.
        refesh = false;
        if(CellaBtn == obj)
        {
            mySingleton<MyGuildWarManage>.Instance.Defend_type = 1;
            // A label of "1" prefills the input box empty, while any other label text becomes the
            // initial input, e.g. "35" shows 35; the other two buttons follow the same rule.
            mySingleton<MyGuildManage>.Instance.setInputText(GuildInputType.guild_war_setting_limitlevel, 
                                                            new InputTextData(CellaText.text == "1" ? string.Empty : CellaText.text, 
                                                                                string.Empty ,
                                                                                mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_setting_input1")));
        }
        else if(CenterBtn == obj)
        {
            mySingleton<MyGuildWarManage>.Instance.Defend_type = 2;
            mySingleton<MyGuildManage>.Instance.setInputText(GuildInputType.guild_war_setting_limitlevel,
                                                new InputTextData(CenterText.text == "1" ? string.Empty : CenterText.text,
                                                                    string.Empty ,
                                                                    mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_setting_input2")));
        }
        else if(OutBtn == obj)
        {
            mySingleton<MyGuildWarManage>.Instance.Defend_type = 3;
            mySingleton<MyGuildManage>.Instance.setInputText(GuildInputType.guild_war_setting_limitlevel,
                                                new InputTextData(OutBtnText.text == "1" ? string.Empty : OutBtnText.text,
                                                                    string.Empty ,
                                                                    mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_setting_input3")));
        }
    }

    /// <summary>
    /// Entries are applied in list order, so a later entry with the same defend type wins. Types
    /// other than 1, 2 and 3 are ignored, and a label with no matching entry keeps its text.
    /// </summary>
    public void SetLimitList(List<t_guild_war_defender_level_limit_one> list)
    {
        foreach(t_guild_war_defender_level_limit_one limit in list)
        {
            switch(limit.defend_type)
            {
                case 1:
                    CellaText.text = limit.level.ToString();
                break;
                case 2:
                    CenterText.text = limit.level.ToString();
                break;
                case 3:
                    OutBtnText.text = limit.level.ToString();
                break;
            }
        }
    }



    /// <summary>
    /// Updates a single label from one server message, using the same type-to-label mapping as
    /// SetLimitList.
    /// </summary>
    public void UpdateLimitList(m_guild_war_defender_level_limit_toc message)
    {
        switch (message.defend_type)
        {
            case 1:
                CellaText.text = message.level.ToString();
                break;
            case 2:
                CenterText.text = message.level.ToString();
                break;
            case 3:
                OutBtnText.text = message.level.ToString();
                break;
        }
    }
}

/*
 * Runs the guild-creation panel. It shows the pending name, notice and icon held in
 * MyGuildManage.CreateGuildData, using localized placeholder text where the name or notice is
 * empty. Awake sets IsCreate, so the icon popup writes into the pending data instead of changing
 * an existing guild. Name and notice are edited through setInputText, and _OnActived re-reads the
 * pending data on every activation so edits appear. The create request is sent only after
 * validation and an OK in the cost confirmation box; setGuild handles the server's reply.
 */
using proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICreateGuild : UIPanelBase
{
    public tk2dUIItem NameInput;
    public tk2dUIItem NoticeInput;
    public TextMesh NameText;
    public TextMesh NoticeText;
    public tk2dClippedSprite HeadIcon;
    public tk2dUIItem HeadBtn;
    public tk2dUIItem Create_Btn;
    public TextMesh Content;


    /// <summary>
    /// Holds either the real pending name or the placeholder text, unwrapped; NameInput compares it
    /// with the placeholder to decide whether to pre-fill the input.
    /// </summary>
    string name;
    protected override void _Awake()
    {
        HeadBtn.OnClickUIItem += new Action<tk2dUIItem>(HeadBtn_OnClickUIItem);
        Create_Btn.OnClickUIItem += new Action<tk2dUIItem>(Create_Btn_OnClickUIItem);
        NameInput.OnClickUIItem += new Action<tk2dUIItem>(NameInput_OnClickUIItem);
        NoticeInput.OnClickUIItem += new Action<tk2dUIItem>(NoticeInput_OnClickUIItem);
        // UIChangeGuildIcon reads this flag to decide where a chosen icon is stored.
        mySingleton<MyGuildManage>.Instance.IsCreate = true;
    }

    protected override void _OnActived()
    {
        base._OnActived();
        name = string.IsNullOrEmpty(mySingleton<MyGuildManage>.Instance.CreateGuildData.guildname) ? mySingleton<MyLanguageManager>.Instance.GetSysText("guild_create_empty_name") : mySingleton<MyGuildManage>.Instance.CreateGuildData.guildname;

        // The name is wrapped at width 100. If the wrapped text contains a newline after its first
        // character, only the first line plus "..." is shown, so a name that wraps to two lines
        // appears as "FirstLine...". A newline at index 0 counts as no wrap.
        string nameStr = MyGuildManage.BreakLine(name, NameText,100);
        if (nameStr.IndexOf(Environment.NewLine) > 0)
        {
            NameText.text = nameStr.Substring(0, nameStr.IndexOf(Environment.NewLine)) + "...";
        }
        else
        {
            NameText.text = name;
        }

        // The notice is wrapped at width 170 and shown in full, unlike the name.
        NoticeText.text = MyGuildManage.BreakLine(string.IsNullOrEmpty(mySingleton<MyGuildManage>.Instance.CreateGuildData.guildnotice) ? mySingleton<MyLanguageManager>.Instance.GetSysText("guild_create_empty_notice") : mySingleton<MyGuildManage>.Instance.CreateGuildData.guildnotice,NoticeText, 170);
        // The sprite name is "guild_icon_" followed by whatever defultIcon returns for the pending
        // icon value.
        HeadIcon.SetSprite("guild_icon_" + mySingleton<MyGuildManage>.Instance.defultIcon(mySingleton<MyGuildManage>.Instance.CreateGuildData.icon));
        Content.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_create_desc"), mySingleton<MyGuildManage>.Instance.GuildConfig.create_gold.ToString());
    }



    //选择头像
    void HeadBtn_OnClickUIItem(tk2dUIItem obj)
    {
        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ChangeGuildIcon);
    }

    //输入公告
    void NoticeInput_OnClickUIItem(tk2dUIItem obj)
    {
        // The displayed notice is compared with the placeholder wrapped at the same width 170 used
        // in _OnActived, so a shown placeholder opens the input empty; both widths must stay equal
        // for this to match.
        mySingleton<MyGuildManage>.Instance.setInputText( GuildInputType.guild_create_notice , new InputTextData(
            NoticeText.text == MyGuildManage.BreakLine(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_create_empty_notice"), NoticeText, 170) ? string.Empty : NoticeText.text,
            mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_notice"),
            mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_notice_1")
            ));

    }


    //输入名字
    void NameInput_OnClickUIItem(tk2dUIItem obj)
    {
        // The name field holds unwrapped text, so it is compared with the raw placeholder rather
        // than a wrapped one.
        mySingleton<MyGuildManage>.Instance.setInputText(GuildInputType.guild_create_name, new InputTextData(
          name == mySingleton<MyLanguageManager>.Instance.GetSysText("guild_create_empty_name") ? string.Empty : name,
            mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_name"),
            mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_search_1")
            ));
    }

    //点击创建按钮
    void Create_Btn_OnClickUIItem(tk2dUIItem obj)
    {
        // Validation checks the name first, then the notice, and stops at the first empty one.
        if (string.IsNullOrEmpty(mySingleton<MyGuildManage>.Instance.CreateGuildData.guildname))
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(11004));
            return;
        }
        else if (string.IsNullOrEmpty(mySingleton<MyGuildManage>.Instance.CreateGuildData.guildnotice))
        {
            // Reuses the notice prompt text as the error message with its last character removed.
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_notice_1").Substring(0,mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_notice_1").Length-1));
            return;
        }

        // The create cost from the guild config is shown in the confirmation box, and the request
        // goes out only when OK is pressed.
        mySingleton<MyUIManager>.Instance.ShowMessageBox(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_create_messagebox"), mySingleton<MyGuildManage>.Instance.GuildConfig.create_gold), UIMessageBoxType.OkCancel, (type) =>
        {
            if (type == UIMessageBoxConfirmType.OK)
            {
                mySingleton<MyNetManager>.Instance.guildController.createGuild(mySingleton<MyGuildManage>.Instance.CreateGuildData.guildname, mySingleton<MyGuildManage>.Instance.CreateGuildData.icon, mySingleton<MyGuildManage>.Instance.CreateGuildData.guildnotice);
            }
        });
    }

    //创建一个公会回调
    public void setGuild(List<t_guild_info> _list, int result)
    {
        // Result 1 means success and opens the player's own guild panel; any other code is shown
        // as a server notice.
        if (result == 1)
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildMine);
        }
        else
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(result));
        }
    }
}

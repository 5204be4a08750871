/*
 * Lets a player without a guild browse, search and join guilds. On activation it closes itself if
 * the player is already in a guild; otherwise it resets the scroll, shows the search text, and
 * requests the guild list. The refesh flag lets the activation that follows opening the search
 * input skip that request, so the shown results stay in place. The list and search callbacks
 * rebuild the grid from server entries, and setJoin reacts to the join result codes.
 */
using proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGuild : UIPanelBase
{
    /// <summary>
    /// 列表
    /// </summary>
    public GridLayout GuildList;
    /// <summary>
    /// 一个公会的面板,如果没有公会则关闭
    /// </summary>
    public GameObject GuildContent;

    /// <summary>
    /// 公告
    /// </summary>
    public TextMesh BulletinText;

    /// <summary>
    /// 搜索按钮
    /// </summary>
    public tk2dUIItem SearchBtn;
    /// <summary>
    /// 搜索输入框
    /// </summary>
    public TextMesh SearchInput;
    /// <summary>
    /// 搜索输入
    /// </summary>
    public tk2dUIItem SearchTextBtn;
    /// <summary>
    /// 创建按钮
    /// </summary>
    public tk2dUIItem CreateBtn;

    /// <summary>
    /// Holds either the stored search text or the input's current text, which is the placeholder
    /// until a query exists.
    /// </summary>
    string search;
    readonly List<IGridDataHolder> _guildlist = new List<IGridDataHolder>();

    /// <summary>
    /// While false, the next _OnActived skips the list request; _OnActived always resets it to
    /// true.
    /// </summary>
    bool refesh = true;

    //加载UI布局
    protected override void _Awake()
    {
        SearchBtn.OnClickUIItem += new Action<tk2dUIItem>(SearchBtn_OnClickUIItem);
        CreateBtn.OnClickUIItem += new Action<tk2dUIItem>(CreateBtn_OnClickUIItem);
        SearchTextBtn.OnClickUIItem += new Action<tk2dUIItem>(SearchTextBtn_OnClickUIItem);

    }
    //搜索文字输入框
    void SearchTextBtn_OnClickUIItem(tk2dUIItem obj)
    {
        // Stops the next activation from refetching the list and replacing the current results.
        refesh = false;//不刷新
        mySingleton<MyGuildManage>.Instance.setInputText(GuildInputType.guild_search,new InputTextData(
            search == mySingleton<MyLanguageManager>.Instance.GetSysText("guild_search_text") ? string.Empty : search,
            mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_name"),
            mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_search_1")
            ));
    }

    //点击进入创建公会界面
    void CreateBtn_OnClickUIItem(tk2dUIItem obj)
    {
        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildCreate);
    }


	//激活UI
    protected override void _OnActived()
    {
        base._OnActived();

        // Returning here skips the list request and leaves refesh unchanged.
        if (mySingleton<MyGuildManage>.Instance.IsGuild)
        {
            Close();
            return;
        }

        // A value of 0 puts the list back at its top.
        GuildList.ScrollableArea.Value = 0;
    
        // Text stored in MyGuildManage wins; without it, the input keeps what it already shows.
        search = string.IsNullOrEmpty(mySingleton<MyGuildManage>.Instance.SearchText) ? SearchInput.text : mySingleton<MyGuildManage>.Instance.SearchText;

        // Same truncation as the guild name, at width 60: a query that wraps is cut to its first
        // line plus "...".
        string searchStr = MyGuildManage.BreakLine(search, SearchInput,  60);
        if (searchStr.IndexOf(Environment.NewLine) > 0)
        {
            SearchInput.text = searchStr.Substring(0, searchStr.IndexOf(Environment.NewLine)) + "...";
        }
        else
        {
            SearchInput.text = search;
        }
        

        BulletinText.text = MyGuildManage.BreakLine(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_ce_bulletin"),BulletinText, 130f);

        if (refesh)
        {
            //获取公会列表
            mySingleton<MyNetManager>.Instance.guildController.getGuildList();
        }
        refesh = true;
    }


    public override void Dispose()
    {
        base.Dispose();
        // GuildContent stays hidden after disposal until the next list or search reply turns it
        // back on.
        GuildList.Clear();
        _guildlist.Clear();
        GuildContent.SetActive(false);
    }

    //点击搜索
    void SearchBtn_OnClickUIItem(tk2dUIItem obj)
    {
        // Empties the grid before the request so old results do not show while waiting.
        GuildList.Clear();
        GuildList.Refresh();
        // Makes sure the next activation fetches normally again.
        refesh = true;
        //搜索工会
        mySingleton<MyNetManager>.Instance.guildController.searchGuild(search);
    }

    //获取公会列表回调
    public void setGuildList(List<t_guild_list_one> _list)
    {
        // Each server entry is wrapped in GuildListOneData, replacing the previous contents of the
        // grid.
        GuildContent.SetActive(true);
        _guildlist.Clear();
        foreach (var item in _list)
        {
            _guildlist.Add(new GuildListOneData {  guild_List_One_data = item });
        }
        
        GuildList.SetData(_guildlist);
    }

    //加到指定的公会回调
    public void setJoin(List<t_guild_info> _list, int result)
    {
        // Code 1 shows the localized join result text. Code 3 updates the guild data through
        // UpdateGuild and opens the player's own guild panel. Any other code is shown as a server
        // notice.
        if (result == 1)
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_join_result"));
        }
        else if (result == 3)
        {
            mySingleton<MyGuildManage>.Instance.UpdateGuild(_list, 1);
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildMine);
        }
        else
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice( result));
        }
    }

    //搜索回调
    public void setSearchList(List<t_guild_list_one> _list,string searchStr)
    {
        // Fills the grid the same way as setGuildList.
        GuildContent.SetActive(true);
        _guildlist.Clear();
        foreach (var item in _list)
        {
            _guildlist.Add(new GuildListOneData { guild_List_One_data = item });
        }

        GuildList.SetData(_guildlist);
    }
}

/// <summary>
/// Grid data holder wrapping one guild list entry from the server.
/// </summary>
public class GuildListOneData : IGridDataHolder
{
    public t_guild_list_one guild_List_One_data;
}

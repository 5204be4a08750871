/*
 * Fills one row of the guild list from server data (emblem, localized name, member count and
 * wrapped notice), and asks the guild controller to join that guild when its button is clicked.
 */
using UnityEngine;

public class UIGuildItem : UIGridItem {
    public tk2dClippedSprite HeadIcon;
    public TextMesh GuildName;
    public TextMesh GuildCount;
    public TextMesh GuildNotice;
    public tk2dUIItem JoinBtn;

    GuildListOneData _data;

    tk2dSlicedSprite slicedSprite;
	void Awake () {
        JoinBtn.OnClickUIItem += JoinBtn_OnClickUIItem;
	}

    void JoinBtn_OnClickUIItem(tk2dUIItem obj) {
        mySingleton<MyNetManager>.Instance.guildController.joinGuild(_data.guild_List_One_data.guild_id);
    }

    protected override void DoSetData(IGridDataHolder data) {
        // Activates the row before filling it, so a row that was inactive becomes visible once
        // data arrives.
        gameObject.SetActive(true);

        _data = data as GuildListOneData;
        GuildName.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_item_name"), _data.guild_List_One_data.guild_name);
        GuildCount.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_count"), _data.guild_List_One_data.member_num, _data.guild_List_One_data.member_max);
        // The notice is formatted with its localized template first, then wrapped by BreakLine
        // against this text mesh at a width of 180.
        GuildNotice.text = MyGuildManage.BreakLine(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_item_notice"), _data.guild_List_One_data.notice), GuildNotice, 180);
        HeadIcon.SetSprite("guild_icon_" + _data.guild_List_One_data.icon);
    }

}

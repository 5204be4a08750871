/*
 * Grid row for one guild in the round-one damage ranking, showing the guild name, creator name,
 * total damage, guild icon and rank. Ranks 1 to 3 show a medal sprite and hide the number text.
 * Any other rank hides the medal and writes the number, e.g. rank 7 shows "7".
 */
using UnityEngine;
using proto;


public class UIGuildWarItem : UIGridItem
{
    public tk2dClippedSprite HeadIcon;
    public TextMesh GuildName;
    public tk2dTextMesh GuildRank;
    public TextMesh Pos;
    public TextMesh DPS;
    public tk2dClippedSprite Rank;

    private GuildWarListOneData _data;

    protected override void DoSetData(IGridDataHolder data)
    {
        this.gameObject.SetActive(true);
        _data = data as GuildWarListOneData;
        GuildName.text = _data.guild_List_One_data.guild_name;

        // Hidden first; only the non-medal branch turns it back on.
        GuildRank.gameObject.SetActive(false);

        if (_data.guild_List_One_data.rank == 1)
        {
            Rank.gameObject.SetActive(true);
            Rank.SetSprite("arena_1st");
        }
        else if (_data.guild_List_One_data.rank == 2)
        {
            Rank.gameObject.SetActive(true);
            Rank.SetSprite("arena_2nd");
        }
        else if(_data.guild_List_One_data.rank == 3)
        {
            Rank.gameObject.SetActive(true);
            Rank.SetSprite("arena_3rd");
        }
        else
        {
            GuildRank.gameObject.SetActive(true);
            Rank.gameObject.SetActive(false);
            GuildRank.text = _data.guild_List_One_data.rank.ToString();
        }
        
        Pos.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_creater") , _data.guild_List_One_data.master_name);
        DPS.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_total_hurt") , _data.guild_List_One_data.hurt);
        // The icon sprite name is "guild_icon_" followed by the guild's icon value.
        HeadIcon.SetSprite("guild_icon_" + _data.guild_List_One_data.icon);
    }

}

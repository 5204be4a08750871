/*
 * Shows a floating card with a guild's name, leader name and member count, each formatted from a
 * localized system string. The maximum in the count comes from the shared guild config, not from
 * the agenda record. Show and Hide only toggle the GameObject.
 */
using UnityEngine;

public class UIGuildTips : MonoBehaviour {
    public TextMesh GuildName;
    public TextMesh MasterName;
    public TextMesh Count;
    public tk2dSlicedSprite Back;

    public void SetInfo(proto.t_guild_war_agenda_one agenda_one)
    {
        GuildName.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_item_name"), agenda_one.guild_name);
        MasterName.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_creater"), agenda_one.master_name);
        Count.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_count"), agenda_one.member_num, mySingleton<MyGuildManage>.Instance.GuildConfig.member_max);
    }
    
    public void Hide()
    {
        this.gameObject.SetActive(false);
    }

    public void Show()
    {
        this.gameObject.SetActive(true);
    }
}

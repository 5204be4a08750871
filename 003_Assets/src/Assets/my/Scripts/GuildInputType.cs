// What the guild text-input dialog (UIGuildChangeText) is editing (MyGuildManage.setInputText).
public enum GuildInputType
{
    none,
    member_msg,
    guild_create_name,
    guild_create_notice,
    guild_notice,
    guild_level,
    guild_search,
    guild_war_change_max,
    guild_war_setting_limitlevel,
}

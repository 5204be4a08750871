// UI ids: the name is the prefab under Resources/<NativePath.Pkg_UIPath>; the config data stores these numbers (FeatureConfig.itemid, SystemNoticeConfig.panel, TodolistConfig.module).
public enum UIConfig
{
    /// <summary>
    /// ui_None is 0 and each later id takes the next number in declaration order, so the numbers
    /// stored in the config tables depend on this exact order; inserting or moving an id renumbers
    /// every id after it.
    /// </summary>
    ui_None,
    /// <summary>
    /// Counting across these rows gives each id's stored number: ui_Arena is 1, ui_ArenaIntro 2,
    /// ui_ArenaRank 3.
    /// </summary>
    ui_Arena, ui_ArenaIntro, ui_ArenaRank, ui_ArenaRecord, ui_AwardPanel, ui_BattleFailed,
    ui_BattleHeroItem, ui_BattleHeroList, ui_BattleMenu, ui_BattleSucc, ui_Blacksmith, ui_CardAcquired,
    ui_ChangeAvatar, ui_ChangeGuildIcon, ui_ChangeGuildText, ui_ChangeName, ui_Charge, ui_ChatBlacklist,
    ui_ChatPop, ui_Chest, ui_ChestOpen, ui_ConsumableHeroList, ui_DayLogin, ui_DropQuery,
    ui_DungeonDifficulty, ui_DungeonEntry, ui_DungeonFarmResult, ui_Embattle, ui_Endless_Entry, ui_GoodsSell,
    ui_Guild, ui_GuildCreate, ui_GuildManage, ui_GuildMine, ui_GuildSchedule, ui_GuildSign,
    ui_GuildWarAttack, ui_GuildWarAttackInfo, ui_GuildWarAward, ui_GuildWarAwardRank, ui_GuildWarBattleQual, ui_GuildWarBest,
    ui_GuildWarBingo, ui_GuildWarDefend, ui_GuildWarDefendBuff, ui_GuildWarDefendInfo, ui_GuildWarDefendPos, ui_GuildWarDefendSetting,
    ui_GuildWarQualification, ui_HandBook, ui_Handbook_Equip, ui_Handbook_Hero, ui_HeroDetail, ui_HeroEquipList,
    ui_HeroSkillUnlock, ui_Heroes, ui_LevelUp, ui_Loading, ui_MailboxContent, ui_Midas,
    ui_QueryDungeons, ui_RankActivity, ui_RankInfo, ui_Robpit, ui_RobpitList, ui_ServerNotice,
    ui_ShopPop, ui_ShopTabbed, ui_Shop_MysteryTint, ui_Shop_Vip, ui_Shop_Vip_HeroSkills, ui_Thanksgiving,
    ui_ToDoList, ui_Tower, ui_TowerIntro, ui_UpdateNotice, ui_Backpack, ui_Fragments,
    ui_Mailbox, ui_Sign, ui_TaskTarget, ui_TaskAchievement, ui_PlayerPanel, ui_Shop,
    /// <summary>
    /// An id added after this last one takes the next free number and leaves every stored number
    /// unchanged.
    /// </summary>
    ui_Charge_Vip, ui_Dungeons, ui_MaterialDungeon, ui_EndlessChallenge, ui_SystemNotice,
}

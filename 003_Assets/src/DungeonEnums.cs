// Numbers stored in the dungeon tables (DungeonInfo.type, DungeonChestConfig.type); each type below 10 (MyDungeonManager).
public enum DungeonType
{
    Undefined = -1,
    None = 0,
    Normal = 1,
    Elite = 2,
    Trial = 3,
    Endless = 4,
    Tower = 5,
    GuildWar = 6,
    Pvp = 7,
}

public enum DungeonChapterChestType
{
    Normal = 1,
    Elite = 2,
}

// MyTowerManager.StageState as the server sends it.
public enum TowerState
{
    Idle = 0,
    Challenging = 1,
}

/// <summary>
/// The kind of fight (MyBattleManager.battleType). Its number is sent to and read from the server (battle_type, hero formation type),
/// so the order is fixed: numbered in declaration order from 0; Kong (none) is 0.
/// </summary>
public enum BattleType
{
    Kong,
    Normal,
    Trail,
    Endless,
    Tower,
    ArenaChallenge,
    ArenaDefend,
    ArenaRecord,
    Robpit,
    RobpitDefend,
    GuildWarRound1Challenge,
    GuildWarRound2Challenge,
    GuildWarDefendHeroList1,
    GuildWarDefendHeroList2,
    /// <summary>
    /// New kinds go after First, because inserting above it shifts the numbers the server already
    /// stores.
    /// </summary>
    First,
}

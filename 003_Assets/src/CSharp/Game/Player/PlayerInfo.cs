/// <summary>
/// 玩家信息
/// </summary>
public class PlayerInfo : mySingleton<PlayerInfo>
{
    /// <summary>
    /// Every field is public and plain, with no checks or change notification, so any code that
    /// holds the singleton can write them directly.
    /// </summary>
    public int id;
    public string playerName;
    public int head;
    public int gold;
    public int coin;
    public int level;
    public int exp;
    public int exp_max;
    public int hero_level;
    public int energy;
    public int energy_max;
    public int skill_point;
    public int skill_point_last_time;
    public int vip_level;
    public int vip_exp;
    public int last_vip_gift_time;
    public int coin_tower;
    public int coin_arena;
    public int month_card_end_time;
} ;

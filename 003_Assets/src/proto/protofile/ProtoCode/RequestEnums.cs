// Ids the client sends in requests: rank lists (tab index + 1), client values, rank activities.
public enum RankType
{
    count_rank = 1,
    fight_rank = 2,
    level_rank = 3,
    stars_rank = 4,
}

public enum ClientValueType
{
    Tutorial = 1,
}

public enum ActType
{
    activity_1time_top_damage_all = 1,
    activity_1time_top_damage_hurt = 2,
    activity_gen_zong = 3,
}

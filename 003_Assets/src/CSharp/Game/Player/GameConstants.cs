public static class GameConstants
{
    // Attribute ids of the config tables; HeroManager keeps attribute t at index t - 1 (2 and 4 are the unnamed hp% and atk%).
    public enum AttributeType
    {
        MAXHP = 1,
        PHYATK = 3,
        PHYDEF = 5,
        MAGDEF = 6,
        PHYBREAK = 7,
        MAGBREAK = 8,
        CRIT = 9,
        CRITRESIST = 10,
        DODGE = 11,
        HIT = 12,
        HPRECOVER = 13,
        ENERGYRECOVER = 14,
    }
}

// Numbers stored in the goods, shop, chest and upgrade tables (and sent by the server): keep them in step with the data.
public enum GoodsType
{
    All = 0,
    Consumable = 1,
    Equip = 2,
    Fragments = 3,
    SoulStones = 4,
    HeroCard = 5,
    Box = 6,
    Gift = 7,
}

public enum GoodsColor
{
    White = 1,
    Green = 2,
    Blue = 3,
    Purple = 4,
}

public enum GoodsLocation
{
    Backpack = 1,
}

public enum MoneyType
{
    Coin = 1,
    Gold = 2,
    ArenaCoin = 3,
    TowerCoin = 4,
}

public enum ShopID
{
    None = 0,
    Normal = 1,
    Arena = 2,
    Tower = 3,
    Mystery = 4,
    Vip = 5,
    VipGift = 6,
}

// Index into UIFactory.awardPrefab; the name is also the sprite of the award icon.
public enum AwardItemType
{
    awardsmall_exp,
    awardsmall_coin,
    awardsmall_gold,
    awardsmall_energy,
    awardsmall_towercoin,
    awardsmall_arenacoin,
    awardsmall_goods,
}

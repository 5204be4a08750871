// Index into UIFactory.tipPrefab (UIFactory.CreateTipInstance).
public enum TipsType
{
    tip_Goods,
    tip_Skills,
    tip_ChapterChest,
    tip_Monster,
}

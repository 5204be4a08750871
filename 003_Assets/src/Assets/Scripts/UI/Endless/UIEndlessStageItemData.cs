/// <summary>
/// Pairs a stage's dungeon state with its chest for one grid cell.
/// </summary>
public class UIEndlessStageItemData : IGridDataHolder
{
    public DungeonState dungeonState;
    public DungeonChestState chestState;
}

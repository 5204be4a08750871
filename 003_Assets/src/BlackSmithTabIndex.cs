// Tabs of UIBlacksmith; also the feature param of UIConfig.ui_Blacksmith in the feature table.
public enum BlackSmithTabIndex
{
    /// <summary>
    /// EquipStrengthen is 0 and EquipUpgrade is 1, so reordering changes which tab a feature param
    /// opens.
    /// </summary>
    EquipStrengthen,
    EquipUpgrade,
}

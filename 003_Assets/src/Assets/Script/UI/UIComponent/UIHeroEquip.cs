using UnityEngine;

/// <summary>
/// UI弃用
/// </summary>
public class UIHeroEquip : UIGridItem
{
}

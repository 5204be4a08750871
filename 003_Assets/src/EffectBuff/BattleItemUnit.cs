using UnityEngine;

/// <summary>
/// A pooled battle item (arrow, hp bar, drop, buff mark...) made by GameFactory; Type is its index in GameFactory.battleItemPrefabs.
/// </summary>
public class BattleItemUnit : MonoBehaviour
{
	public GameUtility.BattleItem Type;
}

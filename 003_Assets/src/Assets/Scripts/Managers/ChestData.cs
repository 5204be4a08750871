/*
 * Chest definitions read from config, which MyChestManager keys by id and ChestInfo checks against
 * server state.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChestJsonData
{
	public List<ChestConfig> rules;
}

[System.Serializable]
public class ChestConfig
{
	public int id;
	public int type;
	public int times;
	public MoneyType price_type;
	public int[] price_one;
	public int price_ten;
	public int level;
	public int vip;
	public string goods_list;
}

/*
 * Holds compose recipes read from config. MyGoodsManager fills collections with one owned-goods
 * collection per material, and max_count reads stock through them.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class ComposeJsonData
{
	public List<ComposeConfig> rules;
}

[System.Serializable]
public class ComposeConfig
{
	public int compose_id;
	public GoodsType type;
	public int subtype;
	public int coin;
	public int rate;
	public int goods_tid;
	public int show_lv;
	public int[] material_id;
	public int[] material_num;

	/// <summary>
	/// The smallest floor(owned / needed) over all materials, capped at 999. With 7 owned of 3
	/// needed and 10 owned of 2 needed, the result is min(2, 5) = 2. The loop stops early once the
	/// result reaches 0.
	/// </summary>
	public int max_count
	{
		get
		{
			int result = 999;
			int i = 0;
			int n = collections.Length;
			for (; result > 0 && i < n; i++)
			{
				result = Mathf.Min(result, Mathf.FloorToInt(collections[i].Count / (float)material_num[i]));
			}
			return result;
		}
	}

	public GoodsTypeCollection[] collections;
}

/*
 * Keeps chest definitions from the "game" config and per-chest server state, pairing each server
 * box record with its definition in a ChestInfo. Initialize must run before InitChestInfo or
 * SetChestInfo, or their configs come back null. Each state update enqueues a Chest track point,
 * and the detector registered by InitTrackDetectors reports whether any chest has a free draw
 * ready.
 */
using System.Collections.Generic;

using Holoville.HOTween;

using UnityEngine;

public class MyChestManager : mySingleton<MyChestManager>
{
	private bool _initialized = false;

	private readonly Dictionary<int, ChestInfo> _chestInfos = new Dictionary<int, ChestInfo>();

	private readonly Dictionary<int, ChestConfig> _chestConfigPool = new Dictionary<int, ChestConfig>();

	/// <summary>
	/// Indexes the dictionary directly, so an id with no server record throws KeyNotFoundException.
	/// </summary>
	public bool ChestFree(int id)
	{
		return _chestInfos[id].ChestData.times == 0;
	}
	public void Initialize()
	{
		if (!_initialized)
		{
			var collection = MyConfigManager.Instance.GetCollection<GameConfigCollection>("game");
			foreach (var item in collection.ChestConfigList)
			{
				_chestConfigPool[item.id] = item;

			}
			_initialized = true;
		}
	}

	public ChestConfig GetChestConfig(int id)
	{
		ChestConfig result = null;
		_chestConfigPool.TryGetValue(id, out result);
		return result;
	}
	public void InitChestInfo(List<proto.t_goods_treasurebox_info> list)
	{
		// Cleared first so that boxes absent from the new server list drop out.
		_chestInfos.Clear();
		foreach (var item in list)
		{
			_chestInfos[item.box_id] = new ChestInfo { ChestData = item, Config = GetChestConfig(item.box_id) };
		}

		CheckChestFree();

		MyTrackPointManager.Instance.EnqueueType(TrackPointType.Chest);
	}

	public void CheckChestFree()
	{

		// Only chest id 2 is checked, and the tutorial event fires only when the current UI layer
		// has nothing on top.
		if (MyChestManager.Instance.ChestFree(2))
		{
			if (MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() == null)
			{
				MyTutorialManager.Instance.SendEvent(TutorialEventType.FirstChestAvail, 0);
			}
		}

	}

	public void SetChestInfo(proto.t_goods_treasurebox_info info)
	{
		_chestInfos[info.box_id] = new ChestInfo { ChestData = info, Config = GetChestConfig(info.box_id) };
		MyTrackPointManager.Instance.EnqueueType(TrackPointType.Chest);
	}

	public ChestInfo GetChestInfo(int chestId)
	{
		ChestInfo chestInfo = null;
		_chestInfos.TryGetValue(chestId, out chestInfo);
		return chestInfo;
	}

	/// <summary>
	/// Returns true as soon as any chest reports a free draw; chestId is not consulted.
	/// </summary>
	public bool FreeAvailable(int chestId = 0)
	{
		bool avail = false;
		using (var lator = _chestInfos.Values.GetEnumerator())
		{
			while (lator.MoveNext())
			{
				if (lator.Current.FreeAvailable())
				{
					avail = true;
					break;
				}
			}
		}
		return avail;
	}

	public void InitTrackDetectors()
	{
		MyTrackPointManager.Instance.RegisterDetector(TrackPointType.Chest, FreeAvailable);
	}
}


public class ChestInfo
{
	public proto.t_goods_treasurebox_info ChestData;

	public ChestConfig Config;

	public bool HasFreeTimes()
	{
		return ChestData != null && ChestData.free_now_times < Config.times;
	}

	public bool FreeAvailable()
	{
		// Free when no next time is set or that time has passed on the server clock, and the free
		// count is still below Config.times.
		return ChestData != null && Config != null && (ChestData.free_next_time == 0 || ChestData.free_next_time - ServerTime.Time <= 0) && ChestData.free_now_times < Config.times;
	}

	/// <summary>
	/// Config.id picks the currency: 1 checks coin, 2 and 3 check gold, and any other id gives
	/// false. A single draw uses price_one[day_times], so day_times must index that array; any
	/// other count uses price_ten.
	/// </summary>
	public bool MoneyEnough(int times, int day_times = 0)
	{
		if (ChestData == null) return false;

		if (Config == null) return false;

		bool b = false;
		switch (Config.id)
		{
			case 1:
				b = mySingleton<PlayerInfo>.Instance.coin >= (times == 1 ? Config.price_one[day_times] : Config.price_ten);
				break;
			case 2:
				b = mySingleton<PlayerInfo>.Instance.gold >= (times == 1 ? Config.price_one[day_times] : Config.price_ten);
				break;
			case 3:
				b = mySingleton<PlayerInfo>.Instance.gold >= (times == 1 ? Config.price_one[day_times] : Config.price_ten);
				break;
		}

		return b;
	}
}

/*
 * Tile for one special dungeon chapter, chosen in the inspector by Type and ChapterID. Awake finds
 * the chapter and collects up to three distinct drops from its dungeons. Refresh, run on enable
 * and when the countdown ends, dims the tile unless today is in the first dungeon's open_week. It
 * also starts a countdown from the most recently finished dungeon's cooldown. A click opens the
 * difficulty UI for the chapter, but only on an open day.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDungeonSpecItem : MonoBehaviour
{
    public DungeonType Type;
    public int ChapterID;
    public tk2dUIItem UIItem;
    public tk2dSprite Image;
    public UITimerCounter Timer;
    public GridLayout Drops;

    /// <summary>
    /// The loops treat the chapter's First as the start of a run of DungeonState nodes and stop at
    /// the first node whose Chapter is a different node.
    /// </summary>
    private LinkedListNode<DungeonChapter> _dungeonChapter;

    private void Awake()
    {
		this._dungeonChapter = MyDungeonManager.Instance.GetChapter(this.ChapterID, this.Type);
		this.UIItem.OnClick += OnItemClick;

        // card items is DungeonState
        List<IGridDataHolder> dropList = new List<IGridDataHolder>();
        HashSet<int> dropIDTable = new HashSet<int>();
        for (var node = this._dungeonChapter.Value.First; node != null && node.Value.Chapter == this._dungeonChapter; node = node.Next)
        {
            foreach (int dropID in node.Value.dungeonConfig.drops)
            {
                // HashSet.Add returns false on a repeat, so each id is added once. For example,
                // drops {5,5,8} followed by {9,12} give 5, 8, 9 and then stop.
                if (dropID > 0 && dropIDTable.Add(dropID))
                {
                    dropList.Add(MyGoodsManager.Instance.GetGoodsConfig(dropID));
                }
                if (dropList.Count >= 3)
                {// 每个副本显示3个掉落物品，但只需要拿3个不同的物品就可以了
                    break;
                }
            }
            if (dropList.Count >= 3)
            {
                break;
            }
        }
        this.Drops.SetData(dropList);
    }

    void OnEnable()
    {
        this.Refresh();
    }

    public void Refresh()
    {
        DungeonState dungeonState = null;
        if (this._dungeonChapter != null && (dungeonState = this._dungeonChapter.Value.First.Value) != null)
        {
            System.DateTime time = GameUtility.GetDateTime(ServerTime.Time);
            // DayOfWeek counts Sunday as 0. Remapping it to 7 makes the week run from 1 (Monday)
            // to 7 (Sunday) for matching against open_week.
            int week = (int)time.DayOfWeek;
            if (week == 0)
            {
                week = 7;
            }
            this.SetAvailable(System.Array.IndexOf(dungeonState.dungeonConfig.open_week, week) >= 0);
        }
        else
        {
            this.SetAvailable(false);
        }
        this.SetCooldown();
    }

    private void SetCooldown()
    {
        // 要找到距离下次爆点更近的那个副本
        // 副本的状态相对不固定，只能遍历
        int index = 0;
        // Caps the scan at 100 nodes.
        int testLimit = 100;
        LinkedListNode<DungeonState> found = null;

        // 找上次记录的日期最晚的那个关卡
        for (var node = this._dungeonChapter.Value.First; index < testLimit && node != null && node.Value.Chapter == this._dungeonChapter; ++index, node = node.Next)
        {
            if (node.Value.dungeonState != null)
            {
                // Keeps the node with the latest last_finish_time among the nodes that have server
                // state.
                if (found == null || found.Value.dungeonState == null || found.Value.dungeonState.last_finish_time < node.Value.dungeonState.last_finish_time)
                {
                    found = node;
                }
            }
        }

        // 是整个章节享有入次数累计，如果前面关卡没有打完，那后面的也不能挑战
        // 计算距离下次爆点的时间
        int timeLeft = 0;
        var chapterNode = this._dungeonChapter.Value.First;
        int totalTimes = chapterNode.Value.dungeonConfig.times;

        if (found != null && found.Value.dungeonState != null)
        {// 如果找到这个关卡尝试过，计算距离下次挑战剩余时间
            totalTimes -= found.Value.dungeonState.times;
            // Example: last finish 1000, cd 600 and server time 1300 leave 300, so the countdown
            // runs for 300.
            timeLeft = found.Value.dungeonState.last_finish_time + found.Value.dungeonConfig.cd - ServerTime.Time;
        }

        if (timeLeft > 0)
        {
            this.Timer.gameObject.SetActive(true);
            this.Timer.StartCountDown(timeLeft, 0, OnTimerDown);
        }
        else
        {
            // Zero or a negative time left, or no node with state, stops and hides the timer.
            this.Timer.Stop();
            this.Timer.gameObject.SetActive(false);
        }

    }

    private void OnTimerDown(object obj)
    {
        // 倒计时结束刷新状态
        this.Refresh();
    }

    private void SetAvailable(bool value)
    {
        if (value)
        {
            // Available tiles set _Sat and _Val to 1. Unavailable tiles set _Sat to 0 and _Val to
            // 0.6. The shared material is changed through renderer.material.
            this.Image.renderer.material.SetFloat("_Sat", 1f);
            this.Image.renderer.material.SetFloat("_Val", 1f);
        }
        else
        {
            this.Image.renderer.material.SetFloat("_Sat", 0f);
            this.Image.renderer.material.SetFloat("_Val", 0.6f);
        }
    }

    private void OnItemClick()
    {
        DungeonState dungeonState = null;
        // Uses the same open-day test as Refresh. On a closed day, a click does nothing.
        if (this._dungeonChapter != null && (dungeonState = this._dungeonChapter.Value.First.Value) != null)
        {
            // 判定开放日期
            System.DateTime time = GameUtility.GetDateTime(ServerTime.Time);
            int week = (int)time.DayOfWeek;
            if (week == 0)
            {
                week = 7;
            }
            if (System.Array.IndexOf(dungeonState.dungeonConfig.open_week, week) >= 0)
            {
                UIDungeonDifficulty chapterMod = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_DungeonDifficulty) as UIDungeonDifficulty;
                chapterMod.SetChapter(this._dungeonChapter);
            }
        }
    }

}

/*
 * Drives a panel for three rank activities whose ids 1, 2 and 3 match tabs 1 to 3, while tab 0
 * shows the first-charge view. Opening the panel clears the cached state and asks the network
 * controller for each activity's state. SetRankState takes one reply at a time: it enables or dims
 * that activity's tab and caches its rank, claimable award and end time. Picking a tab above 0
 * calls SetAwardData, which reads those caches and the activity's rank config to fill the title,
 * countdown and reward grid. A state reply for an activity must have arrived before its tab is
 * picked.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using proto;

public class UIRankActivity : UIPanelBase
{
    public tk2dSprite Title;
    public TextMesh Desc;
    public tk2dUIToggleButtonGroup TabBtn;
    public tk2dUIItem CloseBtn;
    public TextMesh Lable;
    public TextMesh MyRank;
    public UITimerCounter Timer;
    public GridLayout Grid;
    public GameObject Obj;
    public tk2dSprite[] Point;
    public UICharge_First First;


    /// <summary>
    /// Row data handed to Grid; rebuilt on every SetAwardData call.
    /// </summary>
    private List<IGridDataHolder> _list = new List<IGridDataHolder>();
    /// <summary>
    /// Maps an activity id to the first award id the server reported for it; the config row with
    /// that key gets a claim button.
    /// </summary>
    private Dictionary<int, int> MyAward = new Dictionary<int, int>();
	/// <summary>
	/// Maps an activity id to the player's reported rank; written with the indexer, so a repeated
	/// reply replaces the old value.
	/// </summary>
	private Dictionary<int, int> Rank = new Dictionary<int, int>();
    /// <summary>
    /// Shared by all three activities: holds the end time of whichever state reply arrived last, or
    /// 0 when that reply had state 2.
    /// </summary>
    private int endtime;

    protected override void _Awake()
    {
        base._Awake();
        TabBtn.OnChange += TabBtn_OnChange;
        CloseBtn.OnClick += Close;
    }

    protected override void _SetShow()
    {
        base._SetShow();
        // Both caches are emptied before the three requests so the replies start from a clean
        // slate; MyAward is filled with Add, which throws on a key already present.
        MyAward.Clear();
		Rank.Clear();
        mySingleton<MyNetManager>.Instance.activitycontroller.GetRankState(1);
        mySingleton<MyNetManager>.Instance.activitycontroller.GetRankState(2);
		mySingleton<MyNetManager>.Instance.activitycontroller.GetRankState(3);
    }

    protected override void _OnActived()
    {
        mySingleton<MyNetManager>.Instance.playerController.GetFirstChargeState();
        base._OnActived();
    }

    private void TabBtn_OnChange(tk2dUIToggleButtonGroup obj)
    {
        // Index 0 is the first-charge tab; indices 1 to 3 equal activity ids, so the index goes
        // straight to SetAwardData.
        if(TabBtn.SelectedIndex > 0)
        {
            SetAwardData(TabBtn.SelectedIndex);
            Obj.SetActive(true);
            First.Hide();
		}
		else
		{
			Obj.SetActive(false);
			First.Show();
		}
    }

    public void SetRankState(proto.m_rank_activity_state_toc message)
    {
		endtime = message.end_time;
		// States 0 and 3 lock the activity: its dot is hidden, its toggle disabled and its Off
		// sprite dimmed.
		if(message.activity_state == 0 || message.activity_state == 3)
        {
            // Point has no slot for the first-charge tab, so activity 1 uses Point[0], while
            // ToggleBtns keeps tab 0 and activity 1 uses ToggleBtns[1].
            Point[message.activity_id - 1].gameObject.SetActive(false);
			TabBtn.ToggleBtns[message.activity_id].enabled = false;
			TabBtn.ToggleBtns[message.activity_id].transform.FindChild("Off").GetComponent<tk2dSprite>().color = new Color32((byte)98,(byte)52,(byte)52,(byte)184);
		}
        else
        {
			// State 2 zeroes endtime, so the countdown in SetAwardData starts at 1, and hides the
			// player's rank text.
			if(message.activity_state == 2)
			{
				endtime = 0;
				MyRank.gameObject.SetActive(false);
			}
			else
			{
				MyRank.gameObject.SetActive(true);
			}
            Point[message.activity_id - 1].gameObject.SetActive(true);
            TabBtn.ToggleBtns[message.activity_id].enabled = true;
			TabBtn.ToggleBtns[message.activity_id].transform.FindChild("Off").GetComponent<tk2dSprite>().color = new Color32((byte)255,(byte)255,(byte)255,(byte)255);
        }
        if(message.award_ids.Count > 0)
        {
            MyAward.Add(message.activity_id, message.award_ids[0]);
        }
		Rank[message.activity_id] = message.rank;

        // Every reply switches the view back to tab 0.
        TabBtn.SelectedIndex = 0;

        // Dot visibility is then taken from ActivityPoint for every index that list covers,
        // replacing what was set above.
        for (int i = 0; i < mySingleton<MyActivityManage>.Instance.ActivityPoint.Count; i++)
        {
            Point[i].gameObject.SetActive(mySingleton<MyActivityManage>.Instance.ActivityPoint[i]);
        }
    }

    private void SetAwardData(int activityID)
    {
        if(activityID == 1)
        {
            Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("rank_activity_level_desc");
            Title.SetSprite("rank_activity_level");
            Lable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("rank_my_level");
        }
        else if(activityID == 2)
        {
            Title.SetSprite("rank_activity_power");
            Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("rank_activity_power_desc");
            Lable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("rank_my_power");
        }
        else if(activityID == 3)
        {
            Title.SetSprite("rank_activity_hero");
            Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("rank_activity_hero_desc");
            Lable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("rank_my_hero");
        }
		// Rank[activityID] throws KeyNotFoundException if no state reply for this activity has
		// arrived yet.
		MyRank.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_my_rank"),Rank[activityID]);
        Timer.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("rank_time_down");
        // Remaining time, clamped: with endtime 500 and server time 600 the difference is -100, so
        // the timer starts at 1.
        int time = endtime - ServerTime.Time;
        Timer.StartCountDown(time < 0 ? 1 : time, 0);
        _list.Clear();
        Grid.Clear();
        var config = mySingleton<MyActivityManage>.Instance.RankConfig[activityID];
        config.OrderBy(a => { return a.Key; });
        // TryGetValue leaves award at 0 when nothing is cached; because the test needs award > 0,
        // no row then shows a button.
        int award = 0;
        MyAward.TryGetValue(activityID, out award);
        foreach(var item in config)
        {
            if(award > 0 && item.Key == award)
            {
                _list.Add(new RankActivityItemData() { award_id = item.Key, showBtn = true, goods_tid = item.Value.goods_tid, goods_num = item.Value.goods_num, from = item.Value.from, to = item.Value.to });
            }
            else
            {
                _list.Add(new RankActivityItemData() { award_id = item.Key, goods_tid = item.Value.goods_tid, goods_num = item.Value.goods_num, from = item.Value.from, to = item.Value.to });
            }
        }
        Grid.SetData(_list);
    }

	public void ChangeBtn()
	{
		// MyAward is cleared because replies re-add entries with Add; Rank entries are simply
		// overwritten by the indexer.
		MyAward.Clear();
		mySingleton<MyNetManager>.Instance.activitycontroller.GetRankState(1);
		mySingleton<MyNetManager>.Instance.activitycontroller.GetRankState(2);
		mySingleton<MyNetManager>.Instance.activitycontroller.GetRankState(3);
	}

	public void CloseTabs()
	{
		// Starts at 1 so that only the first-charge tab stays visible.
		for(int i = 1;i < TabBtn.ToggleBtns.Length;i++)
		{
			TabBtn.ToggleBtns[i].gameObject.SetActive(false);
		}
	}
}

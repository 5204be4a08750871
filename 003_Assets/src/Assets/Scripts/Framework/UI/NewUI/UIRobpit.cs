/*
 * Main loot-pit panel with three tree buttons. Each button opens the pit list for tree 1, 2 or 3.
 * Each time the panel is shown, it asks for the player's own pit. changetext then marks the one
 * tree the player occupies, its running count-up, and the loot earned so far.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRobpit : UIPanelBase 
{
	public tk2dUIItem tree1;
	public tk2dUIItem tree2;
	public tk2dUIItem tree3;
	public TextMesh[] goldText;	
	public UITimerCounter[] Time;
	public GameObject[] obj;
	public TextMesh DescText;
	
	protected override void _Awake()
	{
		base._Awake();
		tree1.OnClickUIItem += OnButtonItemClick;
		tree2.OnClickUIItem += OnButtonItemClick;
		tree3.OnClickUIItem += OnButtonItemClick;
	}
	
	protected override void _OnActived()
	{
		base._OnActived();
		mySingleton<MyNetManager>.Instance.robpitController.RobpitMyPit();
		
		DescText.text = MyGuildManage.BreakLine(mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_content"),DescText,120);
	}
	
	private void OnButtonItemClick(tk2dUIItem item)
	{
		// Any item other than the three trees leaves treeId at 0.
		int temp = 0;
		if(item == tree1)
		{
			temp = 1;
		}else if(item == tree2)
		{
			temp = 2;
		}else if(item == tree3)
		{
			temp = 3;
		}
		UIRobpitList UI = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_RobpitList, 0) as UIRobpitList;
		UI.treeId = temp;
	}
	
	public void changetext(List<proto.t_robpit_pit_state> list)
	{
		// Exactly one entry means the player holds a pit. Any other count hides every tree marker.
		if(list.Count == 1)
		{
			string egg=mySingleton<MyRobpitManager>.Instance.getTreeType(list[0].tree_id);
			int time=ServerTime.Time-list[0].rob_time;
			
			for(int i=0;i<obj.Length;i++)
			{
				// tree_id is 1-based, and the obj, goldText and Time arrays are 0-based.
				if(list[0].tree_id -1 == i)
				{
					obj[i].gameObject.SetActive(true);
				}else
				{
					obj[i].gameObject.SetActive(false);
				}
			}
			
			// Earned loot is the number of whole award_time-minute periods since the rob,
			// multiplied by the per-unit amount. For example, 7200 s is 120 min; with award_time
			// 30 that gives 4 units, and at 5 per unit the result is 20.
			goldText[list[0].tree_id -1].text = MyGuildManage.BreakLine(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_tree_get"), 
			                                                                        Math.Floor(Math.Floor((float)(time /60f/(float)(mySingleton<MyRobpitManager>.Instance.RobpitConfig.award_time)))*mySingleton<MyRobpitManager>.Instance.GetAwardContent(mySingleton<MyRobpitManager>.Instance.AwardsConfig[list[0].tree_id,list[0].pit_id],list[0].award_level).award_num_per_unit),egg),goldText[list[0].tree_id -1],80);
			
			// Counts up from the elapsed seconds. It stops at rob_time plus max_time hours
			// converted to seconds.
			Time[list[0].tree_id -1].StartCountUp(ServerTime.Time-list[0].rob_time,
			                                                   list[0].rob_time + mySingleton<MyRobpitManager>.Instance.RobpitConfig.max_time*3600);
		}else
		{
			for(int i=0;i<obj.Length;i++)
			{
				obj[i].gameObject.SetActive(false);
			}
		}
	}
}

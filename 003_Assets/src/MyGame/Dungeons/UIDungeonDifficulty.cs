/*
 * Lists the stages of one chapter as difficulty entries in a popup. SetChapter must be called
 * before activation. _OnActived then fills the grid, scrolls it to the top, shows runs left and
 * starts a cooldown counter based on the most recently finished stage in the chapter. The close
 * button and both side masks close the popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDungeonDifficulty : UIPopBase {
	#region Fields
	public GridLayout	Content;

	public tk2dUIItem	ButtonClose;
	public tk2dUIItem	LeftMask;
	public tk2dUIItem	RightMask;
	public TextMesh 	Desc;
	public TextMesh		Title;

	public UITimerCounter	Counter;

	LinkedListNode<DungeonChapter> _chapter;

	readonly List<IGridDataHolder>	_listData	= new List<IGridDataHolder>();
	#endregion
	#region MonoBehaviour Member
	#endregion
	protected override void _Awake(){
		ButtonClose.OnClick	+= Close;
		LeftMask.OnClick	+= Close;
		RightMask.OnClick	+= Close;

		Title.text	= mySingleton<MyLanguageManager>.Instance.GetSysText("dungeon_difficulity_title");
		Counter.Format	= mySingleton<MyLanguageManager>.Instance.GetSysText("dungeon_coolingdown");
	}

	protected override void _SetShow ()
	{
		base._SetShow ();
	}

	protected override void _SetClose ()
	{
		base._SetClose ();
	}

	protected override void _OnActived(){
		if(_chapter != null){
			_listData.Clear();

			int total = 0;
			int maximum = 100;

			LinkedListNode<DungeonState> lastDungeonState = null;
			LinkedListNode<DungeonState> iterator	= _chapter.Value.First;
			// Walks the shared stage list from the chapter's first stage, stopping at the first
			// stage of another chapter or after 100 entries, while tracking the stage with the
			// latest last_finish_time.
			while(total < maximum && iterator != null && iterator.Value.Chapter == _chapter){
				_listData.Add(iterator.Value);
				if(iterator.Value.dungeonState != null){
					if(lastDungeonState == null ||
					   lastDungeonState.Value.dungeonState == null ||
					   lastDungeonState.Value.dungeonState.last_finish_time < iterator.Value.dungeonState.last_finish_time){
						lastDungeonState	= iterator;
					}
				}
				iterator	= iterator.Next;
				total++;
			}
			iterator	= _chapter.Value.First;

			Content.SetData(_listData);
			Content.ScrollableArea.Value	= 0.0f;

			// Runs left are the first stage's allowed times minus the times recorded on the
			// latest-finished stage; e.g. times 5 with 2 recorded shows 3 of 5.
			int timesleft	= iterator.Value.dungeonConfig.times;
			int timeleft	= 0;

			if(lastDungeonState != null && lastDungeonState.Value.dungeonState != null){
				timesleft	-= lastDungeonState.Value.dungeonState.times;
				// Cooldown left is finish time plus the stage's cd minus server time; e.g. finish
				// 1000, cd 600 and now 1300 give 300 and start the countdown, while 0 or less
				// hides the counter.
				timeleft	= lastDungeonState.Value.dungeonState.last_finish_time + lastDungeonState.Value.dungeonConfig.cd - ServerTime.Time;
			}
			else{
			}

			Desc.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("dungeonentry_timesleft"),
			                          timesleft,
			                          _chapter.Value.First.Value.dungeonConfig.times);

			if(timeleft > 0){
				Counter.gameObject.SetActive(true);
				Counter.StartCountDown(timeleft);
			}else{
				Counter.Stop();
				Counter.gameObject.SetActive(false);
			}
		}
	}

	public void SetChapter(LinkedListNode<DungeonChapter> chapter){
		_chapter	= chapter;
	}
}

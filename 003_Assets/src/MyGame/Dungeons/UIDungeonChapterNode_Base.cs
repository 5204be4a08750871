/*
 * Serves as the base for a stage node on a chapter map. SetNodeData keeps the stage's list node
 * and picks a state: Current when it is the next stage of its dungeon type, Locked when the stage
 * has no player record, otherwise Passed. SetState stores the state and calls the matching virtual
 * hook, which subclasses override to change sprites. A click opens the dungeon entry UI for the
 * stage when the node is Current, or when it is Passed with a time limit of 0 or above 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDungeonChapterNode_Base : AbstractUIBase {
	
	#region Fields
	
	private LinkedListNode<DungeonState>	_data;
	public int								Index;

	public UIDungeonChapterNodeType			NodeType;					// Node Type
	public tk2dUIItem						UIItem;
	private UIDungeonChapterNodeState 		_state 	= UIDungeonChapterNodeState.Locked;
	#endregion
	#region MonoBehaviour Member
	#endregion
	
	#region Functions
	// Node state
	public void SetNodeData(LinkedListNode<DungeonState> data){
		_data	= data;
		DoSetNodeData(data);
	}
	protected virtual void DoSetNodeData(LinkedListNode<DungeonState> data){
		LinkedListNode<DungeonState> next = mySingleton<MyDungeonManager>.Instance.GetDungeonNext(data.Value.dungeonConfig.type);
		// The next-stage check comes first, so that stage shows as Current whether or not it has a
		// player record.
		if(next != null && next == data){
			SetState(UIDungeonChapterNodeState.Current);
		}
		else if(data.Value.dungeonState == null){
			SetState(UIDungeonChapterNodeState.Locked);
		}
		else{
			SetState(UIDungeonChapterNodeState.Passed);
		}
	}
	
	// State
	public void SetState(UIDungeonChapterNodeState state){
		_state	= state;
		switch(_state){
		case UIDungeonChapterNodeState.Locked:
			SetLocked();
			break;
		case UIDungeonChapterNodeState.Current:
			SetCurrent();
			break;
		case UIDungeonChapterNodeState.Passed:
			SetPassed();
			break;
		case UIDungeonChapterNodeState.None:	// Never pass
			SetPassed();
			break;
		}
	}
	public UIDungeonChapterNodeState State{
		get{
			return _state;
		}
	}
	protected override void _OnEnable(){
		if(UIItem == null){
			UIItem	= GetComponent<tk2dUIItem>();
			UIItem.OnClick		+= OnItemClick;
		}
		if(UIItem != null){
			UIItem.UpdateParent();
		}
	}
	protected override void _OnDisable ()
	{
		if(UIItem != null){
			UIItem.RemoveParent();
		}
	}
	void OnItemClick(){
		if(_data != null) {
			// For a Passed stage, a time_limit of 0 or 2 lets the entry open, while 1 or any
			// negative value does not.
			if((_state == UIDungeonChapterNodeState.Current ||
				(_state == UIDungeonChapterNodeState.Passed && (_data.Value.dungeonConfig.time_limit  == 0 || _data.Value.dungeonConfig.time_limit > 1)))){
				UIDungeonEntry uide=mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_DungeonEntry) as UIDungeonEntry;
				if(uide!=null){
					uide.SetDungeon(_data.Value);
				}
			}
		}
	}
	
	protected virtual void SetPassed(){
	}
	
	protected virtual void SetLocked(){
	}
	
	protected virtual void SetCurrent(){
	}
	
	public LinkedListNode<DungeonState> Data{
		get{
			return _data;
		}
	}
	#endregion
	
}

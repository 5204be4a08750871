/*
 * Shows one difficulty stage as a grid cell, with required level, energy cost, an icon and up to
 * three drops, greying out entries above the player's level. A click rechecks the level. It then
 * finds the chapter stage with the latest finish time to apply the shared cooldown and run limit.
 * Only when both allow it does the click open the embattle screen, whose callback sends the
 * enter-dungeon request with the chosen heroes.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDungeonDifficultyItem : UIGridItem {

	#region Fields
	public tk2dUIItem	UIItem;
	public TextMesh		TextLevel;
	public TextMesh		TextEnergyCost;
	public tk2dSprite	Icon;

	public GridLayout	Drops;

	DungeonState		_state;
	BattleType			_type;

	readonly List<IGridDataHolder> _drops = new List<IGridDataHolder>();
	#endregion

	#region MonoBehaviour Member
	void Awake(){
		UIItem.OnClick	+= OnItemClick;
	}
	#endregion

	void OnItemClick(){
		if(_state != null){
			// Redraws the cell from its own stage before the checks.
			DoSetData(_state);
			if(_state.dungeonConfig.lv > mySingleton<PlayerInfo>.Instance.level){
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("dungeon_level_locked"),
				                                                       _state.dungeonConfig.lv));
				return;
			}

			LinkedListNode<DungeonState> dungeon = null;
			LinkedListNode<DungeonState> dungeonIterator	= _state.Chapter.Value.First;
			// Same scan as the difficulty popup: the chapter's stages share one cooldown and one
			// run count, taken from whichever stage finished most recently.
			while(dungeonIterator != null && dungeonIterator.Value.Chapter == _state.Chapter){
				if(dungeonIterator.Value.dungeonState != null){
					if(dungeon == null ||
					   dungeon.Value.dungeonState == null ||
					   dungeon.Value.dungeonState.last_finish_time < dungeonIterator.Value.dungeonState.last_finish_time){
						dungeon	= dungeonIterator;
					}
				}
				dungeonIterator	= dungeonIterator.Next;
			}

			// Entry is allowed when no stage has a record, or when server time has reached that
			// stage's finish time plus its cd.
			if(dungeon == null || dungeon.Value.dungeonState == null || ServerTime.Time >= dungeon.Value.dungeonConfig.cd + dungeon.Value.dungeonState.last_finish_time){
				int times = _state.dungeonConfig.times;
				if(dungeon != null && dungeon.Value.dungeonState != null){
					times -= dungeon.Value.dungeonState.times;
				}
				// Example: times 3 with 3 recorded runs leaves 0, so only a log line is written
				// and no screen opens.
				if(times> 0){
					(mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle) as UIEmbattle).SetEmbattle(_type, OnEnterBattle);
				}
				else{
					Debug.Log(mySingleton<MyLanguageManager>.Instance.GetSysText("dungeon_times_locked"));
				}
			}
			else{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("dungeon_time_locked"));
			}
		}
	}

	void OnEnterBattle(int[] heroes){
		if(_state != null){
			mySingleton<MyNetManager>.Instance.dungeonController.EnterDungeonRequest(_state.dungeonConfig.id, _type, heroes);
		}
	}
	
	protected override void DoSetData (IGridDataHolder data)
	{
		_state			= data as DungeonState;
		if(_state == null){
			return;
		}

		TextLevel.text	= string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("dungeon_difficulity_level"), _state.dungeonConfig.lv);
		if(_state.dungeonConfig.lv > mySingleton<PlayerInfo>.Instance.level){
			TextLevel.color	= Color.red;
		}
		else{
			TextLevel.color	= new Color(254.0f / 255.0f, 195.0f / 255.0f, 37.0f / 255.0f, 1.0f);
		}

		TextEnergyCost.text = _state.dungeonConfig.power.ToString();
		// Icon tier is ceil((Index+1)/3) capped at 3: indexes 0-2 give 1, 3-5 give 2, and 6 or
		// more give 3; e.g. chapter 4 with Index 4 gives "difficulty_4_2".
		Icon.SetSprite("difficulty_" + _state.dungeonConfig.chapter + "_" + Mathf.Min(3, (int)Mathf.Ceil((Index + 1.0f) / 3.0f)));

		if(_state.dungeonConfig.lv > mySingleton<PlayerInfo>.Instance.level){
			Icon.color	= new Color(0.3f, 0.3f, 0.3f);
		}
		else{
			Icon.color	= Color.white;
		}

		// Drop items
		int count	= Mathf.Min(3, _state.dungeonConfig.drops.Length);
		_drops.Clear();

		for(int i=0;i<count;i++){
			if(_state.dungeonConfig.drops[i] > 0){
				_drops.Add(MyGoodsManager.Instance.GetGoodsConfig(_state.dungeonConfig.drops[i]));
			}
		}

		Drops.SetData(_drops);
	}

	public DungeonState GetState(){
		return _state;
	}

	void EnterBattle(int[] heroes){
		if(_state != null){
			mySingleton<MyNetManager>.Instance.dungeonController.EnterDungeonRequest(_state.dungeonConfig.id, _type, heroes);
		}
	}
}

/*
 * Shows one dungeon stage from a drop query as a grid cell, with a chapter-and-stage caption, an
 * elite tag, a remaining-runs counter and an icon borrowed from the chapter map. DoSetData fills
 * the labels from the DungeonState it is given. It builds a temporary chapter view only to read
 * the sprite of the matching key node, then destroys that view. A click opens the query-dungeons
 * UI focused on this stage, unless the stage has no player record and is not the next stage of its
 * dungeon type, in which case a locked message is shown instead.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class UIDropQueryItem : UIGridItem 
{
	#region Fields
	public TextMesh Name;
	public TextMesh Type;
	public TextMesh Count;
	public tk2dSprite Icon;

	public tk2dUIItem UIItem;
	DungeonState	_state;
	#endregion

	#region MonoBehaviour Member
	void Awake()
	{
		UIItem.OnClick += OnItemClicked;
	}
	#endregion

	void OnItemClicked()
	{
		if(OnClick !=  null){
			// A stage counts as reachable when it already has a player record or when it is the
			// next stage the dungeon manager reports for this dungeon type.
			if(_state.dungeonState == null && 
			   _state != mySingleton<MyDungeonManager>.Instance.GetDungeonNext(_state.dungeonConfig.type).Value){
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("drop_query_locked"));
				return;
			}
			UIDungeons uid = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_QueryDungeons) as UIDungeons;
			uid.SetQuery(_state);
		}
	}

	protected override void DoSetData (IGridDataHolder data)
	{
		_state	= data as DungeonState;
		if(_state == null){
			return;
		}

		Name.text = Regex.Unescape(string.Format( 	mySingleton<MyLanguageManager>.Instance.GetSysText("drop_query_chapter"),
				                           	_state.Chapter.Value.ChapterID,
				                           	_state.dungeonConfig.name));
		
		Type.text	= (_state.dungeonConfig.type == DungeonType.Elite) ? 
						mySingleton<MyLanguageManager>.Instance.GetSysText("dungeon_elite") : string.Empty;

		if(_state.dungeonConfig.times > 0 && _state.dungeonState != null){
			// Example: times 3 with reset 0 shows "3/3", and with reset 1 shows "0/3".
			Count.text	= (_state.dungeonConfig.times - (_state.dungeonState.reset * _state.dungeonConfig.times)).ToString() + "/" + _state.dungeonConfig.times;
		}
		else{
			Count.text	= string.Empty;
		}
		// Icon
		// -----------------------------------
		GameObject go = UIFactory.Instance.CreateDungeonChapter(_state.Chapter.Value);
		if(go != null){
			UIDungeonChapter dungeonChapter = go.GetComponent<UIDungeonChapter>();
			if(dungeonChapter !=  null){

				var size 		= dungeonChapter.SpriteCollection;
				int index		= 0;
				string spriteName		= string.Empty;
				// The stage's position in its chapter list is the index into the map's node list;
				// if the stage is not found, index ends at the chapter's stage count and is used
				// only if it is still below the node count.
				LinkedListNode<DungeonState> state = _state.Chapter.Value.First;
				while(state != null){
					if(state.Value == _state){
						break;
					}
					index++;
					state = state.Next;
				}

				if(index < dungeonChapter.Map.Nodes.Count){
					UIDungeonChapterNode_Base node = dungeonChapter.Map.Nodes[index];
					// Only key nodes supply a sprite name; for other node types it stays empty and
					// Icon keeps its previous sprite.
					switch(node.NodeType){
					case UIDungeonChapterNodeType.Key:
						spriteName		= (node as UIDungeonChapterNode_Key).Body_Unlocked;
						break;
					}
				}
				
				if(size != null && !string.IsNullOrEmpty(spriteName)){
					Icon.SetSprite(size, spriteName);
				}
			}
		}
		
		UIFactory.Instance.DestroyStageChapter(go);
		// -----------------------------------
		return ;
	}

}

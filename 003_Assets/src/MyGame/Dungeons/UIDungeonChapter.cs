/*
 * Drives one chapter page of the dungeon map. SetChapter binds each map node to the stage at the
 * same position in the chapter's linked list, places the arrow on the next playable stage and the
 * hand on the stage given to SetQuery, and fills the chests from the chapter's chest states.
 * SetQuery must therefore be called before SetChapter for the hand to appear. Show and Remove
 * slide the map and fade the title with HOTween over ScrollTime. TweenCompleted reports when the
 * show tween has ended, and Remove destroys the page through the factory once its slide-out ends.
 */
using UnityEngine;
using Holoville.HOTween;
using System.Collections.Generic;
public class UIDungeonChapter : MonoBehaviour {
	
	#region Fields
	public int Key;
	public tk2dSprite			Title;
	public UIDungeonChapter_Map	Map;

	private tk2dSpriteCollectionData	_spriteCollection;
	
	private float 	ScrollTime		= 0.1f;
	private bool 	_TweenCompleted	= false;
	private LinkedListNode<DungeonChapter> _chapter;
	
	private DungeonState	_queryState;
	#endregion

	#region Property
	/// <summary>
	/// Lazily taken from the first map node when it is a Bone or Key node, then cached; stays null
	/// when the map has no nodes or the first node is of another type.
	/// </summary>
	public tk2dSpriteCollectionData SpriteCollection{
		get{
			if(_spriteCollection == null && Map.Nodes.Count > 0){
				UIDungeonChapterNode_Base node = Map.Nodes[0];
				if(node.NodeType == UIDungeonChapterNodeType.Bone){
					_spriteCollection = (node as UIDungeonChapterNode_Bone).SpriteCollection;
				}
				else if(node.NodeType == UIDungeonChapterNodeType.Key){
					_spriteCollection = (node as UIDungeonChapterNode_Key).SpriteCollection;
				}
			}
			return _spriteCollection;
		}
	}

	public LinkedListNode<DungeonChapter> Chapter{
		get{
			return _chapter;
		}
	}
	#endregion

	#region Functions
	public void SetQuery(DungeonState queryState){
		_queryState	= queryState;
	}
	public void SetChapter(LinkedListNode<DungeonChapter> chapter){
		_chapter = chapter;
		// Nodes and stages are paired by position, so binding happens only when the chapter has
		// exactly as many stages as the map has nodes; otherwise nothing on the page changes.
		if(_chapter.Value.Count == Map.Nodes.Count){
			LinkedListNode<DungeonState> next = mySingleton<MyDungeonManager>.Instance.GetDungeonNext(_chapter.Value.Type);
			List<UIDungeonChapterNode_Base>.Enumerator nodeIterator = Map.Nodes.GetEnumerator();
			LinkedListNode<DungeonState> stateIterator = _chapter.Value.First;
			
			bool isCurrentActive	= false;
			bool isQueryActive		= false;
			
			while(nodeIterator.MoveNext()){
				nodeIterator.Current.SetNodeData(stateIterator);
				
				// Current Dungeon Arrow
				if(next == stateIterator){
					if(Map.Arrow != null){
						isCurrentActive	= true;
						Map.Arrow.SetActive(true);
						// The arrow is reparented onto the node and offset upward in the node's
						// local space, 40 for bone nodes and 60 for key nodes.
						Map.Arrow.transform.parent		= nodeIterator.Current.transform;
						switch(nodeIterator.Current.NodeType){
						case UIDungeonChapterNodeType.Bone:
							Map.Arrow.transform.localPosition = new Vector3(0f , 40f , 0f);
							break;
						case UIDungeonChapterNodeType.Key:
							Map.Arrow.transform.localPosition = new Vector3(0f , 60f , 0f);
							break;
						}
					}
				}
				
				
				if(stateIterator.Value == _queryState){
					if(Map.Hand != null){
						isQueryActive	= true;
						Map.Hand.gameObject.SetActive(true);
						Map.Hand.transform.parent		= nodeIterator.Current.transform;
						Map.Hand.transform.localPosition = Vector3.zero;
					}
				}
				
				stateIterator	= stateIterator.Next;
			}
			
			// Arrow and hand are hidden when no node matched, so a marker placed for a previous
			// chapter does not stay visible.
			if(Map.Arrow != null && !isCurrentActive){
				Map.Arrow.SetActive(false);
			}
			if(Map.Hand != null && !isQueryActive){
				Map.Hand.gameObject.SetActive(false);
			}
			
			// Chests whose ID has no entry in the chapter's chest states are reset to the locked
			// look.
			foreach(UIDungeonChapterChest chest in Map.Chests){
				if(_chapter.Value.ChestStates.ContainsKey(chest.ID)){
					chest.SetNodeData(_chapter.Value.ChestStates[chest.ID]);
				}
				else{
					chest.SetNodeData(null);
				}
			}
			
			nodeIterator.Dispose();
		}
		else{
		}
	}
	// Show
	public void Show(Vector3 start){
		// Resets the completion flag, puts the map at the start offset and makes the title
		// transparent, then kills running tweens on both so the new slide and fade start from
		// these values.
		_TweenCompleted	= false;
		Map.transform.localPosition	= start;
		Title.color					= new Color(1.0f, 1.0f, 1.0f, 0.0f);
		
		HOTween.Kill(Map.transform);
		HOTween.Kill(Title);
		HOTween.To(Map.transform, ScrollTime,
		           new TweenParms().Prop("localPosition", Vector3.zero).Ease(EaseType.Linear).OnComplete(OnShowComplete));
		HOTween.To(Title, ScrollTime, new TweenParms().Prop("color", Color.white));
	}
	/// <summary>
	/// Instant variant that stops tweens, jumps straight to the final position and colour, and
	/// marks the show as complete.
	/// </summary>
	public void Show(){
		HOTween.Kill(Map.transform);
		HOTween.Kill(Title);
		Map.transform.localPosition	= Vector3.zero;
		Title.color					= Color.white;
		OnShowComplete();
	}
	void OnShowComplete(){
		_TweenCompleted	= true;
	}
	public bool TweenCompleted{
		get{
			return _TweenCompleted;
		}
	}
	
	// Remove
	public void RemoveFromView(){
		Dispose();
		UIFactory.Instance.DestroyStageChapter(gameObject);
	}
	/// <summary>
	/// Slides the map to end and fades the title out; the page removes itself when the map tween
	/// finishes.
	/// </summary>
	public void Remove(Vector3 end){
		HOTween.Kill(Map.transform);
		HOTween.Kill(Title);
		HOTween.To(Map.transform, ScrollTime,
		           new TweenParms().Prop("localPosition", end).Ease(EaseType.Linear).OnComplete(RemoveFromView));
		HOTween.To(Title, ScrollTime,
		           new TweenParms().Prop("color", new Color(1.0f, 1.0f, 1.0f, 0.0f)));
	}
	
	// Dispose
	protected void Dispose(){
	}
	#endregion
	
}

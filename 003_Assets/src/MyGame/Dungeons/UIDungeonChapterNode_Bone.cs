/*
 * Implements a bone-style stage node that only swaps its body sprite to the locked, current or
 * passed name from the base class state hooks. It tags itself as a Bone node on awake so chapter
 * code can cast it.
 */
using UnityEngine;

public class UIDungeonChapterNode_Bone : UIDungeonChapterNode_Base {
	#region Fields
	public tk2dSpriteCollectionData SpriteCollection;
	public tk2dSprite	Body;	
	public string		Body_Locked;
	public string		Body_Current;
	public string		Body_Passed;
	#endregion
	
	#region Functions
	protected override void _Awake(){
		base._Awake();
		NodeType = UIDungeonChapterNodeType.Bone;
	}
	
	protected override void SetCurrent ()
	{
		if(Body != null){
			Body.SetSprite(Body_Current);
		}
	}
	
	protected override void SetLocked ()
	{
		if(Body != null){
			Body.SetSprite(Body_Locked);
		}
	}
	
	protected override void SetPassed ()
	{
		if(Body != null){
			Body.SetSprite(Body_Passed);
		}
	}
	#endregion
}

/*
 * Implements a key-style stage node that, besides swapping body sprites, shows a halo for Current
 * and Passed stages and a mini star row built on awake. DoSetNodeData updates the stars from the
 * stage record before the base class picks the state, and Update pulses the halo's alpha.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDungeonChapterNode_Key : UIDungeonChapterNode_Base {
	#region Fields
	public tk2dSpriteCollectionData SpriteCollection;
	public tk2dSprite		Body;
	public tk2dSprite		Halo;
	
	public string			Body_Locked;
	public string			Body_Unlocked;
	
	public string			Halo_Current;
	public string			Halo_Passed;

	private UIDungenMiniStars	_stars;

	Color 	_colorStep 		= new Color(0f, 0.0f, 0.0f, 0.002f);
	#endregion
	#region Functions
	protected override void _Awake(){
		base._Awake();
		NodeType = UIDungeonChapterNodeType.Key;
		_stars	= UIFactory.Instance.CreateDungeonMiniStars(UIDungeonMiniStarType.Normal);
		_stars.transform.parent			= transform;
		_stars.transform.localPosition	= Vector3.zero; 
	}

	protected override void DoSetNodeData (LinkedListNode<DungeonState> data)
	{
		if(data.Value.dungeonState != null){
			_stars.SetStars(data.Value.dungeonState.star);
			_stars.gameObject.SetActive(true);
		}
		else{
			_stars.gameObject.SetActive(false);
		}
		base.DoSetNodeData(data);
	}

	protected override void SetCurrent ()
	{
		if(Body != null){
			Body.SetSprite(Body_Unlocked);
		}
		if(Halo != null){
			Halo.gameObject.SetActive(true);
			Halo.SetSprite(Halo_Current);
		}
	}
	
	protected override void SetLocked ()
	{
		if(Body != null){
			Body.SetSprite(Body_Locked);
		}
		if(Halo != null){
			Halo.gameObject.SetActive(false);
		}
	}
	
	protected override void SetPassed ()
	{
		if(Body != null){
			Body.SetSprite(Body_Unlocked);
		}
		if(Halo != null){
			Halo.gameObject.SetActive(true);
			Halo.SetSprite(Halo_Passed);
		}
	}
	
	void Update(){
		if(Halo != null && Halo.gameObject.activeInHierarchy){
			// Alpha moves by 0.002 per frame, and the step flips sign when alpha reaches 1 going
			// up or 0 going down, so each fade takes about 500 frames.
			Halo.color			+= _colorStep;
			if((Halo.color.a >= 1.0f && _colorStep.a > 0.0f) || 
				(Halo.color.a <= 0.0f && _colorStep.a < 0.0f)){
					_colorStep.a	= -_colorStep.a;
			}
		}
	}
	#endregion
}

/*
 * Draws a chest marker on a chapter map from a DungeonChestState. SetNodeData maps the state to a
 * Locked, Current or Passed look; a missing state shows Locked, and None is drawn as Passed. In
 * the Current state the closed body is hidden and a looping chest effect is shown in its place.
 * Clicking it plays the effect once, and when that ends the dungeon controller is asked to open
 * the chest. Clicking a locked chest of Elite type or above opens a tip listing its awards.
 */
using UnityEngine;

public class UIDungeonChapterChest : AbstractUIBase {

	#region Fields
	public int						ID				= 0;
	public DungeonChapterChestType	ChestType;
	
	public tk2dSpriteCollectionData SpriteCollection;
	public tk2dSprite	Body;
	public tk2dSprite	Halo;
	
	public string					Body_Locked;
	public string					Body_Current;
	public string					Body_Passed;
	
	public string					Halo_Current;
	public string					Halo_Passed;
	
	private UIDungeonChapterNodeState	_state;

	public tk2dUIItem UIItem;
	private DungeonChestState	_data;
	
	private UIEffect			_effect;

	private ChapterChestTips		_tips;
	
	Color 	_colorStep 		= new Color(0f, 0.0f, 0.0f, 0.002f);
	private bool				_opening			= false;
	#endregion
	
	
	#region Functions
	public void SetNodeData(DungeonChestState data){
		_data		= data;
		// Clears the opening flag so a rebind does not leave clicks blocked.
		_opening	= false;
		if(_data != null){
			// The raw state value is cast straight to the node-state enum, so their numeric values
			// must line up.
			SetState((UIDungeonChapterNodeState)_data.state);
		}	
		else{
			SetState(UIDungeonChapterNodeState.Locked);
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
		// The click handler is attached only when the item is looked up here; an item already
		// assigned in the inspector gets no handler from this method.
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
		if(_data != null){
			// A chest only gains an effect in SetCurrent, so without one the click can at most
			// show award tips, and the method returns here either way.
			if(_effect == null){
				if(_state == UIDungeonChapterNodeState.Locked){
					if(ChestType >= DungeonChapterChestType.Elite){
						// The tip is created once per chest and kept; the award arrays are cloned
						// so the tip cannot alter the chest config.
						if(_tips == null){
							_tips	= UIFactory.Instance.CreateTipInstance<ChapterChestTips>(TipsType.tip_ChapterChest);
							Camera cam				= tk2dUIManager.Instance.GetUICameraForControl(_tips.gameObject);
							_tips.transform.position	= cam.transform.position;
						}
						DungeonChestConfig chestConfig	= (_data as DungeonChestState).config;
						AwardData data		= new AwardData() 
						{
							goods_tid	= (int[])chestConfig.goods_tid.Clone(),
							goods_num	= (int[])chestConfig.goods_num.Clone(),
						};
						_tips.Show();
						_tips.SetAwards(data);
					}
				}
				return;
			}
			
			if(_state == UIDungeonChapterNodeState.Current){
				// _opening blocks repeated clicks while the open effect plays; SendOpen resets it.
				if(_opening == false){
					_opening	= true;
					_effect.Play(transform, Vector3.zero, 1, SendOpen);
				}
			}
		}
	}
	
	void SendOpen(UIEffect effect){
		_opening	= false;
		mySingleton<MyNetManager>.Instance.dungeonController.ChestOpen(_data.config.id);
	}
	
	protected virtual void SetPassed(){
		if(Body != null){
			if(!string.IsNullOrEmpty(Body_Passed)){
				Body.gameObject.SetActive(true);
				Body.SetSprite(Body_Passed);
			}
		}
		if(_effect != null){
			_effect.Destroy();
			_effect = null;
		}
	}
	protected virtual void SetLocked(){
		if(Body != null){
			if(!string.IsNullOrEmpty(Body_Locked)){
				Body.gameObject.SetActive(true);
				Body.SetSprite(Body_Locked);
			}
		}
		if(_effect != null){
			_effect.Destroy();
			_effect = null;
		}
	}
	protected virtual void SetCurrent(){
		if(Body != null){
			if(!string.IsNullOrEmpty(Body_Current)){
				Body.SetSprite(Body_Current);
				Body.gameObject.SetActive(false);
				
				if(_effect == null){
					_effect	= UIFactory.Instance.CreateUIEffect(UIEffectType.dungeon_chest);
				}
				// Elite and higher chests show the effect at full size, others at half scale in x
				// and y.
				_effect.transform.localScale	= (ChestType >= DungeonChapterChestType.Elite) ? Vector3.one : new Vector3(0.5f, 0.5f, 1.0f);
				_effect.Play(transform, Vector3.zero, 0);
			}
		}
	}
	
	public DungeonChestState Data{
		get{
			return _data;
		}
	}
	#endregion
	
}

/*
 * Shows the result of opening a treasure chest. SetChestResult stores the server message, and
 * ShowChestResult (run at once if the popup is active, otherwise on activation) sets the cost
 * label, shuffles the goods and lays them out in a grid. It also queues one fly-out tween per item
 * in a shared Sequence and creates the chest effect for the box id. ShowChest moves the effect
 * into place after ChestEffectDelay and then calls ShowItems, which plays the Sequence; when the
 * Sequence completes, ShowButtons reveals the buttons. A hero card pauses the Sequence, and after
 * a deactivation _isPaused makes the next activation resume the Sequence rather than rebuild it.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;

public class UIChestOpen : UIPopBase,ITutorialActivator
{

	public UIChestGoodsItem Prefab_Item;
	public GameObject ButtonContainer;
	public GameObject EffectContainer;
	public GameObject ItemContainer;
	public tk2dUIItem ButtonOncemore;
	public tk2dUIItem ButtonClose;
	public TextMesh ButtonOncemoreText;
	public TextMesh ButtonCloseText;
	public tk2dSprite CostIcon;
	public TextMesh Cost;

	public Vector3 EffectEndPosition;
	/// <summary>
	/// Indexed by box id minus one (box 1 uses element 0, box 2 uses 1, box 3 uses 2); the chosen
	/// one replaces the effect's first bone-animation material.
	/// </summary>
	public Material[] Materials;  //恢复物品的材质

	public tk2dBaseSprite Mask; //蒙版
	/// <summary>
	/// Last open result; ShowChestResult drains its goods_type_list while shuffling, so the list is
	/// empty after the first display.
	/// </summary>
	private proto.m_goods_treasurebox_open_toc _message;

	private readonly List<UIChestGoodsItem> _goodslist =new List<UIChestGoodsItem>();

	private ChestConfig _chestConfig;
	private Sequence _sequence;
	private UIEffect _uiEffect;

	public float ChestEffectDelay = 2.0f;

	private bool _isEffectShowing = false; //是否正在显示开宝箱的动画

	/// <summary>
	/// Set on deactivation and cleared on resume or Dispose; _OnActived uses it to choose between
	/// resuming the existing Sequence and rebuilding everything from _message.
	/// </summary>
	private bool _isPaused = false;

	protected override void _Awake ()
	{
		ButtonOncemore.OnClick += OpenOncemore;                     //再来一次
		ButtonClose.OnClick += Close;
		ButtonCloseText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("system_close");
	}

	protected override void _OnActived()
	{
		// After a deactivation the built items and Sequence are kept, so only the paused animation
		// is resumed.
		if (_isPaused)
		{
			ContinueToShowEffect();
		}
		else
		{
			ShowChestResult();
		}
		mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
	}

	protected override void _OnDeactived()
	{
		// The Sequence keeps its position, and ContinueToShowEffect resumes from there on the next
		// activation.
		_isPaused = true;
		mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
	}

	protected override void _SetClose()
	{
		RemoveFromView();
		// Requests the backpack goods list from the network controller after the popup is removed.
		mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
	}

	protected override void _SetShow()
	{
	}

	public override void Dispose ()
	{
		// Reset so that a reused instance does a full rebuild on its next activation.
		_isPaused = false;
		base.Dispose ();
		Clear ();
		mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
	}

	protected override void _OnMaskClick()
	{
	}

	/// <summary>
	/// 再次打开宝箱事件
	/// </summary>
	private void OpenOncemore ()
	{
		// Repeats the last draw with the same box id and count; before any result has arrived the
		// button does nothing.
		if(_message!=null)
		{
			//发送协议
			mySingleton<MyNetManager>.Instance.goodsController.ChestDrawLottery(_message.box_id,_message.times);
		}
	}

	/// <summary>
	/// 设置宝箱抽取结果
	/// </summary>
	public void SetChestResult (proto.m_goods_treasurebox_open_toc message)
	{
		_message = message;

		// When inactive, the display is deferred to _OnActived, which calls ShowChestResult.
		if(IsActived)
		{
			ShowChestResult();
		}
	}

	private void Clear ()
	{
		// The Sequence is killed before the items it animates are destroyed, and per-item tweens
		// are killed as well.
		if (_sequence != null) 
		{
			_sequence.Kill();
			_sequence=null;
		}

		if (_uiEffect != null)
		{
			Destroy(_uiEffect.gameObject);
			_uiEffect=null;
		}

		foreach (var item in _goodslist) 
		{
			HOTween.Kill(item.transform);
			Destroy(item.gameObject);
		}
		_goodslist.Clear ();
	}

	/// <summary>
	/// 展示宝箱抽取结果
	/// </summary>
	private void ShowChestResult()
	{
		if(_message==null)
			return;
		
		Clear ();
		
		// The mask starts fully transparent, and a delayed tween later fades it to 0.45 alpha.
		HOTween.Kill (Mask);
		Mask.color = new Color (1, 1, 1, 0);
		// 得到 宝箱价格和货币类型
		_chestConfig = mySingleton<MyChestManager>.Instance.GetChestConfig (_message.box_id);

		// The sprite name is built from the integer value of the price type, for example
		// "money_icon_2".
		CostIcon.SetSprite ("money_icon_" + (int)_chestConfig.price_type);

		if (_message.times == 1)
		{
			// For box 3 the single price depends on today's open count, clamped to the last entry;
			// with four prices and today_times 7, index min(3,7)=3 is used.
			if(_message.box_id== 3)
			{
				proto.t_goods_treasurebox_info info = _message.box_info.Find(m=>m.box_id==_message.box_id);
				// If no info matches, Cost and the button text keep whatever they showed before.
				if(info!=null)
				{
					Cost.text = _chestConfig.price_one[Mathf.Min(_chestConfig.price_one.Length-1,info.today_times)].ToString();
					ButtonOncemoreText.text = mySingleton<MyLanguageManager>.Instance.GetSysText ("chest_once_more");
				}
			}
			else
			{
				Cost.text = _chestConfig.price_one[0].ToString();
				ButtonOncemoreText.text = mySingleton<MyLanguageManager>.Instance.GetSysText ("chest_once_more");
			}
		}
		else
		{
			// Any times value other than 1 shows the ten-draw price and text.
			Cost.text = _chestConfig.price_ten.ToString();
			ButtonOncemoreText.text = mySingleton<MyLanguageManager>.Instance.GetSysText ("chest_10times_more");
		}

		ButtonContainer.SetActive(false);
		ItemContainer.SetActive(false);
		EffectContainer.SetActive (true);

		// The count is captured here because the shuffle below empties the source list.
		int num = _message.goods_type_list.Count;

		//随机化物品排序
		List<proto.p_goods_type_list> goodslist = new List<proto.p_goods_type_list>();

		// Random draw without replacement: each pass moves one randomly chosen entry from the
		// message list into goodslist.
		while (_message.goods_type_list.Count>0) 
		{
			int index = Random.Range(0,_message.goods_type_list.Count);
			goodslist.Add(_message.goods_type_list[index]);
			_message.goods_type_list.RemoveAt(index);
		}

		bool isSerted = false;
		Vector2 itemSize = new Vector2 ();
		Vector2 gap = new Vector2 (10, 10);
		// Columns are 1 for one item, equal to the count for 2 to 5 items, and 5 beyond that; 10
		// items give 5 columns and 2 rows.
		int horizontalNum = 1;
		if (num > 5)
		{
			horizontalNum = 5;
		}
		else if (num > 1)
		{
			horizontalNum=num;
		}

		Vector3 offsetStart = new Vector3(0,0);
		// Converts EffectEndPosition from EffectContainer space into ItemContainer space and lifts
		// it 80 units, so items appear to leave the chest.
		Vector3 effectStartPosition = ItemContainer.transform.InverseTransformPoint (EffectContainer.transform.TransformPoint (this.EffectEndPosition));
		effectStartPosition.y += 80.0f;

		// The Sequence is not played here; ShowItems starts it, and its completion calls
		// ShowButtons.
		_sequence = new Sequence(new SequenceParms().OnComplete(ShowButtons).UpdateType(UpdateType.Update));

		// The mask fade waits twice ChestEffectDelay, which is 4 seconds with the default of 2.
		HOTween.To (Mask,0.5f,new TweenParms().Prop("color",new Color(1,1,1,0.45f)).Delay(ChestEffectDelay*2));

		for (int i=0;i<num;++i) 
		{
			UIChestGoodsItem uiitem = Instantiate(Prefab_Item) as UIChestGoodsItem;

			// The cell size comes from the first instance; for an even count the grid origin
			// shifts two cells left and half a row up.
			if(isSerted==false)
			{
				isSerted=true;
				itemSize = uiitem.Size;

				if(num%2==0)
				{
					offsetStart.Set(-(itemSize.x+gap.x)*2,(itemSize.y+gap.y)/2,0);
				}
			}

			uiitem.transform.parent = ItemContainer.transform;
			uiitem.EffectStartPosition = effectStartPosition;
			// Column is i % horizontalNum and row is i / horizontalNum (integer division); with 5
			// columns, i=7 lands in column 2, row 1.
			uiitem.EffectEndPosition = new Vector3 (Mathf.Floor (i%horizontalNum) * (itemSize.x+gap.x), -Mathf.Floor (i/horizontalNum) * (itemSize.y+gap.y), 0)+offsetStart;
			uiitem.transform.localPosition = effectStartPosition;
			uiitem.transform.localScale = Vector3.zero;
			uiitem.SetData(goodslist[i]);
			_goodslist.Add(uiitem);
			// Each 0.25 s tween is appended, so items fly out one after another; the item is
			// passed to OnItemStep as its parameter.
			_sequence.Append(HOTween.To(uiitem.transform,0.25f,new TweenParms().Prop("localPosition",uiitem.EffectEndPosition)
			                            .Prop("localScale",Vector3.one).Ease(EaseType.EaseOutQuint).OnComplete(OnItemStep,uiitem).UpdateType(UpdateType.Update)));

		}


		// Only box ids 1 to 3 create an effect; any other id leaves _uiEffect null, so ShowChest
		// starts nothing and the Sequence is never played.
		switch (_message.box_id) 
		{
		case 1:
		//银宝箱
			_uiEffect = UIFactory.Instance.CreateUIEffect(UIEffectType.chest_open1);
			_uiEffect.Effects_BoneAnimation.boneAnim.SwapMaterial(_uiEffect.Effects_BoneAnimation.boneAnim.mMaterials[0],Materials[0]);
			_uiEffect.Play(EffectContainer.transform,Vector3.zero,0);
			break;
		case 2:
			_uiEffect = UIFactory.Instance.CreateUIEffect(UIEffectType.chest_open2);
			//金宝箱
			_uiEffect.Effects_BoneAnimation.boneAnim.SwapMaterial(_uiEffect.Effects_BoneAnimation.boneAnim.mMaterials[0],Materials[1]);
			_uiEffect.Play(EffectContainer.transform,Vector3.zero,0);
			break;
		case 3:
			
			_uiEffect = UIFactory.Instance.CreateUIEffect(UIEffectType.chest_open3);
			//钻石宝箱
			_uiEffect.Effects_BoneAnimation.boneAnim.SwapMaterial(_uiEffect.Effects_BoneAnimation.boneAnim.mMaterials[0],Materials[2]);
			_uiEffect.Play(EffectContainer.transform,Vector3.zero,1);
			break;
		}
		ShowChest ();
	}

	private void ShowChest ()
	{
		if (_uiEffect != null)
		{
			// After ChestEffectDelay the effect slides to EffectEndPosition in 0.3 s, then
			// ShowItems begins the item animation.
			HOTween.To (_uiEffect.transform,0.3f,new TweenParms().Prop("localPosition",EffectEndPosition).Delay(ChestEffectDelay).OnComplete(ShowItems));
		}
	}

	private void ShowItems ()
	{
		ItemContainer.SetActive (true);
		_sequence.Play ();

		// Items whose fly-out has not completed are forced back to zero scale, so they stay hidden
		// until their turn.
		_goodslist.ForEach (item => {
			if(!item.EffectEnd)
			{
				item.transform.localScale=Vector3.zero;
			}
		});
	}

	private void OnItemStep(TweenEvent e)
	{
		// The parameter array holds the item passed to OnComplete when its tween was appended.
		UIChestGoodsItem item = ((object[])e.parms) [0] as UIChestGoodsItem;
		item.EffectEnd = true;

		// A hero card pauses the Sequence and queues a card display model; the remaining items
		// wait until ContinueToShowEffect plays the Sequence again.
		if (item.Goods.Config.type == GoodsType.HeroCard) 
		{
			_sequence.Pause();
			mySingleton<MyModelManager>.Instance.AddModel(new model.HeroCardShowModel()
			{
				HeroCardGoods=item.Goods
			}, false);
		}
	}

	private void ContinueToShowEffect ()
	{
		_isPaused = false;
		_sequence.Play ();
		_goodslist.ForEach (item => {
			if(!item.EffectEnd)
			{
				item.transform.localScale=Vector3.zero;
			}
		});
	}

	private void ShowButtons()
	{
		ButtonContainer.SetActive (true);
	}

	#region ITutorialActivator implementation

	public TutorialActivatorID ActivatorID {
		get {
			return TutorialActivatorID.ChestOpen;
		}
	}

	/// <summary>
	/// If the first configured trigger is unfinished, registers a UI trigger on the close button;
	/// it returns true in both cases.
	/// </summary>
	public bool ActiveTutorialUI (TutorialConfig config, TutorialEvent e)
	{
		if (mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger (config.items [0]) == false) {
			var trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI> (TutorialTriggerType.UI);
			trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig (config.items [0]);

			trigger.UIItem = ButtonClose;

			mySingleton<MyTutorialManager>.Instance.RegisterTrigger (trigger);
			return true;
		}

		return true;

	}

	public void DeactiveTutorialUI ()
	{
	}

	#endregion



}

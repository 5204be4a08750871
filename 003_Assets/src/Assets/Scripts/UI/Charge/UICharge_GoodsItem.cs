/// <summary>
/// Shows one goods icon in a grid and attaches a goods tip, created lazily once and placed 45 units
/// above the item, refreshed with the node's config on each DoSetData.
/// </summary>
public class UICharge_GoodsItem : UIGridItem
{
	public UIGoodsItem Icon;


	private GoodsTips _tips;
	private void Awake()
	{
		GetTips().Register(Icon.UIItem);
	}


	private GoodsTips GetTips()
	{
		if (_tips == null)
		{
			_tips = UIFactory.Instance.CreateTipInstance<GoodsTips>(TipsType.tip_Goods);
			_tips.transform.parent = transform;
			_tips.transform.localPosition = new UnityEngine.Vector3(0f, 45f, 0f);
		}
		return _tips;
	}

	protected override void DoSetData(IGridDataHolder data)
	{
		GoodsNode node = data as GoodsNode;

		if (node != null)
		{
			Icon.SetData(node);
			GetTips().SetData(node.Config);
		}
	}
}

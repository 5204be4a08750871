/*
 * Charge shop page that activates itself and refreshes on show, filling its grid from the charge
 * manager's charge shop list whenever the sub UI refreshes.
 */
using System.Collections.Generic;

public class UICharge_Main : UISubBase
{
	public GridLayout Content;
	

	
	readonly List<IGridDataHolder> _list = new List<IGridDataHolder>();
	


	protected override void _SetShow()
	{
		base._SetShow();
		gameObject.SetActive(true);
		Refresh();
	}

	protected override void _SetHide()
	{
		base._SetHide();
		gameObject.SetActive(false);
	}

	protected override void _RefreshSubUI()
	{
		base._RefreshSubUI();
        Content.SetData(mySingleton<MyChargeManager>.Instance.GetChargeShopList());
	}
}

/*
 * Hides the tip when its mask item is clicked; subclasses keep this only if their _Awake calls
 * base._Awake.
 */
using UnityEngine;

public class FloatingTips : TipBase
{
	public tk2dUIItem MaskUIItem;

	protected override void _Awake()
	{
		MaskUIItem.OnClick += OnMaskClick;
	}

	private void OnMaskClick()
	{
		Hide();
	}
}

/*
 * Popup that steps through the queued skill-unlock notices. Each press anywhere shows the next
 * entry, and the popup closes once the queue is empty.
 */
using UnityEngine;

public class UIHeroSkillUnlock : UIPopBase {
	
	public UIHeroSkillUnlockItem UnlockItem;

	protected override void _OnActived ()
	{
		base._OnActived ();
		tk2dUIManager.Instance.OnAnyPress += OnAnyPress;
		// Called once at once so the first entry appears without a press; an empty queue closes
		// the popup immediately.
		OnAnyPress();
	}

	private void OnAnyPress ()
	{
		HeroSkillUnlockData _info = null;
		if (MyHeroManager.Instance.SkillUnlockDataList.Count > 0) {
			_info = MyHeroManager.Instance.SkillUnlockDataList.Dequeue();
			UnlockItem.SetData(_info);
		}else {
			Close();
		}
	}

	protected override void _OnDeactived ()
	{
		base._OnDeactived ();
		tk2dUIManager.Instance.OnAnyPress -= OnAnyPress;	
	}

	public override void Dispose ()
	{
		base.Dispose ();
		tk2dUIManager.Instance.OnAnyPress -= OnAnyPress;	
	}


	/// <summary>
	/// Left empty, so a mask click does nothing beyond the press already handled by OnAnyPress.
	/// </summary>
	protected override void _OnMaskClick ()
	{
		 
	}
}

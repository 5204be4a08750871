/*
 * Lists special dungeon items and refreshes each one on every activation, closing on a mask click.
 * Its timer counters get a localized cooldown format once, in _Awake.
 */
using proto;
using UnityEngine;

/// <summary>
/// UI material dungeon.
/// </summary>
public class UIMaterialDungeon : UIPanelBase
{	
	public UIDungeonSpecItem[] Items;
	public tk2dUIItem ButtonIntro;
	public UITimerCounter[] TimerCounters;

	protected override void _Awake ()
	{
		base._Awake ();
		ButtonIntro.OnClick+=OnIntroClick;
		
		foreach (var item in TimerCounters) {
			item.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("dungeon_coolingdown");
		}
	}

	private void OnIntroClick ()
	{
	}

	protected override void _OnMaskClick ()
	{
		base._OnMaskClick ();
		Close ();
	}


	protected override void _OnActived ()
	{
		base._OnActived ();
		
		foreach (var item in Items) {
			item.Refresh ();
		}
	}
}

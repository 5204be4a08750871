/*
 * Blacklist popup that empties its grid when shown. Once the show transition completes, it fills
 * the grid from the chat manager's blacklist and shows the entry count through a localized format.
 */
using UnityEngine;

public class UIChatBlacklist : UIPopBase
{
	public tk2dUIItem CloseButton;
	public GridLayout Content;
	public TextMesh Count;

	protected override void _Awake()
	{
		base._Awake();
		CloseButton.OnClick += Close;
	}

	protected override void _SetShow()
	{
		base._SetShow();
		Content.Clear();
	}

	protected override void _SetShowComplete()
	{
		base._SetShowComplete();
		SetBlacklist();
	}

	public void SetBlacklist()
	{
        Content.SetData(mySingleton<MyChatManager>.Instance.GetBlacklist());
		Count.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_blacklist_limit"), mySingleton<MyChatManager>.Instance.GetBlacklist().Count);
	}
}

/*
 * Lists the player's mail in a grid popup: activation copies the mail manager's list into the
 * grid, and deactivation empties both the list and the grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIMailbox : UIPopBase
{
	public GridLayout Content;
	public tk2dUIItem ButtonClose;
	public TextMesh Title;

	/// <summary>
	/// Reused buffer for the grid, cleared before each fill so mails are not listed twice.
	/// </summary>
	private readonly List<IGridDataHolder> _listData = new List<IGridDataHolder>();

	protected override void _Awake ()
	{
		base._Awake();
		ButtonClose.OnClick += Close;
		Title.text=mySingleton<MyLanguageManager>.Instance.GetSysText("mail_title");
	}

	protected override void _OnActived ()
	{
		base._OnActived ();
		UpdateMailbox();
	}

	protected override void _OnDeactived ()
	{
		base._OnDeactived ();
		_listData.Clear ();
		Content.SetData (_listData);
	}

	public void UpdateMailbox()
	{
		_listData.Clear();
		List<MailItem> mailList=mySingleton<MyMailManager>.Instance.GetMailList();
		foreach(MailItem item in mailList)
		{
			_listData.Add(item);
		}
		Content.SetData (_listData);
	}
}

/*
 * Grid cell for one mail: DoSetData fills the read state, icon, title, sender and date from a
 * MailItem, and a click opens the content popup for that mail.
 */
using UnityEngine;

public class UIMailboxItem : UIGridItem
{
	public GameObject Read;
	public GameObject Unread;
	public tk2dUIItem UIItem;
	public TextMesh Title;
	public TextMesh Sender;
	public TextMesh SendDate;
	public tk2dSprite Icon;
	public tk2dSprite Color;
	
	private MailItem _data = null;
	
	void Awake()
	{
		UIItem.OnClick += OnUIClick;
	}
	
	protected override void DoSetData (IGridDataHolder data)
	{
		// Data that is not a MailItem leaves the cell unchanged.
		_data = data as MailItem;
		if(_data==null)
			return;
		if(_data.HasRead())
		{
			Read.SetActive(true);
			Unread.SetActive(false);
		}else{
			Read.SetActive(false);
			Unread.SetActive(true);
		}
		// An icon appears only when the first attachment's goods id is at least 100, and the frame
		// then follows that goods' color; otherwise frame 1 is used.
		if(_data.HasAttachments() && _data.content.mail_goods.Count>0 &&
		   _data.content.mail_goods[0].goods_tid >= 100)
		{
			Icon.gameObject.SetActive(true);
			GoodsConfig config = MyGoodsManager.Instance.GetGoodsConfig(_data.content.mail_goods[0].goods_tid);
			Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(), "Item"+config.icon);
			Color.SetSprite("equip_frame_"+(int)config.color);
		}else{
			Color.SetSprite("equip_frame_"+1);
			Icon.gameObject.SetActive(false);
		}
		Title.text=_data.content.title;
		Sender.text=string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("mail_sender"),_data.content.from);
		// The localized date format receives month, day and year, in that order.
		SendDate.text=string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("mail_datetime"),_data.SendDateTime.Month,_data.SendDateTime.Day,_data.SendDateTime.Year);
	}
	
	private void OnUIClick()
	{
		// SetMailContent runs right after ShowUI, so the mail is stored before the popup's show
		// tween finishes and fills it.
		UIMailboxContent ui=mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_MailboxContent) as UIMailboxContent;
		ui.SetMailContent(_data);
	}
}

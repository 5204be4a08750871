/*
 * Shows one mail in a scrollable popup with an optional column of award rows. A list item calls
 * SetMailContent, which stores the mail, sets the button label, hides the content and asks the
 * server to mark an unread mail as read. The text and awards are filled only when the show tween
 * completes. The single button claims attachments when there are any and then closes; award rows
 * come from UIFactory and go back to it when the next mail's awards are built.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIMailboxContent : UIPopBase
{
	public TextMesh Title;
	public TextMesh Content;
	public tk2dUIScrollableArea ScrollableArea;
	public UISortingLayerSetup AwardSortingSetup;
	public GameObject Attachments;
	public tk2dSlicedSprite AttachmentBg;
	public TextMesh Attachments_Label;
	public TextMesh ButtonLabel;
	public GameObject MailContent;
	public tk2dUIItem Button;
	
	private MailItem _data = null;
	/// <summary>
	/// Vertical step between award rows, set once from a row's height plus 15 and then kept for
	/// later mails.
	/// </summary>
	private float _firstSize = 0;

	private readonly List<UIAwardItems> _awardItems = new List<UIAwardItems> ();

	void Awake()
	{
		Button.OnClick+=OnButtonClick;
		Attachments_Label.text=mySingleton<MyLanguageManager>.Instance.GetSysText("mail_attachments");
	}

	private void OnButtonClick()
	{
		// The attachment request is sent before closing; with no attachments the button only
		// closes.
		if(_data!=null && _data.HasAttachments())
		{
			mySingleton<MyNetManager>.Instance.mailController.GetAttachments(_data.content.id);
		}
		Close ();
	}

	public void SetMailContent(MailItem data)
	{
		_data=data;
		// A null mail leaves the labels as they were, and _SetShowComplete then only clears the
		// content.
		if(_data==null)
			return;
		if(_data.HasAttachments())
		{
			ButtonLabel.text=mySingleton<MyLanguageManager>.Instance.GetSysText("mail_receive");
		}else{
			ButtonLabel.text=mySingleton<MyLanguageManager>.Instance.GetSysText("system_close");
		}
		ClearContent();
		if(!_data.HasRead())
		{
			mySingleton<MyNetManager>.Instance.mailController.ReadMail(_data.content.id);
		}
	}

	protected override void _SetShowComplete ()
	{
		if(_data!=null)
		{
			MailContent.SetActive(true);
			// The mail body is unescaped, split on newlines and passed with 36 to
			// StringUtil.WarpWord.
			Content.text=StringUtil.WarpWord(System.Text.RegularExpressions.Regex.Unescape(_data.content.content).Split('\n'),36);
			Title.text=_data.content.title;
			if(_data.HasAttachments())
			{
				Attachments.SetActive(true);
				SetAwards(_data.content);
				// Places the attachments 10 below the text's bottom, e.g. text at y -20 with
				// height 100 puts them at -130.
				Attachments.transform.localPosition=new Vector3(Attachments.transform.localPosition.x,
				                                                Content.transform.localPosition.y-Content.renderer.bounds.size.y-10f,0);
				// Background height covers the rows: 3 rows with a step of 95 and the row
				// container at y -40 give 95*3+40+10 = 335.
				AttachmentBg.dimensions=new Vector2(AttachmentBg.dimensions.x,
				                                    _firstSize*_awardItems.Count-AwardSortingSetup.transform.localPosition.y+10f);
				// Scroll length runs to the background's bottom plus 10, e.g. 130 + 335 + 10 =
				// 475.
				ScrollableArea.ContentLength=-Attachments.transform.localPosition.y+AttachmentBg.dimensions.y+10f;
			}else{
				Attachments.SetActive(false);
				// Without attachments the scroll length ends 10 below the text.
				ScrollableArea.ContentLength=-Content.transform.localPosition.y+Content.renderer.bounds.size.y+10f;
			}
		}else{
			ClearContent();
		}
	}

	private void ClearContent()
	{
		MailContent.SetActive(false);
		// Scroll returns to the top so a new mail does not open at the previous position.
		ScrollableArea.Value=0;
	}

	public void SetAwards (proto.t_mail_one mailItem){
		ClearAwards ();
		UIAwardItems lastItem = null;

		// Copies the mail's coin, gold and goods into AwardData, with goods ids and counts in
		// parallel arrays.
		int num = mailItem.mail_goods.Count;
		
		AwardData m_awardData;
		m_awardData = new AwardData ();
		m_awardData.coin = mailItem.coin;
		m_awardData.gold = mailItem.gold;
		
		m_awardData.goods_tid = new int[num];
		m_awardData.goods_num = new int[num];
		
		if (num > 0) {
			for (int i = 0; i < num; i++) {
				
				proto.t_mail_goods_one goods = mailItem.mail_goods[i];
				int goods_tid = goods.goods_tid;
				int goods_num = goods.goods_num;
				
				m_awardData.goods_tid [i] = goods_tid;
				m_awardData.goods_num [i] = goods_num;
			}
		}

		// Runs before any row is built; arena coin, tower coin and power are not assigned in this
		// method and are read after this call.
		m_awardData.ConvertGoodsToMoney ();

		// Rows stack in a fixed order of coin, gold, arena coin, tower coin, energy, then goods,
		// and each is added to _awardItems so ClearAwards can release it.
		if (m_awardData.coin > 0) {

			lastItem = AddAwards (lastItem, AwardItemType.awardsmall_coin);
			lastItem.Icon.SetSprite (AwardItemType.awardsmall_coin.ToString ());
			lastItem.Count.text = "x" + mailItem.coin;

			lastItem.Layout ();
			_awardItems.Add(lastItem);
		}

		if (m_awardData.gold > 0) {

			lastItem = AddAwards (lastItem, AwardItemType.awardsmall_gold);
			lastItem.Icon.SetSprite (AwardItemType.awardsmall_gold.ToString ());
			lastItem.Count.text = "x" + mailItem.gold;

			lastItem.Layout ();
			_awardItems.Add(lastItem);
		}

		if (m_awardData.arena_coin > 0) {

			lastItem = AddAwards (lastItem, AwardItemType.awardsmall_arenacoin);
			lastItem.Icon.SetSprite (AwardItemType.awardsmall_arenacoin.ToString ());
			lastItem.Count.text = "x" + m_awardData.arena_coin;

			lastItem.Layout ();
			_awardItems.Add(lastItem);
		}
		if (m_awardData.tower_coin > 0) {

			lastItem = AddAwards (lastItem, AwardItemType.awardsmall_towercoin);
			lastItem.Icon.SetSprite (AwardItemType.awardsmall_towercoin.ToString ());
			lastItem.Count.text = "x" + m_awardData.tower_coin;

			lastItem.Layout ();
			_awardItems.Add(lastItem);
		}
		if (m_awardData.power > 0) {

			lastItem = AddAwards (lastItem, AwardItemType.awardsmall_energy);
			lastItem.Icon.SetSprite (AwardItemType.awardsmall_energy.ToString ());
			lastItem.Count.text = "x" + m_awardData.power;

			lastItem.Layout ();
			_awardItems.Add(lastItem);
		}
		for (int i = 0; i < num; i++) {
			int goods_tid = m_awardData.goods_tid [i];
			int goods_num = m_awardData.goods_num [i];
			// Goods with a zero id or a zero count get no row.
			if (goods_tid > 0 && goods_num > 0) {

				lastItem = AddAwards (lastItem, AwardItemType.awardsmall_goods);
				lastItem.Count.text = "x" + goods_num;
				GoodsNode goodsData =new GoodsNode();
				lastItem.GoodsIcon.SetData(goodsData.Init(1, goods_tid, goods_num, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(goods_tid), -1));

				lastItem.Layout ();
				_awardItems.Add(lastItem);
			}
		}
		
		// Runs once, after every row has been parented under the setup object.
		AwardSortingSetup.UpdateLayers ();
	}
	
	/// <summary>
	/// Parents a new row under the award container and places it one step below the previous row,
	/// or at the origin when it is the first. E.g. a row height of 80 gives a step of 95, so the
	/// third row sits at y -190.
	/// </summary>
	private UIAwardItems AddAwards (UIAwardItems lastItem, AwardItemType type){
		UIAwardItems item = UIFactory.Instance.CreateAwardItem (type);
		item.transform.parent = AwardSortingSetup.transform;
		if (lastItem != null) {
			Vector3 pos = lastItem.transform.localPosition;
			if(_firstSize<=0){
				_firstSize=lastItem.Size.y+15f;
			}
			pos.y -= _firstSize;
			
			item.transform.localPosition = pos;
		} else {
			item.transform.localPosition = Vector3.zero;
		}
		item.transform.localScale = Vector3.one;
		
		return item;
	}
	
	private void ClearAwards (){
		// Rows go back through UIFactory before the list is emptied.
		foreach (UIAwardItems item in _awardItems) {
			UIFactory.Instance.DestroyAwardItem(item);
		}
		_awardItems.Clear ();
	}
}

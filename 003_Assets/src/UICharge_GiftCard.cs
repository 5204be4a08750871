/*
 * Gift code tab: the OK button sends the text typed in CardText to the server through GetGiftCard,
 * Start sets the input's empty-field prompt from localized text, and showing or hiding toggles the
 * object, with a refresh on show.
 */
using UnityEngine;

public class UICharge_GiftCard : UISubBase
{
    public tk2dUIItem OK_Btn;
    public tk2dUITextInputEx CardText;

    protected override void _Awake()
    {
        base._Awake();

        OK_Btn.OnClick += OK_Btn_OnClick;
    }

    void Start()
    {
        CardText.emptyDisplayText = mySingleton<MyLanguageManager>.Instance.GetSysText("charge_gift_empty");
        CardText.emptyDisplayLabel.text = mySingleton<MyLanguageManager>.Instance.GetSysText("charge_gift_empty");
    }

    void OK_Btn_OnClick()
    {
        mySingleton<MyNetManager>.Instance.playerController.GetGiftCard(CardText.Text);
    }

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
}

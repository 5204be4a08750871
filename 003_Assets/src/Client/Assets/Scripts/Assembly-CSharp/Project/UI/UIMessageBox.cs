/*
 * Reusable message box popup with OK, Cancel and single-OK buttons. It registers with MyUIManager
 * on awake and starts hidden. Message stores the info, connects the handler slot to a confirm
 * signal and enables only the buttons whose flags are set, but it does not show the box itself.
 * Each button emits a confirmation on the signal and then calls Close. _SetClose disconnects every
 * handler, so each message starts with a fresh set of listeners.
 */
using UnityEngine;

using Misc.Core.Signals;

public class UIMessageBox : UIPopBase
{   
	private GameObject _objOK;
    private GameObject _objCancel;
    private GameObject _objSingleOk;
    private GameObject _objContent;

    private TextMesh _textContent;
    private TextMesh _textOk;
    private TextMesh _textCancel;
    private TextMesh _textSingleOk;

    private UIMessageInfo _messageInfo;

    private Signal<UIMessageBoxConfirmType> _confirmSignal;

    private bool _isShow = false;

    protected override void _Awake()
    {
        base._Awake();

        // Including inactive children lets the labels be found while the box is hidden.
        TextMesh[] allTexts = gameObject.GetComponentsInChildren<TextMesh>(true);
        foreach (TextMesh t in allTexts)
        {
            switch (t.gameObject.name)
            {
                case "Content":
                    _textContent = t;
                    break;

                case "ButtonCancelText":
                    _textCancel = t;
                    _textCancel.text = MyLanguageManager.Instance.GetSysText("system_cancel");

                    // The parent button object is what Message toggles on and off.
                    _objCancel = t.transform.parent.gameObject;
                    break;

                case "ButtonOkText":
                    _textOk = t;
                    _objOK = t.transform.parent.gameObject;
                    _textOk.text = MyLanguageManager.Instance.GetSysText("system_ok");
                    break;

                case "ButtonSingleOkText":
                    _textSingleOk = t;
                    _objSingleOk = t.transform.parent.gameObject;
                    _textSingleOk.text = MyLanguageManager.Instance.GetSysText("system_ok");
                    break;

                default:
                    break;
            }
        }

        MyUIManager.Instance.UI_MessageBox = this;

	    gameObject.SetActive(false);
        transform.localPosition = new Vector3(0, 0, transform.localPosition.z);           
        _isShow = false;
    }
    
    public void Message(UIMessageInfo messageInfo)
    {
        _messageInfo = messageInfo;
        // Created on the first message and reused afterwards, because _SetClose only disconnects
        // its handlers.
        if (_confirmSignal == null)
        {
            _confirmSignal = new Signal<UIMessageBoxConfirmType>();
        }

        _confirmSignal.Connect(_messageInfo.m_Handler);

        _textContent.text = messageInfo.m_message;

        // m_eType is tested as bit flags. For example, OK | Cancel shows the two-button row and
        // hides the single OK button.
        _objOK.SetActive((messageInfo.m_eType & UIMessageBoxType.OK) != 0);
        _objCancel.SetActive((messageInfo.m_eType & UIMessageBoxType.Cancel) != 0);
        _objSingleOk.SetActive((messageInfo.m_eType & UIMessageBoxType.SingleOK) != 0);
    }

    public UIMessageInfo MessageInfo
    {
        get
        {
            return _messageInfo;
        }
    }

    public Signal<UIMessageBoxConfirmType> ConfirmSignal
    {
        get
        {
            return _confirmSignal;
        }
    }

    protected override void _OnMaskClick()
    {        
    }

    protected override void _SetClose()
    {
        // Removes this message's handlers so they do not receive a later message's confirmation.
        _confirmSignal.DisconnectAll();        
        base._SetClose();
    }

    public void OnButtonOKClicked()
    {
        // The emit comes before Close, while the handlers are still connected.
        _confirmSignal.Emit(UIMessageBoxConfirmType.OK);
        Close();
    }

    public void OnButtonCancelClicked()
    {
        _confirmSignal.Emit(UIMessageBoxConfirmType.Cancel);
        Close();
    }

    public void OnButtonSingleOKClicked()
    {
        // The single OK button reports Cancel to the handler, not OK.
        _confirmSignal.Emit(UIMessageBoxConfirmType.Cancel);
        Close();
    }

    private void OnDestroy()
    {
        if (MyUIManager.Instance.UI_MessageBox == this)
        {
            MyUIManager.Instance.UI_MessageBox = null;
        }
    }
}

/// <summary>
/// Request data for UIMessageBox.Message: the button flags, the text and the slot that receives the
/// confirmation.
/// </summary>
public class UIMessageInfo
{
    public UIMessageBoxType m_eType;
    public string m_message = string.Empty;
    public float m_fCloseTime;

    public Slot<UIMessageBoxConfirmType> m_Handler;

    public float m_accTime;
}

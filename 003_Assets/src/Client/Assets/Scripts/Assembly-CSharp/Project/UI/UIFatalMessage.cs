/*
 * Single-button fatal message popup that registers itself with MyUIManager on awake and starts
 * hidden. Message sets the text, the button label and an optional callback, then shows the popup.
 * Clicking the button closes the popup and then runs the callback once. Mask taps are ignored.
 */
using UnityEngine;

public class UIFatalMessage : UIPopBase
{
    private GameObject _objSingleOk;
    private GameObject _objContent;

    private TextMesh _textContent;
    private TextMesh _textSingleOk;

    private UIMessageInfo _messageInfo;

    private bool _isShow = false;

    private MessageCallback _callback;

    protected override void _Awake()
    {
        base._Awake();

        // Passing true includes inactive children, so the labels are found while the popup is
        // hidden; they are matched by GameObject name.
        TextMesh[] allTexts = gameObject.GetComponentsInChildren<TextMesh>(true);
        foreach (TextMesh t in allTexts)
        {
            switch (t.gameObject.name)
            {
                case "Content":
                    _textContent = t;
                    break;

                case "ButtonSingleOkText":
                    _textSingleOk = t;
                    // The button is taken to be the label's direct parent.
                    _objSingleOk = t.transform.parent.gameObject;
                    _textSingleOk.text = MyLanguageManager.Instance.GetSysText("system_ok");
                    break;

                default:
                    break;
            }
        }

        MyUIManager.Instance.UI_FatalMessage = this;

        gameObject.SetActive(false);
        transform.localPosition = new Vector3(0, 0, transform.localPosition.z);
        _isShow = false;
    }

    public UIMessageInfo MessageInfo
    {
        get
        {
            return _messageInfo;
        }
    }

    public void Message(string message, string label, MessageCallback callback)
    {
        Debug.Log(message);
        _textContent.text = message;
        // The label passed here replaces the localized OK text set in _Awake.
        _textSingleOk.text = label;
        _callback = callback;
        Show();
    }

    public void Message(string message, string label)
    {
        Message(message, label, null);
    }

    protected override void _OnMaskClick()
    {
    }

    protected override void _SetClose()
    {
        base._SetClose();
    }

    public void OnButtonSingleOKClicked()
    {
        Close();
        if (_callback != null)
        {
            _callback(); 
            // Cleared after it runs so that a second click does not fire it again.
            _callback = null;
        }
    }

    public override void Dispose()
    {
        base.Dispose();
    }

    private void OnDestroy()
    {
        // Clears the manager's reference only if it still points here, so a newer registered
        // instance is left alone.
        if (MyUIManager.Instance.UI_FatalMessage == this)
        {
            MyUIManager.Instance.UI_FatalMessage = null;
        }
    }
}

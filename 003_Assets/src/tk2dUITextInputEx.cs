/*
 * Single-line text input for the 2D Toolkit UI: clicking selectionBtn selects the field, shows the
 * selected-state objects and cursor, and reads typed characters on the UI manager's input update
 * event, plus a touch screen keyboard outside the Windows and macOS editors. Every change goes
 * through the Text setter, which truncates, masks passwords, scrolls the label to fit fieldLength
 * and moves the cursor. A press on another UI item, the keyboard closing, or SetFocus(false)
 * deselects it. Handlers are added in Start and OnEnable and removed in OnDisable.
 */
using UnityEngine;
using System.Collections;
using System;

[ExecuteInEditMode]
[AddComponentMenu("2D Toolkit/UI/tk2dUITextInputEx")]
public class tk2dUITextInputEx : MonoBehaviour {
    public tk2dUIItem selectionBtn;
    public TextMesh inputLabel;
    public TextMesh emptyDisplayLabel;
    public GameObject unSelectedStateGO;
    public GameObject selectedStateGO;
    public GameObject cursor;

    public string emptyDisplayText = "";
    public bool isPasswordField = false;
    public float fieldLength = 1;
    public int maxCharacterLength = 30;
    public string passwordChar = "*";
    /// <summary>
    /// The unmasked text; inputLabel shows only its formatted form.
    /// </summary>
    string text = "";
    bool isSelected = false;
    /// <summary>
    /// OnEnable runs before Start on first activation, so these flags keep AnyPress from being
    /// added twice; later re-enables add it in OnEnable.
    /// </summary>
    bool wasStartedCalled = false;
    bool wasOnAnyPressEventAttached = false;
    TouchScreenKeyboard keyboard;
    bool listenForKeyboardText = false;
    bool isDisplayTextShown = false;

    public Action<tk2dUITextInputEx> OnTextChange = null;
    public string SendMessageOnTextChangeMethodName = string.Empty;

    public tk2dUILayout LayoutItem {
        get { return layoutItem; }
        set {
            // Moves the OnReshape handler from the old layout to the new one so only the current
            // layout resizes the field.
            if (layoutItem != value) {
                if (layoutItem != null) {
                    layoutItem.OnReshape -= LayoutReshaped;
                }
                layoutItem = value;
                if (layoutItem != null) {
                    layoutItem.OnReshape += LayoutReshaped;
                }
            }
        }
    }

    [HideInInspector][SerializeField] tk2dUILayout layoutItem;

    public GameObject SendMessageTarget { // default target for UI events
        get { return selectionBtn != null ? selectionBtn.sendMessageTarget : null; }
        set {
            if (selectionBtn != null && selectionBtn.sendMessageTarget != value) {
                selectionBtn.sendMessageTarget = value;
            }
        }
    }

    public bool IsFocus { get { return isSelected; } }

    public string Text {
        get { return text; }
        set {
            // Equal values are ignored. Longer text is cut to maxCharacterLength: 35 characters
            // with the default 30 keep the first 30.
            if (text != value) {
                text = value;
                if (text.Length > maxCharacterLength) {
                    text = text.Substring(0,maxCharacterLength);
                }

                FormatTextForDisplay(text);
                if (isSelected) {
                    SetCursorPosition();
                }
            }
        }
    }

    void Awake() {
        SetState();
        // isDisplayTextShown starts false, so this shows the placeholder and hides the input label
        // at startup.
        ShowDisplayText();
    }

    void Start() {
        wasStartedCalled = true;
        if (tk2dUIManager.Instance__NoCreate != null) {
            tk2dUIManager.Instance.OnAnyPress += AnyPress;
        }
        wasOnAnyPressEventAttached = true;
    }

    void OnEnable() {
        if (wasStartedCalled && !wasOnAnyPressEventAttached && tk2dUIManager.Instance__NoCreate != null) {
            tk2dUIManager.Instance.OnAnyPress += AnyPress;
        }
        if (layoutItem != null) {
            layoutItem.OnReshape += LayoutReshaped;
        }

        selectionBtn.OnClick += InputSelected;
    }

    void OnDisable() {
        if (tk2dUIManager.Instance__NoCreate != null) {
            tk2dUIManager.Instance.OnAnyPress -= AnyPress;
            if (listenForKeyboardText) {
                tk2dUIManager.Instance.OnInputUpdate -= ListenForKeyboardTextUpdate;   
            }
        }
        wasOnAnyPressEventAttached = false;
        selectionBtn.OnClick -= InputSelected;
        listenForKeyboardText = false;
        if (layoutItem != null) {
            layoutItem.OnReshape -= LayoutReshaped;
        }
    }

    public void SetFocus() {
        SetFocus(true);
    }
    public void SetFocus(bool focus) {
        if (IsFocus == false && focus == true) {
            InputSelected();
        }
        else if (IsFocus == true && focus == false) {
            InputDeselected();
        }
    }

    void FormatTextForDisplay(string modifiedText) {
        if (isPasswordField) {
            int charCount = modifiedText.Length;
            // The mask repeats the first character of passwordChar, or '*' when it is empty, once
            // per real character.
            char padChar = (passwordChar.Length > 0) ? passwordChar[0] : '*';
            modifiedText = "";
            modifiedText = modifiedText.PadRight(charCount, padChar);
        }
        inputLabel.text = modifiedText;

        //shift text to the left when the width of the text goes outside field width
        while (inputLabel.GetComponent<Renderer>().bounds.extents.x * 2 > fieldLength) {
            // bounds.extents.x * 2 is the rendered width; one leading character is dropped per
            // pass, so the end of the text stays visible.
            modifiedText = modifiedText.Substring(1, modifiedText.Length - 1);
            inputLabel.text = modifiedText;
        }
        // The placeholder returns only when the field is empty and not listening for keys, so a
        // selected empty field shows nothing.
        if (modifiedText.Length == 0 && !listenForKeyboardText) {
            ShowDisplayText();
        }
        else {
            HideDisplayText();
        }
    }

    void ListenForKeyboardTextUpdate() {
        bool textWasModified = false;
        string modifiedText = text;

        // Input.inputString holds this frame's typed characters. Backspace trims one character
        // from the stored text; Enter, Return, Tab and Escape are ignored; anything else is
        // appended.
        foreach (char ch in Input.inputString) {
            if (ch == "\b"[0]) {
                if (text.Length != 0) {
                    modifiedText = text.Substring(0, text.Length - 1);
                    textWasModified = true;
                }
            }
            else if (ch == "\n"[0] || ch == "\r"[0]) {
                // ignore
            }
            else if (ch == '\t' || ch == 27) {
                // ignore
            }
            else {
                modifiedText += ch;
                textWasModified = true;
            }   
        }
        // Callbacks fire only after Text has stored the change; RequireReceiver makes Unity log an
        // error if the target has no such method.
        if (textWasModified) {
            Text = modifiedText;
            if (OnTextChange != null) {
                OnTextChange(this);
            }
            if (SendMessageTarget != null && SendMessageOnTextChangeMethodName.Length > 0) {
                SendMessageTarget.SendMessage(SendMessageOnTextChangeMethodName, this, SendMessageOptions.RequireReceiver);
            }
        }
    }

    void InputSelected() {
        if (text.Length == 0) {
            HideDisplayText();
        }
        isSelected = true;

        // Checked so repeated selection does not add the handler twice.
        if (!listenForKeyboardText) {
            tk2dUIManager.Instance.OnInputUpdate += ListenForKeyboardTextUpdate;
        }
        listenForKeyboardText = true;

        SetState();
        SetCursorPosition();

        // In the Windows and macOS editors typing comes only from Input.inputString; elsewhere a
        // native keyboard opens with the current text.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor) {
            TouchScreenKeyboard.hideInput = false;
            keyboard = TouchScreenKeyboard.Open(text, TouchScreenKeyboardType.Default, false, false, false, false);
            StartCoroutine(TouchScreenKeyboardLoop());
        }
    }

    IEnumerator TouchScreenKeyboardLoop() {
        // Mirrors the keyboard text into Text every frame until it is done or hidden, copies it
        // once more, then deselects; InputDeselected sets keyboard to null, which also ends this
        // loop.
        while (keyboard != null &&
            keyboard.done == false &&
            keyboard.active == true) {
            Text = keyboard.text;
            yield return null;
        }
        if (keyboard != null) {
            Text = keyboard.text;
        }
        if (isSelected) {
            InputDeselected();   
        }
    }

    void InputDeselected() {
        if (text.Length == 0) {
            ShowDisplayText();
        }
        isSelected = false;

        if (listenForKeyboardText) {
            tk2dUIManager.Instance.OnInputUpdate -= ListenForKeyboardTextUpdate; 
        }
        listenForKeyboardText = false;
        SetState();

        if (keyboard != null) {
            // An open keyboard is hidden by clearing active; one already done is left alone.
            if (keyboard.done == false) {
                keyboard.active = false;
            }
        }
        keyboard = null;
    }

    void AnyPress() {
        // A press on any other UI item deselects the field; presses on selectionBtn keep it
        // selected.
        if (isSelected && tk2dUIManager.Instance.PressedUIItem != selectionBtn) {
            InputDeselected();
        }   
    }

    void SetState () {
        tk2dUIBaseItemControl.ChangeGameObjectActiveStateWithNullCheck(unSelectedStateGO, !isSelected);
        tk2dUIBaseItemControl.ChangeGameObjectActiveStateWithNullCheck(selectedStateGO, isSelected);
        tk2dUIBaseItemControl.ChangeGameObjectActiveState(cursor, isSelected);
    }

    void SetCursorPosition() {
        // signMultiplier 2 puts the cursor at the right edge for left anchors, -2 at the left edge
        // for right anchors, and 1 at the right edge for centred text. Example: left anchor, label
        // x 0 and extents 0.3 give x = (0.3 + 0.002) * 2 = 0.604.
        float signMultiplier = 1;
        float paddingFix = 0.002f;
        if (inputLabel.anchor == TextAnchor.MiddleLeft || inputLabel.anchor == TextAnchor.LowerLeft || inputLabel.anchor == TextAnchor.UpperLeft) {
            signMultiplier = 2;
        }
        else if (inputLabel.anchor == TextAnchor.MiddleRight || inputLabel.anchor == TextAnchor.LowerRight || inputLabel.anchor == TextAnchor.UpperRight) {
            signMultiplier = -2;
            paddingFix = 0.012f;
        }
        cursor.transform.localPosition = new Vector3(
                inputLabel.transform.localPosition.x + (inputLabel.GetComponent<Renderer>().bounds.extents.x + paddingFix) * signMultiplier,
                cursor.transform.localPosition.y,
                cursor.transform.localPosition.z);
    }

    void ShowDisplayText() {
        if (!isDisplayTextShown) {
            isDisplayTextShown = true;
            if (emptyDisplayLabel != null) {
                emptyDisplayLabel.text = emptyDisplayText;
                tk2dUIBaseItemControl.ChangeGameObjectActiveState(emptyDisplayLabel.gameObject, true);
            }
            tk2dUIBaseItemControl.ChangeGameObjectActiveState(inputLabel.gameObject, false);
        }
    }

    void HideDisplayText() {
        if (isDisplayTextShown) {
            isDisplayTextShown = false;
            tk2dUIBaseItemControl.ChangeGameObjectActiveStateWithNullCheck(emptyDisplayLabel != null ? emptyDisplayLabel.gameObject : null, false);
            tk2dUIBaseItemControl.ChangeGameObjectActiveState(inputLabel.gameObject, true);
        }
    }

    void LayoutReshaped(Vector3 dMin, Vector3 dMax) {
        // The field grows or shrinks with the layout width; clearing text first makes the Text
        // setter see a new value and reformat.
        fieldLength += (dMax.x - dMin.x);
        string t = text;
        text = "";
        Text = t;
    }
}

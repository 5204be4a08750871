/*
 * A popup with an action button and a cancel button that follows a target transform. SetFocus
 * stores a callback, user data and the target, shows the menu and positions it at once; each
 * LateUpdate then keeps it at the target position plus Offset. Both buttons report through the
 * callback with the stored user data, and neither button hides the menu itself.
 */
using UnityEngine;
using System;

public class UIHeroes_EquipMenu : MonoBehaviour {
    public enum CallbackAction {
        canceled,
        ok
    }

    public tk2dUIItem UIItem_Action;
    public tk2dUIItem UIItem_Cancel;

    public Vector3 Offset;
    Action<CallbackAction, object> _callback;
    Transform _focus;
    bool _isShow;

    object _userdata;

    public object UserData {
        get {
            return _userdata;
        }
    }

    public Transform Focus {
        get {
            return _focus;
        }
    }
    void Awake() {
        UIItem_Action.OnClick += OnItemClick;

        UIItem_Cancel.OnClick += OnCancelClick;
    }

    void OnCancelClick() {
        Callback(CallbackAction.canceled);
    }

    void OnItemClick() {
        Callback(CallbackAction.ok);
    }

    void Callback(CallbackAction action) {
        if (_callback != null) {
            _callback(action, _userdata);
        }
    }

    void LateUpdate() {
        // Unity does not call LateUpdate on inactive objects, so the else branch runs when the
        // menu is active itself but a parent is not, including through SetFocus's direct call; the
        // menu is then hidden and reports canceled.
        if (transform.gameObject.activeInHierarchy) {
            if (_focus != null) {
                transform.position = _focus.position + Offset;
            }
        } else {
            Hide();
            Callback(CallbackAction.canceled);
        }
    }

    public void SetFocus(Transform target, Action<CallbackAction, object> callback, object userdata) {
        _userdata = userdata;
        _focus = target;
        _callback = callback;
        Show();
        // Called directly so the menu is placed on the target in this frame rather than one frame
        // late.
        LateUpdate();
    }

    public void Show() {
        gameObject.SetActive(true);
        _isShow = true;
    }

    public void Hide() {
        gameObject.SetActive(false);
        _isShow = false;
    }

    public bool IsShow {
        get {
            return _isShow;
        }
    }
}

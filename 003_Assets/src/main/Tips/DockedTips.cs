/*
 * A tip that is visible only while a registered tk2dUIItem is held down: pressing shows it and
 * releasing hides it. It starts inactive from Awake. Register moves the press and release handlers
 * from the old item to the new one, and dispose unhooks them.
 */
using UnityEngine;

public class DockedTips : TipBase
{
    private tk2dUIItem _uiitem;
    /// <summary>
    /// When false, presses and releases are ignored and the tip keeps its current visibility.
    /// </summary>
    public bool TipEnabled = true;

    protected override void _Awake()
    {
        base._Awake();
        this.gameObject.SetActive(false);
    }

    public void Register(tk2dUIItem item)
    {
        // The old item is unhooked first so it no longer drives this tip; passing null only
        // unregisters.
        if (_uiitem != null)
        {
            _uiitem.OnDown -= OnUIItemDown;
            _uiitem.OnUp -= OnUIItemUp;
        }
        _uiitem = item;
        if (_uiitem != null)
        {
            _uiitem.OnDown += OnUIItemDown;
            _uiitem.OnUp += OnUIItemUp;
        }
    }

    private void OnUIItemDown()
    {
        if (TipEnabled)
        {
            Show();
        }
    }

    private void OnUIItemUp()
    {
        if (TipEnabled)
        {
            Hide();
        }
    }

    protected override void _SetDispose()
    {
        base._SetDispose();
        // Unhooks on dispose, so a destroyed tip is not called from the item's events.
        if (_uiitem != null)
        {
            _uiitem.OnDown -= OnUIItemDown;
            _uiitem.OnUp -= OnUIItemUp;
        }
    }

    protected override void _SetShow()
    {
        base._SetShow();
        this.gameObject.SetActive(true);
    }

    protected override void _SetHide()
    {
        base._SetHide();
        this.gameObject.SetActive(false);
    }
}

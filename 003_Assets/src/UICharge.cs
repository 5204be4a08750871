/*
 * Tabbed charge popup that shows one UISubBase per tab index and exposes a static Instance while
 * shown or active. The tab group's change event drives SetContent, which hides the old sub tab and
 * shows the new one. Badge objects for tabs 1 to 3 are recomputed from the charge manager on
 * activation, after a tab switch and on refresh. Refresh and UpdateShopModule are passed on to the
 * current sub tab.
 */
using UnityEngine;
using proto;
using ICSharpCode.SharpZipLib.Zip;
using System;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class UICharge : UIPopBase, IShopModule, ITabbed
{

    public UISubBase[] SubTabs;

    public tk2dUIToggleButtonGroup TabButton;

    public tk2dUIItem ButtonClose;

    /// <summary>
    /// Only elements 1 to 3 are set by DetectTrackPoints, so the array needs at least four entries.
    /// </summary>
    public GameObject[] TrackPoints;

    /// <summary>
    /// Selected tab; kept across deactivation so the next activation reopens it, reset to 0 on
    /// dispose.
    /// </summary>
    private int _index;
    private UISubBase _current = null;

    public static UICharge Instance
    {
        get;
        private set;
    }

    protected override void _Awake()
    {
        TabButton.OnChange += SetContent;
        ButtonClose.OnClick += Close;
    }

    protected override void _OnActived()
    {
        Instance = this;
        // The handler is detached while the index is assigned so the assignment alone does not
        // switch tabs; SetContent then runs once explicitly.
        TabButton.OnChange -= SetContent;
        TabButton.SelectedIndex = _index;
        TabButton.OnChange += SetContent;
        SetContent();

        DetectTrackPoints();
    }

    private void DetectTrackPoints()
    {
        TrackPoints[1].SetActive(mySingleton<MyChargeManager>.Instance.DetectVipGift(0));
      
        TrackPoints[2].SetActive(mySingleton<MyChargeManager>.Instance.DetectAccAvail());

        TrackPoints[3].SetActive(mySingleton<MyChargeManager>.Instance.DetectContAvail());
    }

    protected override void _SetShow()
    {
        base._SetShow();
        Instance = this;
    }

    protected override void _OnDeactived()
    {
        Instance = null;
    }

    public override void Dispose()
    {
        base.Dispose ();

        _index = 0;
        Instance = null;
    }

    private void SetContent(tk2dUIToggleButtonGroup obj = null)
    {
        if (_current != null)
        {
            // Reselecting the tab already shown does nothing.
            if (_current.Index == TabButton.SelectedIndex)
                return;
            
            _current.Hide();
            _current = null;
        }

        _index = TabButton.SelectedIndex;
        // An index with no usable sub tab, e.g. 4 with four SubTabs, throws; the group is then set
        // back to tab 0 and the badges are not refreshed.
        try
        {
            _current = SubTabs[_index];
            _current.Show();
		}
		catch (Exception)
		{
			TabButton.SelectedIndex = 0;
			return;
		}

        DetectTrackPoints();
    }

    public void SetTab(int index)
    {
        // Tab 1 can't be chosen this way. While active the group index is set directly; otherwise
        // it is stored for the next activation.
        if (index == 1)
            return;

        if (IsActived)
        {
            TabButton.SelectedIndex = index;
        }
        else
            _index = index;
    }

    public void Refresh()
    {
        if (_current != null)
            _current.Refresh();

        DetectTrackPoints();
    }

    public void UpdateShopModule()
    {
        if (_current != null && _current is IShopModule)
        {
            (_current as IShopModule).UpdateShopModule();
        }
    }

    public ShopID Shop_ID
    {
        get { return ShopID.VipGift; }
    }
}

/*
 * Scrollable popup for the server notice text that ServerNoticeDetector fills in. Closing it
 * records the server time, which the detector compares against on its next check.
 */
using UnityEngine;

public class UIServerNotice : UIPopBase
{
    public TextMesh Content;
    public tk2dUIScrollableArea ScrollArea;

    public tk2dUIItem ButtonClose;
    
    protected override void _Awake()
    {
        ButtonClose.OnClick += Close;
    }

    protected override void _SetShowComplete()
    {
        base._SetShowComplete();
        ScrollArea.SetScrollPercentWithoutEvent(0);
        // Adding 10 to the rendered height leaves a margin below the last line.
        ScrollArea.ContentLength = Content.renderer.bounds.size.y+10;
    }

    /// <summary>
    /// The override is empty, so a click on the mask does nothing.
    /// </summary>
    protected override void _OnMaskClick()
    {
    }

    protected override void _SetShow()
    {
        base._SetShow();
    }

    protected override void _SetClose()
    {
        base._SetClose();
        PlayerPrefs.SetInt(GameUtility.GetPlayerIdentifier("notice_timestamp"), ServerTime.Time);
        PlayerPrefs.Save();
    }

    void Update()
    {
        // It hides itself under the same conditions that keep the detector from showing it: a
        // card-acquired screen on top, or a running tutorial.
        if (mySingleton<MyUIManager>.Instance.UI_Control != null && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer != null)
        {
            UIBase ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop();
            if (ui != null && ui.Name==UIConfig.ui_CardAcquired)
            {
                RemoveFromView();
                return;
            }
        }
        if (mySingleton<MyTutorialManager>.Instance.IsTriggering())
        {
            RemoveFromView();
        }
    }

    protected override void _OnDestroy()
    {
        base._OnDestroy();
    }

    public void SetNotice(string p)
    {
        Content.text = p;
    }
}

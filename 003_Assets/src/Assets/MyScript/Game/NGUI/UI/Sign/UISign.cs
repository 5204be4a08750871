/*
 * Monthly sign-in popup. It asks the server for sign info when shown and when reactivated, and
 * UpdateSignInfo redraws the day grid, counters, progress bar and chests from MySignManager.
 * _isDeactived records a deactivation, so only a return from it sends a request in _OnActived; a
 * fresh show requests once in _SetShowComplete.
 */
using System.Collections.Generic;
using UnityEngine;

public class UISign : UIPopBase
{
    public tk2dUIItem ButtonClose;
    public TextMesh Title;
    public TextMesh Total;
    public GridLayout Content;
    public tk2dUIProgressBar ChestProgress;
    public UISignChest[] Chests;

    private bool _isDeactived = false;

    protected override void _Awake()
    {
        ButtonClose.OnClick += Close;
    }

    protected override void _OnActived()
    {
        if (_isDeactived)
        {
            _isDeactived = false;
            mySingleton<MyNetManager>.Instance.playerController.GetSignInfo();
        }
        base._OnActived();
    }

    protected override void _SetShowComplete()
    {
        base._SetShowComplete();

        Content.ScrollableArea.Value = 0;
        mySingleton<MyNetManager>.Instance.playerController.GetSignInfo();
    }

    protected override void _OnDeactived()
    {
        base._OnDeactived();
        _isDeactived = true;
    }

    protected override void _SetShow()
    {
        // Cleared on show, so _OnActived sends no request until a later deactivation sets the flag
        // again.
        _isDeactived = false;
        base._SetShow();
    }

    protected override void _SetClose()
    {
        base._SetClose();
    }

    public override void Dispose()
    {
        base.Dispose();
        Content.Clear();
    }

    public void UpdateSignInfo()
    {
        // Nothing is drawn until sign info has arrived.
        if(mySingleton<MySignManager>.Instance.SignInfo == null)
        {
            return;
        }

        ushort month = (ushort)mySingleton<MySignManager>.Instance.SignInfo.month;

        List<IGridDataHolder> list = new List<IGridDataHolder>();
        List<SignConfig> configList = mySingleton<MySignManager>.Instance.GetSignConfigs(month);
        // Null configs are dropped, so the grid only receives real days.
        configList.ForEach(
            delegate(SignConfig config)
            {
                if (config != null)
                {
                    list.Add(config);
                }
            }
        );
        Content.SetData(list);

        Title.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("sign_month"), month);
        Total.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("sign_times"), mySingleton<MySignManager>.Instance.SignInfo.sign_times);

        // Progress is signed days over a fixed 30; 15 signed days give 0.5.
        ChestProgress.Value = mySingleton<MySignManager>.Instance.SignInfo.sign_days.Count / 30.0f;

        // A chest is Opened if its index is in gift_got_list. Otherwise it is Available once
        // sign_times reaches the treasure's times, and Locked below that or when no treasure
        // config exists; times 10 with sign_times 7 stays Locked.
        foreach (UISignChest chest in Chests)
        {
            if (chest == null)
                continue;

            if (mySingleton<MySignManager>.Instance.SignInfo.gift_got_list.Contains(chest.Index))
            {
                chest.SetState(UISignChest.State.Opened);
            }
            else
            {
                SignTreasureConfig config = mySingleton<MySignManager>.Instance.GetSignTreasureConfig(chest.Index);
                if (config != null)
                {
                    if (config.times > mySingleton<MySignManager>.Instance.SignInfo.sign_times)
                    {
                        chest.SetState(UISignChest.State.Locked);
                    }
                    else
                    {
                        chest.SetState(UISignChest.State.Available);
                    }
                }
                else
                {
                    chest.SetState(UISignChest.State.Locked);
                }
            }
        }
    }
}

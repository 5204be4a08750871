/*
 * Sub tab that sets its description from localized text on wake, activates and refreshes itself
 * when shown, and on each refresh refills one reused list from MyChargeManager.GetChargeAccList
 * and hands it to the grid.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;

public class UICharge_Acc : UISubBase {

    public GridLayout Content;

    public TextMesh Desc;

    private List<IGridDataHolder> _list = new List<IGridDataHolder>();

    protected override void _Awake()
    {
        base._Awake();

        Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("charge_acc_desc");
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

    protected override void _RefreshSubUI()
    {
        base._RefreshSubUI();

        mySingleton<MyChargeManager>.Instance.GetChargeAccList(_list);
        Content.SetData(_list);
    }
}

/*
 * Grid cell for one ChargeAccItemData entry: it shows the config name, builds a nested goods grid
 * from the config's paired id and count arrays, sets the button and awarded masks from the state,
 * and on click asks the server for that config's award.
 */
using System.Collections.Generic;
using proto;
using UnityEngine;

public class UICharge_AccItem : UIGridItem {

    public TextMesh TextTitle;

    public GridLayout Content;

    public tk2dUIItem ButtonGetAward;

    public GameObject ButtonMask;

    public GameObject Mask;

    public TextMesh ButtonLabel;

    private ChargeAccItemData _data;
    private List<IGridDataHolder> _list = new List<IGridDataHolder>();

    private void Awake()
    {
        ButtonGetAward.OnClick += OnAwardClick;

        ButtonLabel.text = mySingleton<MyLanguageManager>.Instance.GetSysText("charge_label_claim");
    }

    private void OnAwardClick()
    {
        if (_data != null)
        {
            mySingleton<MyNetManager>.Instance.playerController.GetChargeAccAward(_data.config.id);
        }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as ChargeAccItemData;
        if (_data == null)
        {
            return;
        }

		// Breaks the name after its fourth character, e.g. "ABCDEFGH" shows as "ABCD" over "EFGH";
		// a name shorter than four characters makes Insert throw.
		TextTitle.text = _data.config.name.Insert(4,"\n");

        _list.Clear();

        // goods_num is read at the same index, so it must be at least as long as goods_tid;
        // entries with a non-positive id or count are skipped.
        int count = _data.config.goods_tid.Length;
        for (int i = 0; i < count; i++)
        {
            int tid = _data.config.goods_tid[i];
            int num = _data.config.goods_num[i];
            if (tid > 0 && num > 0)
            {
                GoodsNode node = new GoodsNode().Init(1, tid, num, 0, 1, 0, mySingleton<MyGoodsManager>.Instance.GetGoodsConfig(tid));
                _list.Add(node);
            }
        }

        Content.SetData(_list);

        // The button is masked unless the state is avail, and the overlay shows only once awarded.
        ButtonMask.SetActive(_data.state != MyChargeManager.ChargeItemState.avail);
        Mask.SetActive(_data.state == MyChargeManager.ChargeItemState.awarded);
    }
}

public class ChargeAccItemData : IGridDataHolder
{
    public MyChargeManager.ChargeItemState state;
    public ChargeAccConfig config;
}

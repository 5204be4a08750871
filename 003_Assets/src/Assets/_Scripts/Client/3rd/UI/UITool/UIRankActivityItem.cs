/*
 * Defines one reward tier of a rank activity and the grid item that draws it: a medal or rank
 * range, the tier's goods, and a claim button when showBtn is set. Clicking the button stores the
 * row on MyActivityManage and then requests that award by its id.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// from and to bound the tier's rank range; goods_tid and goods_num are read as parallel arrays.
/// </summary>
public class RankActivityItemData : IGridDataHolder
{
    public int award_id;
    public int[] goods_tid;
    public int[] goods_num;
    public bool showBtn;
    public int from;
    public int to;
}

public class UIRankActivityItem : UIGridItem
{
    public GridLayout GoodsList;
    public tk2dSprite RankIcon;
    public tk2dTextMesh RankText;
    public tk2dUIItem AwardBtn;

    private RankActivityItemData _data;
    private  List<IGridDataHolder> _goodsList = new List<IGridDataHolder>();

    private void Awake()
    {
        AwardBtn.OnClick += AwardBtn_OnClick;
    }

    void AwardBtn_OnClick()
    {
        // The row is stored on MyActivityManage before the award request is sent.
        mySingleton<MyActivityManage>.Instance._RankActivityItemData = _data;
		mySingleton<MyNetManager>.Instance.activitycontroller.GetRankAward(_data.award_id);
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _goodsList.Clear();
        _data = data as RankActivityItemData;
        if (_data.showBtn)
        {
            AwardBtn.gameObject.SetActive(true);
        }
        else
        {
            AwardBtn.gameObject.SetActive(false);
        }
        // Ranks 1 to 3 show a medal chosen from from alone; other tiers show text, a single number
        // when from equals to, otherwise a range such as 4-10.
        if (_data.from == 1)
        {
            RankIcon.gameObject.SetActive(true);
            RankText.gameObject.SetActive(false);
            RankIcon.SetSprite("arena_1st");
        }
        else if (_data.from == 2)
        {
            RankIcon.gameObject.SetActive(true);
            RankText.gameObject.SetActive(false);
            RankIcon.SetSprite("arena_2nd");
        }
        else if (_data.from == 3)
        {
            RankIcon.gameObject.SetActive(true);
            RankText.gameObject.SetActive(false);
            RankIcon.SetSprite("arena_3rd");
        }
        else
        {
            RankIcon.gameObject.SetActive(false);
            RankText.gameObject.SetActive(true);
            if (_data.from == _data.to)
            {
                RankText.text = _data.from.ToString();
            }
            else
            {
                RankText.text = string.Format("{0}-{1}", _data.from, _data.to);
            }
        }
        // Zero or negative goods ids are skipped; goods_num is read at the same index.
        for (int i = 0; i < _data.goods_tid.Length; i++)
        {
            if (_data.goods_tid[i] > 0)
            {
                GoodsNode _node = new GoodsNode().Init(1, _data.goods_tid[i], _data.goods_num[i], 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(_data.goods_tid[i]), -1);
                _goodsList.Add(_node); 
            }
        }	
        GoodsList.SetData(_goodsList);
    }
}

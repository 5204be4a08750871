/*
 * Grid cell for one day of the monthly sign-in list, showing that day's reward with a goods
 * tooltip and one of three markers. DoSetData and OnIconClick classify the day the same way
 * against the server date's day of month: future, already signed, missed or today. Clicking a
 * missed day asks the player to confirm the patch cost before a patch request is sent. Clicking
 * today signs in directly.
 */
using UnityEngine;

public class UISignItem : UIGridItem
{
    public UIGoodsItem Icon;
    public tk2dTextMesh Count;
    public GameObject CurrentSign;
    public GameObject Signed;
    public GameObject Patchable;
    public tk2dUIItem UIItem;

    private SignConfig _config;

    private GoodsTips _tips;

    private void Awake()
    {
        UIItem.OnClick += OnIconClick;

        GetTips().Register(UIItem);
    }

    private GoodsTips GetTips()
    {
        // The tooltip is created once, parented to the cell 30 units up, and disposed in
        // OnDestroy.
        if (_tips == null)
        {
            _tips = UIFactory.Instance.CreateTipInstance<GoodsTips>(TipsType.tip_Goods);
            _tips.transform.parent = transform;
            _tips.transform.localPosition = new Vector3(0, 30);
        }
        return _tips;
    }

    private void OnDestroy()
    {
        if (_tips != null)
        {
            _tips.Dispose();
            _tips = null;
        }
    }

    private void OnIconClick()
    {
        if(mySingleton<MySignManager>.Instance.SignInfo == null)
        {
            return;
        }

        System.DateTime date = GameUtility.GetDateTime(ServerTime.Time);

        // The order of checks matters: the signed test comes before the past-day test, so a signed
        // earlier day never offers a patch.
        if (_config.day > date.Day)
        {
            return;
        }
        else if (mySingleton<MySignManager>.Instance.SignInfo.sign_days.Contains(_config.day))
        {
            return;
        }
        else if(_config.day < date.Day)
        {
            // The patch request is sent only when the player confirms with OK.
            mySingleton<MyUIManager>.Instance.ShowMessageBox(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("sign_patch_tint"), _config.cost), UIMessageBoxType.OkCancel, (UIMessageBoxConfirmType type) =>
                {
                    if (type == UIMessageBoxConfirmType.OK)
                    {
                        mySingleton<MyNetManager>.Instance.playerController.PatchSignClick(_config.day);
                    }
                }
                );
        }
        else
        {
            mySingleton<MyNetManager>.Instance.playerController.SignClick();
        }
    }

    private void ShowDescription()
    {

    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _config = data as SignConfig;

        if (_config == null)
            return;

        // Without sign info the icon and markers keep their previous state.
        if(mySingleton<MySignManager>.Instance.SignInfo == null)
        {
            return;
        }

        Icon.SetData(new GoodsNode().Init(1, _config.goods_tid, _config.num, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(_config.goods_tid), -1));
        GetTips().SetData(MyGoodsManager.Instance.GetGoodsConfig(_config.goods_tid));

        System.DateTime date = GameUtility.GetDateTime(ServerTime.Time);

        // On the 10th, day 12 shows no marker and a signed day 7 shows Signed. An unsigned day 7
        // shows Patchable, and an unsigned day 10 shows CurrentSign.
        if (_config.day > date.Day)
        {
            CurrentSign.SetActive(false);
            Signed.SetActive(false);
            Patchable.SetActive(false);
        }
        else if (mySingleton<MySignManager>.Instance.SignInfo.sign_days.Contains(_config.day))
        {
            CurrentSign.SetActive(false);
            Signed.SetActive(true);
            Patchable.SetActive(false);
        }
        else if (_config.day < date.Day)
        {
            CurrentSign.SetActive(false);
            Signed.SetActive(false);
            Patchable.SetActive(true);
        }
        else
        {
            CurrentSign.SetActive(true);
            Signed.SetActive(false);
            Patchable.SetActive(false);
        }

        // Amounts of zero or less show no count text.
        Count.text = _config.num > 0 ? "x" + _config.num : string.Empty;
    }
}

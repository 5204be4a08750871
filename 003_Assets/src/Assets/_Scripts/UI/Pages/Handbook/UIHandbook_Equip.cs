/*
 * Shows the detail panel for one equipment collection, with a details tab and a gain tab (index 1)
 * that slide Container sideways. SetData stores the collection and calls Refresh. Refresh writes
 * the attribute text and icons, name, wrapped description, suitable hero careers and owned items,
 * and hands the goods id to GainContent to list its sources. UpdateGoodsModule reruns Refresh, and
 * Backwards lets a back action return from the gain tab to details first.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using Holoville.HOTween;

public class UIHandbook_Equip : UIPanelBase, IGoodsModule, IBackwards, UIHandBook.IHandbookDetails
{
    public tk2dUIToggleButtonGroup TabButton;
    public UIHandbook_Gain GainContent;

    public Transform Container;
    public TextMesh EquipName;
    public TextMesh Property;
    public TextMesh EquipDescLabel;
    public TextMesh EquipDesc;
    public TextMesh EquipSuitableLabel;
    public TextMesh EquipSuitable;
    public TextMesh TextGain;
    public TextMesh TextOwned;
    public GridLayout Content_Heroes;
    public tk2dUIItem ButtonGain;
    public GridLayout OwnedEquips;
    public UIGoodsItem Icon;
    public UIGoodsItem FragmentIcon;
    public UIGoodsItem EquipIcon;

    GoodsTypeCollection _goodsTypeCollection;
    protected override void _Awake()
    {
        base._Awake();
        TextGain.text = mySingleton<MyLanguageManager>.Instance.GetSysText("handbook_label_gainequip");
        EquipDescLabel.text = mySingleton<MyLanguageManager>.Instance.GetSysText("handbook_label_equipdesc");
        EquipSuitableLabel.text = mySingleton<MyLanguageManager>.Instance.GetSysText("handbook_label_suitable");
        TextOwned.text = mySingleton<MyLanguageManager>.Instance.GetSysText("handbook_label_owned");
        // The gain button, ShowGain and ShowDetail all switch tabs only by setting TabButton's
        // index.
        ButtonGain.OnClick += delegate
        {
            TabButton.SelectedIndex = 1;
        };

        TabButton.OnChange += OnTabChange;
    }

    void OnTabChange(tk2dUIToggleButtonGroup obj)
    {
        HOTween.Kill(Container);
        // For example, index 1 moves Container to x = -720 and index 0 moves it back to 0, keeping
        // its z. Opening the gain tab also resets both of its scroll areas to Value 0.
        HOTween.To(Container, 0.3f, new TweenParms().Prop("localPosition", new Vector3(-720 * obj.SelectedIndex, 0, Container.localPosition.z)));
        if (obj.SelectedIndex == 1)
        {
            GainContent.Content_Dungeons.ScrollableArea.Value = 0;
            GainContent.Content_Ways.ScrollableArea.Value = 0;
        }
    }

    public void SetData(IGridDataHolder data)
    {
        _goodsTypeCollection = data as GoodsTypeCollection;
        Refresh();
    }

	public override void Dispose ()
	{
		base.Dispose ();
	}

    public IGridDataHolder Data
    {
        get
        {
            return _goodsTypeCollection;
        }
    }
    public void Refresh()
    {
        // Nothing is drawn until SetData has supplied a GoodsTypeCollection. Data of any other
        // type casts to null and hits this return.
        if (_goodsTypeCollection == null)
        {
            return;
        }

        SetEquipProperty();

        EquipName.text = _goodsTypeCollection.Config.name;
        GainContent.SetQuery(_goodsTypeCollection.Config.id, _goodsTypeCollection.Config.name);
        // The description is wrapped by StringUtil.WarpWord with a width argument of 34.
        EquipDesc.text = StringUtil.WarpWord(_goodsTypeCollection.Config.desc, 34);
        StringBuilder sb = new StringBuilder();
        // Each hero_type entry adds one line from its "herocareer_<n>" text. A null or empty array
        // falls back to the "herocareer_0" line.
        if (_goodsTypeCollection.Config.hero_type != null && _goodsTypeCollection.Config.hero_type.Length > 0)
        {
            foreach (int item in _goodsTypeCollection.Config.hero_type)
            {
                sb.AppendLine(mySingleton<MyLanguageManager>.Instance.GetSysText("herocareer_" + item));
            }
        }
        else
        {
            sb.AppendLine(mySingleton<MyLanguageManager>.Instance.GetSysText("herocareer_" + 0));
        }
        EquipSuitable.text = sb.ToString();

        List<IGridDataHolder> owneds = new List<IGridDataHolder>();
        foreach (var owned in _goodsTypeCollection.List)
        {
            owneds.Add(owned);
        }
        // Owned nodes are sorted by HeroID descending, so 12 comes before 5, and 5 before 0.
        owneds.Sort(delegate(IGridDataHolder x, IGridDataHolder y)
        {
            GoodsNode datax = x as GoodsNode;
            GoodsNode datay = y as GoodsNode;

            return datay.HeroID - datax.HeroID;
        });
        Content_Heroes.SetData(owneds);
    }

    /// <summary>
    /// Builds a preview node from the config to list attributes. Each nonzero attr id adds one line
    /// whose value is the strengthened value plus the base value; for example, 40 and 10 pass 50.
    /// </summary>
    void SetEquipProperty()
    {
        StringBuilder property = new StringBuilder();
        int len = _goodsTypeCollection.Config.attr_type.Count;
        GoodsNode newNode = new GoodsNode().Init(0, _goodsTypeCollection.Config.id, _goodsTypeCollection.Count, 0, 1, 0, _goodsTypeCollection.Config, -1);
        int[] attrs = newNode.StrengthenedAttrs.attr_value;
        string dstr = "{0}+{1}";
        for (int i = 0; i < len; ++i)
        {
            int attrid = newNode.Config.attr_type[i];
            if (attrid > 0)
            {
                property.AppendLine(mySingleton<MyAttributesManager>.Instance.DescribeAttribute(attrid, attrs[i] + newNode.Config.attr_value[i], dstr));
            }
        }
        Property.text = property.ToString();
        Icon.SetData(newNode);


        // The equip and fragment icons appear only when the first compose collection has at least
        // one dungeon drop. With no compose config, no collections or no drops, both icons are
        // hidden.
        if (_goodsTypeCollection.ComposeConfig == null
            || _goodsTypeCollection.ComposeConfig.collections.Length == 0
            || mySingleton<MyDungeonManager>.Instance.GetDropQuery(_goodsTypeCollection.ComposeConfig.collections[0].Config.id).Count == 0)
        {
            EquipIcon.gameObject.SetActive(false);
            FragmentIcon.gameObject.SetActive(false);
        }
        else
        {
            EquipIcon.gameObject.SetActive(true);
            FragmentIcon.gameObject.SetActive(true);

            EquipIcon.SetData(newNode);
            GoodsTypeCollection composeCol = _goodsTypeCollection.ComposeConfig.collections[0];
            FragmentIcon.SetData(new GoodsNode().Init(0, composeCol.Config.id, 0, 0, 1, 0, composeCol.Config, -1));
        }

    }

    /// <summary>
    /// On the gain tab, a back action returns to details and reports itself as handled. On the
    /// details tab it returns false.
    /// </summary>
    public bool Backwards()
    {
        if (TabButton.SelectedIndex > 0)
        {
            TabButton.SelectedIndex = 0;
            return true;
        }

        return false;
    }

    public void ShowGain()
    {
        TabButton.SelectedIndex = 1;
    }

    public void ShowDetail()
    {
        TabButton.SelectedIndex = 0;
    }

    public void UpdateGoodsModule()
    {
        Refresh();
    }
}

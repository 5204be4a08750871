/*
 * Grid item for one owned equipment piece. It shows the piece's name with its strengthen level,
 * its attribute lines, and the icon of the hero wearing it. Two buttons open the blacksmith UI on
 * tab 0 or tab 1 with this piece. DoSetData stores the GoodsNode that both click handlers read,
 * and until one is set the clicks do nothing.
 */
using System.Text;
using UnityEngine;

public class UIHandbook_OwnedItem : UIGridItem
{
    public tk2dSprite HeroFrame;
    public tk2dSprite HeroIcon;
    public TextMesh TextName;
    public TextMesh LabelStrengthen;
    public TextMesh LabelUpgrade;
    
    public TextMesh Property;

    public tk2dUIItem ButtonStrengthen;
    public tk2dUIItem ButtonUpgrade;

    private GoodsNode _goods;

    private void Awake()
    {
        LabelStrengthen.text = MyLanguageManager.Instance.GetSysText("heroes_equip_stren");
        LabelUpgrade.text = MyLanguageManager.Instance.GetSysText("heroes_equip_upgrade");
        ButtonStrengthen.OnClick += OnStrengthenClick;
        ButtonUpgrade.OnClick += OnUpgradeClick;
    }

    private void OnStrengthenClick()
    {
        if (_goods == null)
            return;

        MyUIManager.Instance.UI_Control.CreateLayer();

        UIBlacksmith ui = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Blacksmith) as UIBlacksmith;

        // The tab is chosen before the piece is handed over, so SetEquip runs with tab 0 already
        // selected.
        ui.SetTab(0);

        ui.SetEquip(_goods);

    }

    private void OnUpgradeClick()
    {
        if (_goods == null)
            return;

        MyUIManager.Instance.UI_Control.CreateLayer();

        UIBlacksmith ui = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Blacksmith) as UIBlacksmith;

        ui.SetTab(1);

        ui.SetEquip(_goods);

    }

    protected override void DoSetData(IGridDataHolder data)
    {
        var node = data as GoodsNode;
        _goods = node;

        // Button visibility follows the feature flags before the null check, so it is updated even
        // when the data is not a GoodsNode.
        ButtonStrengthen.gameObject.SetActive(MyFeatureManager.Instance.CheckFeatureEnabled(UIConfig.ui_Blacksmith, 0));
        ButtonUpgrade.gameObject.SetActive(MyFeatureManager.Instance.CheckFeatureEnabled(UIConfig.ui_Blacksmith, 1));

        if (_goods == null) return;

        if (node.HeroID > 0)
        {
            HeroIcon.gameObject.SetActive(true);
            HeroIcon.SetSprite(MyResourceManager.Instance.GetHeroHeadAtlas(), string.Empty + node.LocateHero.heroConfig.icon);

            HeroFrame.SetSprite("hero_icon_frame_" + (int)node.LocateHero.heroConfig.color);
        }
        else
        {
            HeroIcon.gameObject.SetActive(false);
        }

        // A config name "Sword" with Strengthen 3 shows "Sword +3". With Strengthen 0 it shows
        // just "Sword".
        TextName.text = _goods.Config.name + (_goods.Strengthen > 0 ? (" +" + _goods.Strengthen) : string.Empty);

        StringBuilder info = new StringBuilder();
        int count = _goods.Config.attr_type.Count;
        // Strengthened values are read by the same index as Config.attr_type, so this array needs
        // at least count entries.
        int[] sattrs = _goods.StrengthenedAttrs.attr_value;
        string format = "{0}+{1}";
        for (int i = 0; i < count; i++)
        {
            int attrType = _goods.Config.attr_type[i];
            if (attrType > 0)
            {
                // Shows the base value plus the strengthened bonus. For example, base 10 with
                // bonus 5 passes 15. Attribute types of 0 are skipped.
                info.AppendLine(MyAttributesManager.Instance.DescribeAttribute(attrType, sattrs[i] + _goods.Config.attr_value[i], format));
            }
        }

        Property.text = info.ToString();
    }
}

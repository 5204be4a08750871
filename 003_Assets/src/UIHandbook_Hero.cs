/*
 * Handbook detail panel for one hero, with a detail tab and a gain tab. Switching tabs slides
 * Container 720 units per tab index. SetData stores the HeroInfo, starts loading the hero's
 * animated avatar, and calls Refresh to fill in the attributes, intro text, rarity, stars, gain
 * query and skill list. The avatar is created at once from cache, or later through the download
 * callback. Backwards goes back to the detail tab before letting the caller close the panel, and
 * Dispose destroys the avatar.
 */
using Holoville.HOTween;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIHandbook_Hero : UIPanelBase, IBackwards, UIHandBook.IHandbookDetails
{
    public tk2dUIToggleButtonGroup TabButton;
    public UIHandbook_Gain GainContent;   
    public Transform Container;
    public Transform AvatarContainer;
    public TextMesh HeroName;
    public TextMesh Property;
    public TextMesh Intros;    
    public TextMesh TextGainStones;
    public GridLayout Content_Skills;
    public tk2dSprite Ravity;
    public tk2dUIItem ButtonGainStones;
    public UIStars Stars;
    public tk2dUIItem Avatar;

    private HeroInfo _heroInfo;
    private Hero _heroAvatar;
    private int _avatarID;

    protected override void _Awake()
    {
        base._Awake();
        TextGainStones.text = MyLanguageManager.Instance.GetSysText("handbook_label_gainstones");
        Avatar.OnClick += OnAvatarClick;
        ButtonGainStones.OnClick += delegate ()
        {
            // Changing SelectedIndex raises OnChange, so this button slides to the gain tab
            // through OnTabChange.
            TabButton.SelectedIndex = 1;
        };
        TabButton.OnChange += OnTabChange;
    }

    private void OnTabChange(tk2dUIToggleButtonGroup obj)
    {
        HOTween.Kill(Container);
        // Tab 0 slides to x = 0 and tab 1 slides to x = -720. The current z is kept.
        HOTween.To(Container, 0.3f,
           new TweenParms()
               .Prop("localPosition", new Vector3(-720 * obj.SelectedIndex, 0, Container.localPosition.z)));

        if(obj.SelectedIndex == 1)
        {
            // Each time the gain tab opens, both gain lists scroll back to their start.
            GainContent.Content_Dungeons.ScrollableArea.Value = 0;
            GainContent.Content_Ways.ScrollableArea.Value = 0;
        }
    }

    void OnAvatarClick()
    {
        // The int overload of Random.Range excludes its maximum, so this plays an index from 1 to
        // 8.
        if(_heroAvatar != null)
            _heroAvatar.PlayByIndex(UnityEngine.Random.Range(1, 9));
    }

    public void SetData(IGridDataHolder data)
    {
        _heroInfo = data as HeroInfo;

        // The avatar may arrive later through the download callback, while Refresh fills the text
        // at once.
        LoadAvatar();

        Refresh();
    }

    public override void Dispose()
    {
        base.Dispose();

        ClearAvatar();
    }

    public IGridDataHolder Data
    {
        get
        {
            return _heroInfo;
        }
    }

    public void Refresh()
    {
        // _heroInfo is null when SetData was given something other than a HeroInfo.
        if (_heroInfo == null)
            return;

        SetHeroProperty();

        // Both descriptions are wrapped at 40 and joined with a newline.
        Intros.text = StringUtil.WarpWord(_heroInfo.heroConfig.desc, 40) + "\n" + StringUtil.WarpWord(_heroInfo.heroConfig.desc2, 40);        
        HeroName.text = _heroInfo.heroConfig.name;
        Ravity.SetSprite("goods_tag_" + _heroInfo.heroConfig.ravity);
        GainContent.SetQuery(_heroInfo.heroConfig.star_goods,_heroInfo.heroConfig.name);

        if(_heroInfo.heroData == null)//未获得
        {
            // The maximum star count is the number of config materials. Heroes without data show
            // the config's base star.
            Stars.MaxValue = _heroInfo.heroConfig.materials.Length;
            Stars.SetValueWithoutAnimation(_heroInfo.heroConfig.star);
        }else
        {
            Stars.MaxValue = _heroInfo.heroConfig.materials.Length;
            Stars.SetValueWithoutAnimation(_heroInfo.heroData.star);    
        }

        //skill_info
        List<IGridDataHolder> skilllist = new List<IGridDataHolder>();
        for (int i = 0; i < _heroInfo.heroConfig.skills.Length; i++)
        {
            SkillLvConfigInfo one = MySkillManager.Instance.GetSkillConfig(_heroInfo.heroConfig.skills[i]);
            if (one != null)
                skilllist.Add(new UISkillItem() { skill_config = one, heroInfo = _heroInfo });
            else
                Debug.LogError("skill not found:" + _heroInfo.heroConfig.skills[i]);
        }

        // Removes the first list entry only when it is the config of skills[0]. With skills [a, b,
        // c] all found, b and c are listed. If a is not found, the list already starts at b and
        // nothing is removed.
        if (skilllist.Count > 0 && MySkillManager.Instance.GetSkillConfig(_heroInfo.heroConfig.skills[0]) != null &&
            (skilllist[0] as UISkillItem).skill_config.config.id ==
            MySkillManager.Instance.GetSkillConfig(_heroInfo.heroConfig.skills[0]).config.id)
            skilllist.RemoveAt(0);

        Content_Skills.SetData(skilllist, null);
        Content_Skills.Refresh();
    }

    private void SetHeroProperty()
    {
        // FinalAttrs and EquipAttrs are read by the same index, so EquipAttrs needs at least as
        // many values.
        int count = _heroInfo.FinalAttrs.attr_type.Length;

        string format1 = "{0}: {1}";
        string format2 = "{0}: {1} <color=#1e7d21ff>+{2}</color>";

        string info = null;

        for (int i = 0; i < count; i++)
        {
            int attrType = _heroInfo.FinalAttrs.attr_type[i];
            if (attrType == 0)
                continue;

            int equipValue = _heroInfo.EquipAttrs.attr_value[i];
            int finalValue = _heroInfo.FinalAttrs.attr_value[i];

            // With final 120 and equipValue 20, equip is 100, so format2 receives "100" and 20. If
            // equipValue is 0, format1 receives the full final value. A negative difference shows
            // as "0".
            int equip = finalValue - equipValue;

            string s;

            string strEquip = equip > 0 ? equip.ToString() : "0";

            if (equipValue > 0)
            {
                if (equip > 0)
                {
                    s = MyAttributesManager.Instance.DescribeAttribute(attrType, strEquip, equipValue, format2);
                }
                else
                {
                    s = MyAttributesManager.Instance.DescribeAttribute(attrType, equipValue, format1);
                }
            }
            else
            {
                s = MyAttributesManager.Instance.DescribeAttribute(attrType, strEquip, equipValue, format1);
            }


            // Lines are joined with "\n", so the text has no leading newline.
            if (string.IsNullOrEmpty(info))
            {
                info = s;
            }
            else
            {
                info += "\n" + s;
            }
        }

        Property.text = info;
    }

    public void LoadAvatar()
    {
        if (_heroInfo != null)
        {
            // The cache check uses the icon, but the download uses the hero id.
            if (UnitFactory.Instance.IsCache(_heroInfo.heroConfig.icon))
            {
                SetAvatar();
            }
            else
            {
                UnitFactory.Instance.AssetBundleDownload(_heroInfo.heroConfig.id, GameUtility.AssetBundleType.Unit, SetAvatar);
            }

        }
    }

    public void ClearAvatar()
    {
        if (_heroAvatar != null)
        {
            // The scale goes back to one before the unit is destroyed, undoing the 1.2 that
            // SetAvatar applied.
            _heroAvatar.transform.localScale = Vector3.one;
            // _avatarID is the icon stored when the avatar was created. It is passed back here to
            // destroy that unit.
            UnitFactory.Instance.DestroyUnitAnim(_heroAvatar.gameObject, _avatarID);
            _heroAvatar = null;
        }
    }

    void SetAvatar(UnitResource resource = null)
    {

        // Clearing first means repeated loads never leave an earlier avatar behind.
        ClearAvatar();


        // Nothing is created while the panel is inactive in the hierarchy, so a download that
        // finishes after the panel is hidden leaves no avatar.
        if (gameObject.activeInHierarchy)
        {
            GameObject o = UnitFactory.Instance.CreateUnitAnim(_heroInfo.heroConfig.id);
            _avatarID = _heroInfo.heroConfig.icon;

            _heroAvatar = o.GetComponent<Hero>();
            _heroAvatar.transform.parent = AvatarContainer.transform;
            _heroAvatar.transform.localPosition = Vector3.zero;
            
            _heroAvatar.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);

            GameObject m = _heroAvatar.GetComponentInChildren<SmoothMoves.BoneAnimation>().gameObject;
            _heroAvatar.gameObject.layer = 8;
            m.gameObject.layer = 8;
            m.renderer.sortingLayerID = 1;
            m.renderer.sortingOrder = 3;

            _heroAvatar.PlayByName("idle");
        }
    }

    public bool Backwards()
    {
        // Returns true when the back action was used up by returning to the detail tab.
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
}

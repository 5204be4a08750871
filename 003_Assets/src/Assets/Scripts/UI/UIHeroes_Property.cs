/*
 * Hero detail text panel: an intro block from the config's two descriptions, then one line per
 * attribute, stacked top to bottom. Each block is placed below the rendered bounds of the block
 * above it. The summed height becomes the scroll area's content length. Redrawing is skipped while
 * no hero is set or the panel is hidden, and _SetShow refreshes again once the panel shows.
 */
using System;
using UnityEngine;

using Object = System.Object;


public class UIHeroes_Property : UIMovingSubBase, IHeroesSubPanel
{

    public GameObject Intro;
    public GameObject Property;
    public GameObject Others;
    public Renderer Intro_Title;
    public TextMesh Intro_Content;
	public TextMesh Intro_ContentExtra;
    public Renderer Property_Title;
    public TextMesh Property_Content;
    public Renderer Others_Title;
    public TextMesh Others_Content;
    public tk2dUIScrollableArea Scrollarea;

    private HeroInfo _hero;

    void Awake()
    {
        Others.SetActive(false);
    }

    public void SetHero(HeroInfo info)
    {
        // Scrolling resets only when a different hero arrives, so setting the same hero again
        // keeps the scroll position.
        if (_hero != info) 
        {
            Scrollarea.Value = 0;
        }
        _hero = info;
        Refresh();
    }

    protected override void _RefreshSubUI()
    {
        base._RefreshSubUI();
        if (_hero == null)
            return;
        if (!IsShow)
            return;
		// Layout runs downward in negative y: intro text 10 below the title, the extra text
		// directly under it, and the property block 20 below that. length tracks the depth
		// reached.
		var length = 0f;
		var position = Intro_Content.transform.localPosition;
		position.y = -Intro_Title.bounds.size.y-10;
		Intro_Content.transform.localPosition = position;
		// Both descriptions are wrapped at width 28 before their bounds are measured, since the
		// next position depends on the rendered height.
		Intro_Content.text = StringUtil.WarpWord(_hero.heroConfig.desc, 28);
		position = Intro_ContentExtra.transform.localPosition;
		position.y = Intro_Content.transform.localPosition.y - Intro_Content.renderer.bounds.size.y;
		Intro_ContentExtra.transform.localPosition = position;
		Intro_ContentExtra.text = StringUtil.WarpWord(_hero.heroConfig.desc2, 28);
		length = -Intro_ContentExtra.transform.localPosition.y + Intro_ContentExtra.renderer.bounds.size.y + 20;
        position = Property.transform.localPosition;
		position.y = -length;
        Property.transform.localPosition = position;

        int index;
        int type, value;
        int equip, final;
        int gap;
        string str;
        var attrLength = _hero.FinalAttrs.attr_type.Length;
        var basic = mySingleton<MyLanguageManager>.Instance.GetSysText("herodetail_attr_basic");
        var append = mySingleton<MyLanguageManager>.Instance.GetSysText("herodetail_attr_append");
        string content = null;
        // Walks the final attributes by index and reads the equipment value at the same index,
        // skipping type 0. The gap is final minus equipment, shown as "0" when not positive. For
        // example, final 500 and equipment 120 give a gap of 380 and the append label.
        for (index = 0; index < attrLength; index++)
        {
            type = _hero.FinalAttrs.attr_type[index];
            if (type == 0)
                continue;
            equip = _hero.EquipAttrs.attr_value[index];
            final = _hero.FinalAttrs.attr_value[index];
            gap = final - equip;
            var gapStr = gap > 0 ? gap.ToString() : "0";
            // With an equipment bonus and a positive gap, both values get the append label. With a
            // bonus but no gap, only the equipment value is passed, with the basic label. Without
            // a bonus, the gap and equipment values get the basic label.
            if (equip > 0)
            {
                if (gap > 0)
                    str = mySingleton<MyAttributesManager>.Instance.DescribeAttribute(type, gapStr, equip, append);
                else
                    str = mySingleton<MyAttributesManager>.Instance.DescribeAttribute(type, equip, basic);
            }
            else
                str = mySingleton<MyAttributesManager>.Instance.DescribeAttribute(type, gapStr, equip, basic);
            if (string.IsNullOrEmpty(content))
                content = str;
            else
                content += "\n" + str;
        }

        Property_Content.text = content;
		// Adds the property text's depth inside the Property block and its rendered height to the
		// intro depth to get the full scroll length.
		length -= Property_Content.transform.localPosition.y;
		length += Property_Content.renderer.bounds.size.y;

		Scrollarea.ContentLength = length;

    }

    protected override void _SetShow()
    {
        base._SetShow();
        Refresh();
    }

    public HeroInfo Info { get { return _hero; } }
}

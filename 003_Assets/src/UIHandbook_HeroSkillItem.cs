/*
 * Grid item showing one skill's icon, its name, and its brief text wrapped at 24, taken from a
 * UISkillItem. Any other data type leaves the item unchanged.
 */
using UnityEngine;

public class UIHandbook_HeroSkillItem : UIGridItem
{
    public TextMesh SkillName;
    public TextMesh SkillDesc;
    public tk2dSprite SkillIcon;
    private UISkillItem _data;

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as UISkillItem;

        if(_data !=null)
        {
            SkillIcon.SetSprite(MyResourceManager.Instance.GetSkillAtlas(), "s" + _data.skill_config.config.icon);
            SkillDesc.text = StringUtil.WarpWord(_data.skill_config.config.brief,24);
            SkillName.text = _data.skill_config.config.name;
        }
    }
}

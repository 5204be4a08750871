/*
 * A held-down tip that shows a skill description. SetData stores the data and marks it dirty. If
 * the tip is already shown, the text is rebuilt at once; otherwise it is rebuilt on the next show.
 * Back is sized to the text plus 50 on each axis.
 */
using UnityEngine;

public class SkillTips : DockedTips
{
    public TextMesh SkillDesc;
    public tk2dSlicedSprite Back;

    private SkillTipData _data;
    private bool _dataDirty = false;

    protected override void _SetData(ITipData value)
    {
        _data = value as SkillTipData;
        if( _data == null )
        {
            return;
        }
        _dataDirty = true;

        // IsShow reflects the last Show or Hide call, so the text is only rebuilt immediately for
        // a tip already on screen.
        if (IsShow)
        {
            _SetShow();
        }
    }

    protected override void _SetShow()
    {
        base._SetShow();
        if (_dataDirty)
        {
            _dataDirty = true;

            SkillDesc.text = GameUtility.GetSkillDesc(_data.hero, _data.skill_config, "ffdc7fff");
            Back.dimensions = new Vector2(this.SkillDesc.renderer.bounds.size.x + 50, this.SkillDesc.renderer.bounds.size.y + 50);
        }
    }
}

public class SkillTipData : ITipData
{
    public HeroInfo hero;
    public SkillLvConfigInfo skill_config;
}

/*
 * A held-down tip that fills in its rules text on its first show, wrapped at 46, and sizes Back to
 * the rendered text with 50 of padding on each axis.
 */
using UnityEngine;

public class EndlessRules_Tips : DockedTips
{
    public TextMesh Desc;
    public tk2dSlicedSprite Back;

    protected override void _SetShow()
    {
        base._SetShow();
        // Fills the text only while it is empty, so the lookup, wrapping and sizing happen once
        // per instance.
        if (Desc.text.Length == 0)
        {
            Desc.text = StringUtil.WarpWord(mySingleton<MyLanguageManager>.Instance.GetSysText("endless_rules"), 46);
            Back.dimensions = new UnityEngine.Vector2(Desc.renderer.bounds.size.x + 50, Desc.renderer.bounds.size.y + 50);
        }
    }
}

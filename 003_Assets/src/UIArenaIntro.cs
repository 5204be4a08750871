/*
 * Popup that shows the localized text for the Key set in the inspector, with a close button.
 */
using UnityEngine;

public class UIArenaIntro : UIPopBase
{
    public tk2dUIItem ButtonClose;
    public TextMesh Content;
    public string Key;

    protected override void _Awake()
    {
        ButtonClose.OnClick += Close;
        Content.text = mySingleton<MyLanguageManager>.Instance.GetSysText(Key);
    }
}

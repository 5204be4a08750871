/*
 * Clickable scene building that opens the UI screen bound to it. The click handler is attached in
 * OnEnable and detached in OnDisable, so repeated enable cycles never add it twice.
 */
using UnityEngine;

public class SceneBuilding : MonoBehaviour
{
    public UIConfig BindingUI;
    public int Index;
    public tk2dUIItem Button;
    private void OnEnable()
    {
        if (Button != null)
        {
            Button.OnClick += OnButtonClick;
        }
    }

    private void OnDisable()
    {
        if (Button != null)
        {
            Button.OnClick -= OnButtonClick;
        }
    }

    /// <summary>
    /// ui_None shows the "feature_locked" message box. Otherwise the click opens the UI only while
    /// the main camera exists and has not Moved. A guild member clicking the guild building gets
    /// ui_GuildMine instead, without Index.
    /// </summary>
    private void OnButtonClick()
    {
        if (BindingUI != UIConfig.ui_None)
        {
            if (MainCameraControl.Instance != null && MainCameraControl.Instance.Moved == false)
            {
                if (BindingUI == UIConfig.ui_Guild && mySingleton<MyGuildManage>.Instance.IsGuild)
                {
                    mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildMine);
                }
                else
                {
                    mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(BindingUI, Index);
                }
            }
        }
        else
        {
            mySingleton<MyUIManager>.Instance.ShowMessageBox(mySingleton<MyLanguageManager>.Instance.GetSysText("feature_locked"), UIMessageBoxType.SingleOK, null);
        }
    }
}

/*
 * Per-scene UI entry point. Awake fetches or creates a persistent UIControl for the loaded scene
 * index, copies the default flags onto it, activates and positions it, and makes it the manager's
 * current control. Start refreshes that control and moves the shared static UI to this root.
 * OnDestroy either destroys the control and removes it from the pool, or notifies it and
 * deactivates it so it can be reused when this scene loads again.
 */
using System;
using UnityEngine;

public class UIRoot : MonoBehaviour 
{
    public bool DestoryUIOnLoad = false;
    public bool CustomDefault = false;
    public bool DefaultShowPanel = false;
    public GameObject UIMasks;

    private UIControl ui_control;

    private int level;

    // Use this for initialization
    void Awake()
    {
        // Cached so that OnDestroy removes the pool entry under the same index that Awake used.
        this.level = Application.loadedLevel;

        bool isGetControl = MyUIManager.Instance.uiControlPool.TryGetValue(Application.loadedLevel, out ui_control);

        if (!isGetControl)
        {
            GameObject go = new GameObject("GameUI" + Application.loadedLevel, typeof(UIControl));
            ui_control = go.GetComponent<UIControl>();
            // Kept across scene loads so that the pooled control can be reused for this scene
            // index.
            DontDestroyOnLoad(ui_control.gameObject);
            MyUIManager.Instance.uiControlPool[Application.loadedLevel] =  ui_control;
        }

        ui_control.CustomDefault = CustomDefault;
        ui_control.DefaultShowPanel = DefaultShowPanel;

        ui_control.gameObject.SetActive(true);
        ui_control.gameObject.transform.position = transform.position;
        MyUIManager.Instance.UI_Control = ui_control;

        if (UIMasks != null)
        {
            UIMasks.gameObject.SetActive(true);
        }

        // An open system notice is closed when entering any scene other than MyHome.
        if (level != (int)SceneDefine.MyHome && MyUIManager.Instance.UI_SystemNotice != null)
        {
            MyUIManager.Instance.UI_SystemNotice.Close();
        }

        MyChatManager.Instance.CheckBulletin();
    }    

    void Start()
    {
        if (ui_control != null)
        {
            ui_control.UpdateCurrents();
        }

        UIBase uiBase = ui_control.CurrentLayer.GetTop();
        MyUIManager.Instance.UI_Static.transform.position = transform.position;
    }

    void OnDestroy()
    {
        // Exceptions during teardown are only logged and do not propagate out of OnDestroy.
        try
        {
            if (DestoryUIOnLoad)
            {
                GameObject.Destroy(ui_control.gameObject);
                MyUIManager.Instance.uiControlPool.Remove(level);
            }
            else
            {
                ui_control.OnSceneLoading();
                ui_control.gameObject.SetActive(false);
            }
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }
}

using System.IO;
using UnityEngine;
using Xunit;
using static Shared;

// The UI framework: MyUIManager's static UI, UIControl's layer stack, UIFactory's prefabs and pool.
[Collection("Player loop")]
public class UITests
{
    static void Frames(int n)
    {
        // Each frame advances 0.1 s.
        for (int i = 0; i < n; i++) StandIn.Frame(0.1f);
    }

    // A panel opened by UI_Control.ShowUI comes from its prefab file on a layer of its own; a pop-up over it shares
    // the layer and becomes the active top; a click on the pop-up's mask closes it; the back button closes the panel,
    // the layer goes, and the panel waits in the UIFactory pool for the next ShowUI.
    [Fact]
    public void PanelOpensFromItsPrefabAndClosesThroughTheLayerStack()
    {
        // Prefabs load from the repository's Resources folder.
        StandIn.ResourcesPath = Path.Combine(Src, "Assets", "Resources");
        _ = MySystemManager.Instance;
        MyUIManager ui = mySingleton<MyUIManager>.Instance;
        ui.Init();
        Assert.NotNull(ui.UI_Static);
        Assert.NotNull(ui.UI_MessageBox);
        Assert.NotNull(ui.UI_FatalMessage);
        var root = new GameObject("UIRoot", typeof(UIRoot));
        UIControl control = ui.UI_Control;
        // One UIControl per loaded level, kept in the pool under its index.
        Assert.Same(control, ui.uiControlPool[Application.loadedLevel]);
        Frames(1);
        // Read after one frame; every panel later is compared with it.
        UILayer home = control.CurrentLayer;

        var panel = control.ShowUI(UIConfig.ui_MaterialDungeon) as UIMaterialDungeon;
        Assert.NotNull(panel);
        Assert.Equal(UIConfig.ui_MaterialDungeon, panel.Name);
        // A panel gets a layer of its own.
        Assert.NotSame(home, control.CurrentLayer);
        Frames(1);
        Assert.True(panel.IsShow && panel.IsActived);

        var intro = control.ShowUI(UIConfig.ui_ArenaIntro) as UIArenaIntro;
        Assert.NotNull(intro);
        // Three frames before the pop-up is the active top.
        Frames(3);
        Assert.Same(intro, control.CurrentLayer.GetTop());
        Assert.Equal(2, control.CurrentLayer.NumUI);
        Assert.True(intro.IsActived);
        Assert.False(panel.IsActived);
        UILayerMask mask = intro.GetMask();
        Assert.True(mask.gameObject.activeSelf);

        mask.UIItem.SimulateClick();
        Frames(3);
        Assert.False(intro.IsShow);
        Assert.False(intro.gameObject.activeSelf);
        Assert.Same(panel, control.CurrentLayer.GetTop());
        Assert.True(panel.IsActived);
        Assert.False(mask.gameObject.activeSelf);

        // true when the back button's action ran.
        Assert.True(ui.ButtonExecute(UIBtnConfig.btn_back.ToString()));
        Frames(2);
        Assert.Same(home, control.CurrentLayer);
        Assert.True(control.IsDefaultLayer);
        Assert.False(panel.gameObject.activeSelf);
        // Pooled: hidden and held under UIFactory.
        Assert.Same(UIFactory.Instance.transform, panel.transform.parent);

        // ShowUI gives back the pooled instance, not a new one.
        Assert.Same(panel, control.ShowUI(UIConfig.ui_MaterialDungeon));
        panel.Close();
        Frames(2);
        Assert.True(control.IsDefaultLayer);
        UnityEngine.Object.Destroy(root);
        Frames(1);
    }
}

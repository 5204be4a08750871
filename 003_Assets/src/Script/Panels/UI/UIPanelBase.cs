// A full-screen panel: opening it on the default layer starts a new layer, and it replaces a panel of the same
// Index unless that one is Irreplaceable (UIControl.ShowUI). Shows the back button and resource bar by default.
public class UIPanelBase : UIBase
{
    public bool Irreplaceable;

    public UIPanelBase()
    {
        Type = UIType.Panel;
        Index = UILayerIndex.Index_1;
        UIMainMode = UIMainMode.Back | UIMainMode.Infos;
    }
}

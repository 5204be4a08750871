// A scene widget with the UIBase hooks but outside the layer stack (the gateway screen, dungeon-map nodes):
// its owner activates it directly with ActiveUI.
public class AbstractUIBase : AbstractDisplayBase
{
    private void Start()
    {
        _Start();
    }

    public void ActiveUI()
    {
        _OnActived();
    }

    protected virtual void _Start()
    {
    }

    protected virtual void _OnActived()
    {
    }
}

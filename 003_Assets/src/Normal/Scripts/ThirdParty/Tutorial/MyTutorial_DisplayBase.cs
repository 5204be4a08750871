///<summary>
/// Tutorial 显示控件
/// </summary>
public class TutorialDisplayBase : AbstractDisplayBase
{
    public TutorialDisplayType DisplayType;
    private bool _isShow;
	
	protected override void _Awake()
	{
        base._Awake();
	}

    /// <summary>
    /// 显示
    /// </summary>
    public void Show()
    {
        // IsShow changes before _SetShow and after _SetHide. It is the requested state, not
        // whether a hide tween has finished.
        _isShow = true;
        _SetShow();
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        _SetHide();
        _isShow = false;
    }

    /// <summary>
    /// 重写过程实际执行的显示功能
    /// </summary>
    protected virtual void _SetShow()
    {
    }

    /// <summary>
    /// 重写过程实际执行的影藏功能
    /// </summary>
    protected virtual void _SetHide()
    {
    }

    /// <summary>
    /// 是否显示
    /// </summary>
    public bool IsShow
    {
        get { return _isShow; }
    }
}

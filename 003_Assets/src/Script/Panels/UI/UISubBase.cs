using UnityEngine;

// A page inside a panel (a tab of UICharge/UIBlacksmith/UIHeroes, a part of UICraft). The host calls Show/Hide;
// by default a shown page is active and visible, Refresh redraws it (_RefreshSubUI), Reset puts it back (_SetReset).
public class UISubBase : MonoBehaviour
{
    public int Index;

    private bool _isShow;
    private bool _isActived;

    public bool IsShow
    {
        get { return _isShow; }
    }

    private void Awake()
    {
        _Awake();
    }

    public void Show()
    {
        _isShow = true;
        _SetShow();
    }

    public void Hide()
    {
        _isShow = false;
        _SetHide();
    }

    public void Refresh()
    {
        _RefreshSubUI();
    }

    public void Reset()
    {
        _SetReset();
    }

    public void ActiveUI()
    {
        if (!_isActived)
        {
            _isActived = true;
            _OnActived();
        }
    }

    public void DeactiveUI()
    {
        if (_isActived)
        {
            _isActived = false;
            _OnDeactived();
        }
    }

    public virtual void Dispose()
    {
    }

    protected virtual void _Awake()
    {
    }

    protected virtual void _SetShow()
    {
        gameObject.SetActive(true);
        ActiveUI();
    }

    protected virtual void _SetHide()
    {
        DeactiveUI();
        gameObject.SetActive(false);
    }

    protected virtual void _SetReset()
    {
    }

    protected virtual void _RefreshSubUI()
    {
    }

    protected virtual void _OnActived()
    {
    }

    protected virtual void _OnDeactived()
    {
    }
}

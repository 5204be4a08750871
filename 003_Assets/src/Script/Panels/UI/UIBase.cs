using System;
using UnityEngine;

// Base of every UI that UIControl opens (panels, pop-ups) and of the persistent ones (tints, message boxes).
// Show/Close run the _SetShow/_SetClose hooks (a close tween may end later in RemoveFromView); the layer stack
// activates the top UI (ActiveUI -> _OnActived); RemoveFromView takes the UI out of its layer and back to the
// UIFactory pool, or just hides it when it lives outside the layers.
public class UIBase : MonoBehaviour
{
    public UIConfig Name;
    public UIType Type = UIType.Type2;
    public UILayerIndex Index = UILayerIndex.Index_2;
    public UIMainMode UIMainMode = UIMainMode.Undefined;
    public bool DestroyInFactory;
    public bool DisposeWhenLevelLoading;

    public event Action<UIBase> OnClose;

    private bool _isShow;
    private bool _isActived;

    public bool IsShow
    {
        get { return _isShow; }
    }

    public bool IsActived
    {
        get { return _isActived; }
    }

    private void Awake()
    {
        _Awake();
    }

    private void Start()
    {
        _Start();
    }

    private void OnEnable()
    {
        _OnEnable();
    }

    private void OnDisable()
    {
        _OnDisable();
    }

    private void OnDestroy()
    {
        _OnDestroy();
    }

    public void Show()
    {
        _isShow = true;
        _SetShow();
        MyUIManager.Instance.DelayUpdateMaskAndMainMenu();
    }

    public void Close()
    {
        if (!_isShow)
        {
            return;
        }
        _isShow = false;
        DeactiveUI();
        _SetClose();
        if (OnClose != null)
        {
            OnClose(this);
        }
        MyUIManager.Instance.DelayUpdateMaskAndMainMenu();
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

    public void RemoveFromView()
    {
        _isShow = false;
        DeactiveUI();
        UILayer layer = transform.parent != null ? transform.parent.GetComponent<UILayer>() : null;
        if (layer == null)
        {
            gameObject.SetActive(false);
            return;
        }
        layer.RemoveFromList(this);
        if (MyUIManager.Instance.UI_Control != null)
        {
            MyUIManager.Instance.UI_Control.Remove(this);
        }
        UIFactory.Instance.DestroyUI(gameObject);
    }

    public void DestroyUI()
    {
        _isShow = false;
        DeactiveUI();
        UIFactory.Instance.DestroyUI(gameObject);
    }

    public virtual void Dispose()
    {
        OnClose = null;
    }

    public virtual UILayerMask GetMask()
    {
        return MyUIManager.Instance.GetLayerMask(Index);
    }

    internal void MaskClick()
    {
        _OnMaskClick();
    }

    protected virtual void _Awake()
    {
    }

    protected virtual void _Start()
    {
    }

    protected virtual void _OnEnable()
    {
    }

    protected virtual void _OnDisable()
    {
    }

    protected virtual void _OnDestroy()
    {
    }

    protected virtual void _OnActived()
    {
    }

    protected virtual void _OnDeactived()
    {
    }

    protected virtual void _SetShow()
    {
        gameObject.SetActive(true);
    }

    protected virtual void _SetClose()
    {
        RemoveFromView();
    }

    protected virtual void _OnMaskClick()
    {
    }
}

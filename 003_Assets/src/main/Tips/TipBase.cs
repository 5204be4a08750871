/*
 * Base class for tips. Unity's Awake, Start, OnEnable and OnDisable pass straight to protected
 * virtual hooks, and the public Show, Hide, SetData, Dispose and Clear do the same for their
 * hooks, so subclasses override only hooks. Show and Hide also record the shown state, and
 * destroying the object calls Dispose.
 */
using UnityEngine;

public class TipBase : MonoBehaviour
{
    public TipsType Type;

    /// <summary>
    /// Changed only by Show and Hide; activating the object by other means does not update it.
    /// </summary>
    private bool _isShow = false;
    /// <summary>
    /// World z given to each tip when it is shown, so every shown tip sits at the same depth
    /// whatever its parent.
    /// </summary>
    private const float TIP_Z_INDEX = -10f;

    private void OnDestroy()
    {
        Dispose();
    }

    protected virtual void _Awake()
    {
    }


    protected virtual void _OnDisable()
    {
    }

    protected virtual void _OnEnable()
    {
    }

    protected virtual void _Start()
    {
    }

    private void Awake()
    {
        _Awake();
    }

    private void OnDisable()
    {
        _OnDisable();
    }

    private void OnEnable()
    {
        _OnEnable();
    }

    private void Start()
    {
        _Start();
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

    public bool IsShow
    {
        get { return _isShow; }
    }

    protected virtual void _SetShow()
    {
        // Activated before the position is set; the z is written in world space, so the x and y
        // stay put.
        this.gameObject.SetActive(true);
        Vector3 pos = this.transform.position;
        pos.z = TIP_Z_INDEX;
        this.transform.position = pos;

    }

    protected virtual void _SetHide()
    {
        this.gameObject.SetActive(false);
    }

    protected virtual void _SetData(ITipData value)
    {
    }

    public void SetData(ITipData value)
    {
        _SetData(value);
    }

    public void Dispose()
    {
        _SetDispose();
    }

    protected virtual void _SetDispose()
    {
    }

    public void Clear()
    {
        _SetClear();
    }

    protected virtual void _SetClear()
    {
    }
}

using UnityEngine;

// A scene widget with the UIBase hooks but outside the layer stack (the gateway screen, dungeon-map nodes):
// its owner activates it directly with ActiveUI.
public class AbstractUIBase : MonoBehaviour
{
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

    public void ActiveUI()
    {
        _OnActived();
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
}

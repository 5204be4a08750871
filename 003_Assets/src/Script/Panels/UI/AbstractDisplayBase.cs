using UnityEngine;

// A display element (tutorial hand, bubble, story; the dungeon query hand) with overridable life-cycle hooks.
public class AbstractDisplayBase : MonoBehaviour
{
    private void Awake()
    {
        _Awake();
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

    protected virtual void _Awake()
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
}

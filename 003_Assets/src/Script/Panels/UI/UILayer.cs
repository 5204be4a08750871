/*
 * Holds the UIs of one layer in a list ordered by descending Index, re-sorted lazily when a read
 * needs the order. Sorting also deactivates every UI except the last, so the UI with the smallest
 * Index is the top and the only one left active. UIControl adds and removes UIs here and reads
 * GetTop and GetUIList to drive activation and the HUD mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILayer : MonoBehaviour
{
    private readonly List<UIBase> _pool = new List<UIBase>();
    private bool _sortingDirty = true;
    List<UIBase> _removed = new List<UIBase>();

    public void Add(UIBase ui)
    {
        ui.transform.parent = this.transform;
        // Keeps the UI's own z so its depth stays as authored, while x and y snap to the layer
        // origin.
        ui.transform.localPosition = new Vector3(0, 0, ui.transform.localPosition.z);
        _pool.Add(ui);
        _sortingDirty = true;
    }

    public void RemoveFromList(UIBase ui)
    {
        if (_pool.Contains(ui))
        {
            _pool.Remove(ui);
            _sortingDirty = true;
        }
    }

    public int NumUI
    {
        get
        {
            return _pool.Count;
        }
    }

    public UIBase GetTop()
    {
        Sort();
        int num = _pool.Count;
        if (num > 0)
            return _pool[_pool.Count - 1];
        else
            return null;
    }

    void Sort()
    {
        if (_sortingDirty)
        {
            _pool.Sort(ComparisonFunc);
            
            int num = _pool.Count;

            // Skips the last entry, which is the top; every entry below it is deactivated whenever
            // the order is rebuilt.
            for (int i = num - 2; i >= 0; --i)
            {
                UIBase ui = _pool[i];
                if (ui.IsActived)
                {
                    ui.DeactiveUI();
                }
            }
            _sortingDirty = false;
        }
    }

    public UIBase GetBottom()
    {
        Sort();
        if (_pool.Count > 0)
            return _pool[0];
        else
            return null;
    }

    int ComparisonFunc(UIBase x, UIBase y)
    {
        // Gives descending order: x.Index 3 and y.Index 1 return -2, so x comes first and the
        // Index 1 UI ends up last, as the top.
        return (int)y.Index - (int)x.Index;
    }

    public UIBase[] GetUIList()
    {
        Sort();
        return _pool.ToArray();
    }
    /// <summary>
    /// Reads the list without sorting and returns the first match in its current order, or null
    /// when nothing matches.
    /// </summary>
    public UIBase GetUIByName(UIConfig name)
    {
        UIBase target = null;
        foreach (UIBase ui in _pool)
        {
            if (ui.Name == name)
            {
                target = ui;
                break;
            }
        }
        return target;
    }

    public void RemoveAll()
    {
        foreach (UIBase ui in _pool)
        {
            ui.DestroyUI();
        }
        _sortingDirty = true;
        _pool.Clear();
    }

    /// <summary>
    /// Collects disposable UIs in one pass and removes them in a second, because a List cannot be
    /// modified while it is being enumerated. UIs that stay are deactivated.
    /// </summary>
    public void RemoveOnSceneLoading()
    {
        IEnumerator<UIBase> enumerator = _pool.GetEnumerator();
        _removed.Clear();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current.DisposeWhenLevelLoading)
            {
                _removed.Add(enumerator.Current);
            }
            else
            {
                if (enumerator.Current.IsActived)
                {
                    enumerator.Current.DeactiveUI();
                }
            }
        }
        enumerator = _removed.GetEnumerator();
        while (enumerator.MoveNext())
        {
            _pool.Remove(enumerator.Current);
            enumerator.Current.Dispose();
            Destroy(enumerator.Current.gameObject);
        }
        _sortingDirty = true;
    }
}

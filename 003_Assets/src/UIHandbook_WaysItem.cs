/*
 * Grid item for one way to gain something. Data.type chooses which of the three child objects is
 * visible, and a click opens the arena, chest or tower UI on a new layer. Types other than these
 * three show no object and do nothing when clicked.
 */
using System;
using UnityEngine;

public class UIHandbook_WaysItem : UIGridItem
{

    public enum Type
    {
        Chest = 1,
        Tower = 2,
        Arena = 3,
    }

    public class Data : IGridDataHolder
    {
        public Type type;
    }

    public GameObject ObjectArena;
    public GameObject ObjectTower;
    public GameObject ObjectChest;

    public tk2dUIItem UIItem;

    private GameObject _current;
    private Data _data;

    private void Awake()
    {
        UIItem.OnClick += OnUIItemClick;
    }

    private void OnUIItemClick()
    {
        if(_data != null)
        {
            // Each listed type replaces this starting value, and any other type returns before a
            // UI opens.
            UIConfig ui = UIConfig.ui_Heroes;

            switch(_data.type)
            {
                case Type.Arena:
                    ui = UIConfig.ui_Arena;
                    break;
                case Type.Chest:
                    ui = UIConfig.ui_Chest;
                    break;
                case Type.Tower:
                    ui = UIConfig.ui_Tower;
                    break;
                default:
                    return;
            }

            MyUIManager.Instance.UI_Control.CreateLayer();
            MyUIManager.Instance.UI_Control.ShowUI(ui);
        }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as Data;

        if (_data == null) return;

        // Hides the previous object first, so only the one for the current type stays visible.
        if(_current != null)
        {
            _current.SetActive(false);
            _current = null;
        }

        switch (_data.type)
        {
            case Type.Arena:
                _current = ObjectArena;
                break;
            case Type.Chest:
                _current = ObjectChest;
                break;
            case Type.Tower:
                _current = ObjectTower;
                break;
        }

        if(_current != null)
        {
            _current.SetActive(true);
        }
    }
}

/*
 * Defines the marker interface for grid data and the base cell that GridLayout drives. SetData
 * stores the data and user data before calling the DoSetData hook, and Reset calls DoReset when
 * the grid recycles the cell. SetItemActivated calls DoActivated only on the first activation,
 * then toggles the GameObject.
 */
using UnityEngine;
using System;

/// <summary>
///注意：1、必须要做成prefab
///             2、子类的Awake方法不能有对象创建的行为，避免Awake延迟带来的影响
///            3、当数据改变的时候，底层会调用DoSetData，不需要直接更新显示
/// </summary>
public interface IGridDataHolder
{

}

  public class UIGridItem : MonoBehaviour
  {
      private IGridDataHolder _Data;
      public int Index { get; set; }
      public int Col { get; set; }
      public int Row { get; set; }
      public Action<UIGridItem> OnClick { get; set; }

      protected object UserData { get; private set; }

      public void SetData(IGridDataHolder data)
      {
          SetData(data, null);
      }

      public void SetData(IGridDataHolder data, object userdata)
      {
          _Data = data;
          UserData = userdata;
          DoSetData(_Data);
      }

      public void Reset()
      {
          DoReset();
      }

      protected virtual void DoReset()
      {
      }

      protected virtual void DoSetData(IGridDataHolder data)
      {
      }

    /// <summary>
    /// 当gameobject第一次激活时会回调这个函数
    /// </summary>
    protected virtual void DoActivated()
    { 
    }


      public void SetItemActivated(bool value)
      {
          if (!_activated && value)
          {
              _activated = true;
              DoActivated();
          }
          gameObject.SetActive(value);
      }

      /// <summary>
      /// Never cleared, so DoActivated runs once per instance even after the cell is recycled.
      /// </summary>
      private bool _activated;
  }

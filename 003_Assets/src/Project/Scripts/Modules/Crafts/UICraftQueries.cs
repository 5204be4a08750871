/*
 * Keeps a chain of goods types in _typeList, from the queried type down to the material the player
 * drilled into. The last entry decides what is shown: the drop-source view when that type has no
 * recipe or drops somewhere, otherwise its materials. OnChange reports the child that was shown.
 * Clicking a material appends to the chain, clicking a chain icon cuts the chain back to it, and
 * Backwards pops one entry. After each change UpdateTypeList redraws the chain with pooled icons
 * and arrows and moves CurrentSign to the last icon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Holoville.HOTween;
using UnityEngine;

public class UICraftQueries : UISubBase
{
    public UICraftMaterials Materials;
    public UICraftDropQuery DropQuery;
    public GameObject CurrentSign;

    public GameObject QueryListContainer;
    public GameObject Template_Arrow;

    public UIGoodsItem Template_Goods;
    /// <summary>
    /// Spacing unit for the chain; icons sit at even multiples of it and arrows at odd ones.
    /// </summary>
    public Vector3 QueryListGaps = new Vector3(40, 0, 0);

    private readonly List<GoodsTypeCollection> _typeList = new List<GoodsTypeCollection>();
    private readonly List<UIGoodsItem> _typeGoodsList = new List<UIGoodsItem>();
    private readonly List<GameObject> _typeArrowList = new List<GameObject>();

    public event Action<UISubBase> OnChange;

    protected override void _Awake()
    {
        base._Awake();

        // Materials clicks extend the chain through OnClickMaterial.
        Materials.OnClickMaterial += OnClickMaterial;
    }

    protected override void _SetShow()
    {
        base._SetShow();
        gameObject.SetActive(true);
    }
    

    protected override void _SetHide()
    {
        base._SetHide();
        gameObject.SetActive(false);
    }

    void OnClickMaterial(GoodsTypeCollection collection)
    {
        if(collection == null)
        {
            return;
        }

        // A type already in the chain is not added again, so each type appears once.
        if(_typeList.Contains(collection))
        {
            return;
        }

        _typeList.Add(collection);
        UpdateTypeList();
        SetContent();
    }

    /// <summary>
    /// Cuts the chain back to the clicked type. Example: chain [A,B,C] and a click on A gives index
    /// 0, so entries are removed until only [A] remains. A click on the last entry changes nothing.
    /// </summary>
    void OnClickListItem(UIGridItem item)
    {
        UIGoodsItem g_item = item as UIGoodsItem;

        GoodsTypeCollection collection = MyGoodsManager.Instance.GetCollection(g_item.GoodsData.TypeId);
        if(collection == null)
        {
            return;
        }
        int index = _typeList.IndexOf(collection);
        if(index < 0)
        {
            return;
        }

        if(index == _typeList.Count - 1)
        {
            return;
        }

        while(_typeList.Count > index + 1)
        {
            _typeList.RemoveAt(_typeList.Count - 1);
        }

        UpdateTypeList();
        SetContent();
    }

    /// <summary>
    /// Starts a new chain rooted at this type; a null type or config leaves the old chain in place.
    /// </summary>
    public void SetData(GoodsTypeCollection collection)
    {
        if(collection == null)
        {
            return;
        }

        if(collection.Config == null)
        {
            return;
        }

        _typeList.Clear();
        _typeList.Add(collection);

        // A recipe with exactly one material and a max_count of 0 puts that material straight into
        // the chain, so the view opens on it.
        if(   collection.ComposeConfig != null 
            && collection.ComposeConfig.collections.Length == 1 
            && collection.ComposeConfig.max_count == 0)
        {
            _typeList.Add(collection.ComposeConfig.collections[0]);
        }

        UpdateTypeList();
        SetContent();
    }

    /// <summary>
    /// Returns false without change when only the root is left; UICraft then returns to the detail
    /// view.
    /// </summary>
    public bool Backwards()
    {
        if(_typeList.Count > 1)
        {
            _typeList.RemoveAt(_typeList.Count - 1);
            UpdateTypeList();
            SetContent();
            return true;
        }
        return false;
    }

    private void SetContent()
    {

        if(_typeList.Count == 0)
        {
            return;
        }

        GoodsTypeCollection last = _typeList[_typeList.Count - 1];

        // Drop sources of the last type decide the view. Example: a type with a recipe and no
        // dungeon drops shows materials; one with any drop, or with no recipe, shows drop sources.
        List<DungeonState> states = mySingleton<MyDungeonManager>.Instance.GetDropQuery(last.Config.id);
        if(last.ComposeConfig == null || states.Count > 0)
        {
            if(Materials.IsShow)
            {
                Materials.Hide();
            }
            // The previous chain entry is passed as the recipe parent so DropQuery can show
            // owned/needed.
            if(_typeList.Count > 1)
            {
                DropQuery.SetData(last, _typeList[_typeList.Count - 2]);
            }
            else
            {
                DropQuery.SetData(last);
            }
            
            if(!DropQuery.IsShow)
            {
                DropQuery.Show();
            }

            if(OnChange != null)
            {
                OnChange(DropQuery);
            }
            
        }
        else
        {
            if(DropQuery.IsShow)
            {
                DropQuery.Hide();
            }

            Materials.SetData(last);
            if(!Materials.IsShow)
            {
                Materials.Show();
            }

            if (OnChange != null)
            {
                OnChange(Materials);
            }
        }
    }


    protected override void _RefreshSubUI()
    {
        base._RefreshSubUI();

        SetContent();
    }

    /// <summary>
    /// Hides every pooled icon and arrow, then shows one icon per chain entry and one arrow between
    /// neighbors. A position is set only when an object is created, and each stays at its index:
    /// with the default gaps (40,0,0), icons sit at x 0, 80, 160 and arrows at 40 and 120.
    /// </summary>
    private void UpdateTypeList()
    {
        int count = _typeList.Count;
        if(count == 0)
        {
            return;
        }
        UIGoodsItem goods = null;
        GameObject arrow = null;
        foreach(GameObject aw in _typeArrowList)
        {
            aw.SetActive(false);
        }
        foreach(UIGoodsItem gd in _typeGoodsList)
        {
            gd.gameObject.SetActive(false);
        }
        for(int index = 0; index < count; ++index)
        {
            GoodsTypeCollection collection = _typeList[index];
            if(index < _typeGoodsList.Count)
            {
                goods = _typeGoodsList[index];
            }
            else
            {
                goods = Instantiate(Template_Goods) as UIGoodsItem;
                _typeGoodsList.Add(goods);
                goods.transform.parent = QueryListContainer.transform;
                goods.transform.localPosition = QueryListGaps * index * 2;
                goods.OnClick = OnClickListItem;
            }
            goods.gameObject.SetActive(true);
            goods.SetData(new GoodsNode().Init(0, collection.Config.id, 0, 0, 0, 0, collection.Config));

            if(index > 0)
            {

                if(index -1 < _typeArrowList.Count)
                {
                    arrow = _typeArrowList[index - 1];
                }
                else
                {
                    arrow = Instantiate(Template_Arrow) as GameObject;
                    _typeArrowList.Add(arrow);
                    arrow.transform.parent = QueryListContainer.transform;
                    arrow.transform.localPosition = QueryListGaps * (index * 2 - 1);
                }
                arrow.SetActive(true);
            }
            
        }

        // Any running tween on the sign is killed first. The loop leaves goods pointing at the
        // last icon, and the sign moves onto it over 0.1 seconds.
        HOTween.Kill(CurrentSign.transform);
        if(goods != null)
        {
            HOTween.To(CurrentSign.transform, 0.1f, new TweenParms().Prop("localPosition", CurrentSign.transform.parent.InverseTransformPoint(goods.transform.position)).Ease(EaseType.EaseInOutSine));
        }
        
    }
}

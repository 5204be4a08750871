/*
 * Grid cell that shows one avatar sprite from the hero head atlas and passes its click on to the
 * grid's OnClick handler.
 */
using UnityEngine;


public class UIAvatarItem : UIGridItem {

    public tk2dUIItem UIItem;
    public tk2dSprite Icon;

    UIAvatarItemData _data;


    void Awake()
    {
        UIItem.OnClick += OnItemClick;
    }

    void OnItemClick()
    {
        if (OnClick!=null)
        {
            OnClick(this);
        }
    }


	protected override void DoSetData (IGridDataHolder data)
	{
        _data = data as UIAvatarItemData;

        // Data of any other type sets Data to null and leaves the icon as it was.
        if (_data == null)
        {
            return;
        }

        Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), "" + _data.avatar_id);
	}

    public UIAvatarItemData Data { get { return _data; } }
}

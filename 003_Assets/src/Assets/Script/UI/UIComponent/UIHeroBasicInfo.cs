/*
 * Fills a grid cell with a hero's head icon, level, stars and a color frame from a HeroBaseData;
 * other data, or a missing config, leaves the cell unchanged.
 */
using proto;
using UnityEngine;

/// <summary>
/// 英雄形象信息,
/// GridLayout的子Item数据为HeroBaseData
/// SetData()
/// </summary>
public class UIHeroBasicInfo : UIGridItem
{
	public tk2dSprite Head;
	public TextMesh TextLevel;
	public UIStars Stars;
	public tk2dSprite Color;
	private HeroBaseData _data;

	protected override void DoSetData(IGridDataHolder data)
	{
		_data = data as HeroBaseData;
		if (_data == null || _data.config == null) {
			return;
		}
		Head.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),
			string.Empty + _data.config.icon);
            TextLevel.text = _data.level.ToString();
		
    	Stars.SetValueWithoutAnimation(_data.star);
		this.Color.SetSprite("hero_icon_frame_" + (int)_data.color);
	}
}

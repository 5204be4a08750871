/*
 * A held-down tip for one monster. _SetData fills a frame sprite chosen by color, the head icon,
 * name, level, description wrapped at 26, and a boss marker. Each time the tip is enabled, both
 * backgrounds are sized from the rendered description, and Container is moved to the top of Back.
 * MonsterTipData only carries these values.
 */
using UnityEngine;

public class MonsterTips : DockedTips
{
	public tk2dSlicedSprite Back;
	public tk2dSlicedSprite Back2;
	public GameObject Container;
	public tk2dSprite Outline;
	public tk2dSprite Icon;
	public TextMesh TextName;
	public TextMesh TextLevel;
	public TextMesh TextDesc;
	public TextMesh TextBoss;

	private MonsterTipData _data;

	protected override void _SetData(ITipData value)
	{
		_data = value as MonsterTipData;
		if (_data == null)
		{
			return;
		}
		// The frame sprite name ends in the color's integer value.
		Outline.SetSprite("hero_icon_frame_" + (int)_data.color);
		Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data.icon);
		TextName.text = _data.name;
		TextLevel.text = "Lv." + _data.level;
		TextDesc.text = StringUtil.WarpWord(_data.desc, 26);
		TextBoss.gameObject.SetActive(_data.boss);
	}

	/// <summary>
	/// Sizing runs only on enable, so new data set while the tip is already active is not
	/// re-measured until it is enabled again.
	/// </summary>
	protected override void _OnEnable()
	{
		base._OnEnable();
		// Example: description 60 high at local y -20 gives Back2 60 + 40 + 7 = 107; with Back2 at
		// y -30, Back is 107 + 30 + 10 = 147 and Container moves to y 147.
		Back2.dimensions = new Vector2(Back2.dimensions.x, TextDesc.renderer.bounds.size.y + Mathf.Abs(TextDesc.transform.localPosition.y * 2) + 7);
		Back.dimensions = new Vector2(Back.dimensions.x, Back2.dimensions.y + Mathf.Abs(Back2.transform.localPosition.y) + 10);
		Container.transform.localPosition = new Vector3(Container.transform.localPosition.x, Back.dimensions.y, Container.transform.localPosition.z);
	}
}

public class MonsterTipData : ITipData
{
	public HeroColor color;
	public int icon;
	public string name;
	public int level;
	public string desc;
	public bool boss = false;
}

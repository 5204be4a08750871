/*
 * Draws one row of the rank grid from a RankInfoData. It shows the name, level, avatar and
 * placing, plus a description line that depends on the rank type. A tap on the row's UI item is
 * forwarded through the grid item's OnClick with the row itself, which lets the owning panel read
 * RankData.
 */
using UnityEngine;

public class UIRankItem : UIGridItem 
{
	public TextMesh TextName;
	public tk2dSlicedSprite BackGround;	//背景
	public tk2dSprite PicRank;	//名次图片
	public TextMesh TextLevel;
	public tk2dClippedSprite Icon;
	public tk2dTextMesh TextRank;	//名次文字
	public TextMesh TextDesc;
	public tk2dUIItem UIItem;
	
	private RankInfoData _data;
	
	private tk2dSlicedSprite slicedSprite;
	private tk2dSprite tkSprite;
	
	void Awake()
	{
		UIItem.OnClick += OnUIItemClick;
	}

	void OnUIItemClick()
	{
		if (OnClick != null) OnClick(this);
	}

	protected override void DoSetData(IGridDataHolder data)
	{	
		_data = data as RankInfoData;
		// Rows without a nick show a localized pattern filled with the player id.
		if (string.IsNullOrEmpty(_data.data.nick))
		{
			TextName.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_nike_null"), _data.data.player_id);
		}
		else
		{
			TextName.text = _data.data.nick;
		}
		
		TextLevel.text = "Lv." + _data.data.level.ToString();
		
		// Level ranking leaves the description empty, since level already appears in TextLevel.
		switch((RankType)_data.rank_id)
		{
		case RankType.count_rank:
			TextDesc.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_wintime"), _data.data.data1,_data.data.data2);
			break;
		case RankType.fight_rank:
			TextDesc.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_fight"), _data.data.data1);
			break;
		case RankType.level_rank:
			TextDesc.text = string.Empty;
			break;
		case RankType.stars_rank:
			TextDesc.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_stars"), _data.data.data1);
			break;
		default:
			Debug.Log((RankType)_data.rank_id);
			break;
		}
		
		Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),"" + _data.data.avatar);
		
		slicedSprite = BackGround.GetComponent<tk2dSlicedSprite>();
		tkSprite = PicRank.GetComponent<tk2dSprite>();
		PicRank.gameObject.SetActive(true);
		TextRank.gameObject.SetActive(false);
		// The top three get a tinted background and a medal sprite. Other rows reset to white and
		// show the rank number, so a reused row does not keep an old tint.
		if (_data.data.rank == 1)
		{
			slicedSprite.color = new Color(255f / 255f, 167f / 255f, 167f / 255f, 1);
			tkSprite.SetSprite("arena_1st");
		}
		else if (_data.data.rank == 2)
		{
			slicedSprite.color = new Color(1, 220f / 255f, 201f / 255f, 1);
			tkSprite.SetSprite("arena_2nd");
		}
		else if (_data.data.rank == 3)
		{
			slicedSprite.color = new Color(251f / 255f, 1, 174f / 255f, 1);
			tkSprite.SetSprite("arena_3rd");
		}
		else
		{
			slicedSprite.color = Color.white;
			PicRank.gameObject.SetActive(false);
			TextRank.gameObject.SetActive(true);
		}
		// Always filled, even when hidden, so the text is correct whenever it is shown.
		TextRank.text = _data.data.rank.ToString();
	}
	
	public RankInfoData RankData
	{
		get { return _data; }
	}
}

/*
 * Grid cell for one endless stage, showing the dungeon's name, wave count and icon, a passed mark
 * taken from its chest state, and one to three stars chosen by wave count. Clicks are forwarded to
 * the grid's OnClick with this cell.
 */
using UnityEngine;

public class UIEndlessStageItem : UIGridItem
{

    #region Stars
    public GameObject StarContainer;
    public GameObject[] Stars;
    #endregion
    public GameObject Passed;
    public TextMesh StageName;
    public TextMesh Waves;

    public tk2dSprite Icon;
    public tk2dUIItem UIItem;

    private UIEndlessStageItemData _data = null;

    void Awake()
    {
        UIItem.OnClick += OnItemClick;
    }

    void OnItemClick()
    {
        if (OnClick != null)
            OnClick(this);
    }

    public UIEndlessStageItemData Data
    {
        get { return _data; }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as UIEndlessStageItemData;
        if (_data == null)
            return;

        StageName.text = _data.dungeonState.dungeonConfig.name;
        Waves.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("endless_waves"), _data.dungeonState.dungeonConfig.stages.Length);

        // 是否通关
        Passed.SetActive(_data.chestState.state == UIDungeonChapterNodeState.Passed);

        int totalWaveCount = _data.dungeonState.dungeonConfig.stages.Length;
        // Four or more waves show three stars, two or three waves show two, and fewer show one.
        // The container shifts 12.5 units left for each star past the first, so three stars sit at
        // x = -25.
        if (totalWaveCount >= 4)
        {
            Stars[0].SetActive(true);
            Stars[1].SetActive(true);
            Stars[2].SetActive(true);
            StarContainer.transform.localPosition = new Vector3(-25, 80);
        }
        else
            if (totalWaveCount >= 2)
            {
                Stars[0].SetActive(true);
                Stars[1].SetActive(true);
                Stars[2].SetActive(false);
                StarContainer.transform.localPosition = new Vector3(-12.5f, 80);
            }
            else
            {
                Stars[0].SetActive(true);
                Stars[1].SetActive(false);
                Stars[2].SetActive(false);
                StarContainer.transform.localPosition = new Vector3(0, 80);
            }

        // The sprite name is the fixed prefix followed by the config's icon value.
        Icon.SetSprite("endless_shot_" + _data.dungeonState.dungeonConfig.icon);
    }
}

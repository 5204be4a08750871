/*
 * A floating tip for a tower stage's enemy team, showing the avatar, name, level and a hero grid.
 * Close hides it. Fight opens the embattle panel in Tower mode with EnterBattle as the callback,
 * then hides. EnterBattle sends the stage config id and the chosen heroes to the tower controller.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;

public class TowerEnemyTips : FloatingTips
{
    public tk2dClippedSprite Avatar;
    public TextMesh Text_Name;
    public TextMesh Text_Level;
    public TextMesh CloseText;
    public tk2dUIItem ButtonClose;
    public tk2dUIItem ButtonFight;
    public GridLayout Heroes;

    /// <summary>
    /// Kept after hiding, because the embattle callback reads the stage id later.
    /// </summary>
    private TowerStageInfo _data;

    private List<IGridDataHolder> _list = new List<IGridDataHolder>();

    protected override void _Awake()
    {
        base._Awake();
        ButtonClose.OnClick += OnCloseClick;
        ButtonFight.OnClick += OnFightClick;
        CloseText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("system_close");
    }

    private void OnCloseClick()
    {
        Hide();
    }

    private void OnFightClick()
    {
        // The result is cast to UIEmbattle, so ui_Embattle must open a UIEmbattle.
        UIEmbattle panel = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle) as UIEmbattle;
        panel.SetEmbattle(BattleType.Tower, EnterBattle);
        Hide();
    }

    private void EnterBattle(int[] heroes)
    {
        if (_data != null)
        {
            mySingleton<MyNetManager>.Instance.towerController.EnterTowerBattle(_data.config.id, heroes, BattleType.Tower);
        }
    }

    protected override void _SetData(ITipData value)
    {
        _data = value as TowerStageInfo;

        if (_data == null)
        {
            return;
        }

        // Fight is offered only when this stage is the current stage index and the tower state is
        // Challenging.
        ButtonFight.gameObject.SetActive(_data.index == mySingleton<MyTowerManager>.Instance.StageIndex && //关卡序号需要相同
            mySingleton<MyTowerManager>.Instance.StageState == (int)TowerState.Challenging); //且挑战处于进行中（没有保存界面）

        // avatar
        Avatar.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data.team.avatar);

        // name
        Text_Name.text = _data.team.nick;

        // Level
        Text_Level.text = "Lv." + _data.team.level;

        // The holder list is reused, so it is cleared first to keep earlier stages' heroes out of
        // the grid.
        _list.Clear();

        int len = _data.team.hero_list.Count;
        for (int i = 0; i < len; ++i)
        {

            p_hero hero = _data.team.hero_list[i];
            HeroConfig config = mySingleton<MyHeroManager>.Instance.GetHeroConfig(hero.hero_tid);
            // Looked up by the hero's instance id, not by its template id.
            p_hero_attr attr = mySingleton<MyHeroManager>.Instance.GetMonsterAttr(BattleType.Tower, hero.id);

            _list.Add(new TowerEnemyHeroData
            {
                data = hero,
                config = config,
                attr = attr
            });
        }

        Heroes.SetData(_list);
    }
}

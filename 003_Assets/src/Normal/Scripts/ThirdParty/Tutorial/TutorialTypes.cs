// Tutorial enums. TutorialActivatorID, TutorialEventType and TutorialActionType are stored as numbers in the tutorial
// config data: they are numbered in declaration order from 0. TutorialDisplayType values are bit flags (TutorialTriggerConfig.display_type).

public enum TutorialActivatorID
{
    MainUI,
    MainMenu,
    Infos,
    Scenes,
    GlobalActivator,
    TutorialStory,
    Heroes,
    HeroDetail,
    Heroes_LevelUp,
    Heroes_Skill,
    Heroes_Equips,
    ConsumableHerolist,
    CardAcquired,
    Backpack,
    Fragments,
    Blacksmith,
    Chest,
    ChestOpen,
    Midas,
    Task,
    Achievement,
    Todolist,
    Dungeons,
    DungeonEntry,
    Embattle,
    BattleUI,
    BattleHeroList,
}

public enum TutorialEventType
{
    NewComer,
    PrevioutTutorialFinish,
    FeatureEnabled,
    PlayerLevelUp,
    BattleStart,
    StageStart,
    NextWave,
    BattleEnd,
    HeroCanSummon,
    HeroCanStarUP,
    NewEquip,
    FirstChestAvail,
    TaskComplete,
    TodolistComplete,
}

public enum TutorialActionType
{
    ClickAnyPlace,
    ClickUIItem,
}

// Its name is also the trigger class suffix (TutorialTrigger_UI, ...).
public enum TutorialTriggerType
{
    UI,
    Story,
    Building,
}

// Its name is also the display prefab under cn/tutorial/.
public enum TutorialDisplayType
{
    ui_Bubble = 1,
    ui_Hand = 2,
    ui_Story = 4,
}

// Kinds, layers and modes of the UI framework (UIBase, UIControl, MyUIManager).
public enum UIType
{
    Panel,
    Type2,
    Type3,
    Type4,
}

// Depth of a UI in its layer: a lower value is nearer the camera, so it is on top (UILayer sorts by it).
public enum UILayerIndex
{
    Index_1 = 0,
    Index_2 = -10,
    Index_3 = -20,
    Index_4 = -30,
    Index_5 = -40,
}

// The parts of the main HUD (UIMain, UIBattle) a UI wants to see.
[System.Flags]
public enum UIMainMode
{
    Undefined = -1,
    None = 0,
    Back = 1,
    Menu = 2,
    Head = 4,
    Infos = 8,
    Info_Extra = 16,
    Battle_Timer = 32,
    Battle_Drops = 64,
    Battle_Stage = 128,
    Battle_Pause = 256,
    Full = 511,
}

public enum UIMode
{
    HideMain,
    HideOther,
}

[System.Flags]
public enum UIMessageBoxType
{
    OK = 1,
    Cancel = 2,
    OkCancel = 3,
    SingleOK = 4,
}

public enum UIMessageBoxConfirmType
{
    OK = 1,
    Ok = OK,
    Confirm = OK,
    Cancel = 2,
}

// Names of the HUD and main-menu buttons; MyUIManager.ButtonExecute is handed these names.
public enum UIBtnConfig
{
    btn_back,
    btn_heroes,
    btn_backpack,
    btn_fragments,
    btn_mailbox,
    btn_sign,
    btn_task,
    btn_achievement,
    btn_todolist,
    btn_shop,
    btn_chest,
    btn_dungeons,
    btn_material,
    btn_endless,
    btn_arena,
    btn_tower,
    btn_robpit,
    btn_rank,
    btn_rankactivity,
    btn_blacksmith,
    btn_player,
    btn_vip,
    btn_addcoin,
    btn_addgold,
    btn_addenergy,
    btn_pause,
}

/*
 * Runs the game's main system loop as a SystemManager singleton. Each frame it updates the model,
 * network and UI managers before the base update, fires GameStartSignal the first time level 2
 * loads, sends clicks to the tutorial manager, and sends the startup server requests through the
 * network manager's controllers.
 */
using Misc.Core.Managers;
using Misc.Core.Signals;
using System;
using UnityEngine;

public class MySystemManager : SystemManager
{
    /// <summary>
    /// Sets both its own field and the base _instance before Initialize runs, so both statics point
    /// to the same object.
    /// </summary>
    public static MySystemManager Instance
    {
        get
        {
            if (_minstance == null)
            {
                _minstance = new MySystemManager();
                _instance = _minstance;
                _minstance.Initialize();
            }
            return _minstance;
        }
    }

    /// <summary>
    /// Reads time as seconds from the current local time: 3600 gives one hour from now.
    /// </summary>
    public static DateTime ConvertDateTime(long time)
    {
        return DateTime.Now.AddSeconds((double)time);
    }

    public ParamSignal GameStartSignal
    {
        get;
        set;
    }

    protected override void Initialize()
    {
        base.Initialize();

        GameStartSignal = new ParamSignal();
    }

    public override void ProcessAwake()
    {
        base.ProcessAwake();

    }

    public override void ProcessUpdate()
    {
        // Order matters: model, then network with the frame's DeltaTime, then UI, then the base
        // update.
        mySingleton<MyModelManager>.Instance.Update();
        mySingleton<MyNetManager>.Instance.Update(DeltaTime);
        mySingleton<MyUIManager>.Instance.Update();
        base.ProcessUpdate();
    }

    public override void ProcessFixedUpdate()
    {
        base.ProcessFixedUpdate();
    }

    public override void ProcessLateUpdate()
    {
        base.ProcessLateUpdate();

    }

    public override void ProcessLevelLoaded(int level_id)
    {
        base.ProcessLevelLoaded(level_id);

        // Fires the signal only once per session, on the first load of level 2.
        if (!_GameStarted && (level_id == 2))
        {
            _GameStarted = true;
            GameStartSignal.Emit();
        }
    }

    public override void ProcessOnClick(Vector3 screen_position)
    {
         base.ProcessOnClick(screen_position);
         mySingleton<MyTutorialManager>.Instance.ClickAnyPlace();
    }

    /// <summary>
    /// Sends the startup data requests in this fixed order, then asks the guild war manager for its
    /// own startup data.
    /// </summary>
    public void BaseInitialize()
    {
        mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList();
        mySingleton<MyNetManager>.Instance.heroController.getHeroList();
        mySingleton<MyNetManager>.Instance.heroController.getHeroFormation();
        mySingleton<MyNetManager>.Instance.taskController.GetTaskList();
        mySingleton<MyNetManager>.Instance.dungeonController.GetDungeonState();
        mySingleton<MyNetManager>.Instance.dungeonController.GetChestState();
        mySingleton<MyNetManager>.Instance.playerController.GetEnergyInfo();
        mySingleton<MyNetManager>.Instance.goodsController.GetAllShopInfo();
        mySingleton<MyNetManager>.Instance.mailController.GetMailList();
        mySingleton<MyNetManager>.Instance.todolistController.GetList();
        mySingleton<MyNetManager>.Instance.arenaController.GetArenaInfo();
        mySingleton<MyNetManager>.Instance.playerController.GetClientValue(ClientValueType.Tutorial);//强制指引记录
        mySingleton<MyNetManager>.Instance.playerController.GetSignInfo();//签到信息
        mySingleton<MyNetManager>.Instance.goodsController.GetChestInfo();//获取宝箱信息
        mySingleton<MyNetManager>.Instance.guildController.getGuildInfo();//获取公会信息
        mySingleton<MyNetManager>.Instance.chatController.GetChatBlacklist();//获取黑名单

		mySingleton<MyNetManager>.Instance.guildwarcontroller.GetAgendaInfo();//获取日程表

        mySingleton<MyNetManager>.Instance.activitycontroller.GetRankState((int)ActType.activity_1time_top_damage_all);//TOP输出
        mySingleton<MyNetManager>.Instance.activitycontroller.GetRankState((int)ActType.activity_1time_top_damage_hurt);//伤害输出
        mySingleton<MyNetManager>.Instance.activitycontroller.GetRankState((int)ActType.activity_gen_zong);//关卡挑战排行
        mySingleton<MyGuildWarManage>.Instance.GetInitInfo();//获取军团战信息
    }

    public void OtherInitialize()
    {
        mySingleton<MyArenaManager>.Instance.Initialize();
        mySingleton<MyChargeManager>.Instance.InitOnStart();
    }

    public override void ProcessOnDrawGizmos()
    {
        base.ProcessOnDrawGizmos();

    }

    public override void ProcessDispose()
    {
        base.ProcessDispose();
    }

    /// <summary>
    /// Sets Launched, a flag separate from the level-2 game start check.
    /// </summary>
    public void LogGameStart()
    {
        _Launched = true;
    }

    public bool Launched
    {
        get
        {
            return _Launched;
        }
    }

    bool _GameStarted = false;
    bool _Launched = false;

    static MySystemManager _minstance = null;
}

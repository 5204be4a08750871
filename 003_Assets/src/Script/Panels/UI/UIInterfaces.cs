// Interfaces of the UI framework: the main HUD, tabbed and back-aware panels, tip payloads, and the refresh hooks
// that models call on the open UIs of the current layer (`ui as IGoodsModule` ...).
public interface IUIMain
{
    UIMainMode Mode { get; }
    void SetMode(UIMainMode mode);
}

public interface ITabbed
{
    void SetTab(int index);
}

public interface IHeroesSubPanel
{
    void SetHero(HeroInfo info);
}

// Back button: true when the UI handled it itself (then it stays open).
public interface IBackwards
{
    bool Backwards();
}

public interface ITipData
{
}

public interface IGoodsModule
{
    void UpdateGoodsModule();
}

public interface IHeroModule
{
    void UpdateHeroModule();
}

public interface IShopModule
{
    void UpdateShopModule();
    ShopID Shop_ID { get; }
}

public interface IDungeonModule
{
    void UpdateDungeonModule();
}

public interface ICraftModule
{
    void SetComposeSucc(proto.m_goods_compose_toc message);
}

public interface ISkillModule
{
    void UpdateSkillModule();
}

public interface ITaskModule
{
    void UpdateTaskModule();
}

public interface ITodolistModule
{
    void UpdateTodolistModule();
}

public interface IPlayerRelatedModule
{
    void UpdatePlayerModule();
}

public delegate void MessageCallback();

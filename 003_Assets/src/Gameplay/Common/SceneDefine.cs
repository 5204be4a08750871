// Scene build indices, compared with Application.loadedLevel: 0 launcher + login, 1 transition (loading), 2 main city, 3 battle.
public enum SceneDefine
{
    Login = 0,
    MyHome = 2,
    Battle = 3,
}

public static class AppEntry
{
    public enum GAME_LEVEL_TYPE
    {
        LAUNCHER = SceneDefine.Login,
        GAME = SceneDefine.MyHome,
    }
}

public enum GameLayer
{
    MainCity = SceneDefine.MyHome,
}

// Scene build indices, compared with Application.loadedLevel: 0 launcher + login, 1 transition (loading), 2 main city, 3 battle.
public enum SceneDefine
{
    Login = 0,
    MyHome = 2,
    Battle = 3,
}

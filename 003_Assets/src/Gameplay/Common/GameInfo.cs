// The installed client version and what the gateway's version.json asks of it (MyUpdateManager.InitConfig).
public static class GameInfo
{
    public static string Version = "1.0.0";
    public static UpDateType UpType = UpDateType.None;
}

public enum UpDateType
{
    None,
    UpdateList,
    AppForceUpdate,
}

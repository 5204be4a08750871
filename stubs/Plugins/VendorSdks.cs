// Stand-in for the vendor SDKs: DataEye analytics (DCAgent, DCAccount, DCLevels, DCTask; records nothing) and Prime31 StoreKit (StoreKitEventListener; no purchase is ever paid).
using UnityEngine;

public enum DCAccountType { DC_Anonymous, DC_Registered }
public enum DCReportMode { DC_DEFAULT, DC_AFTER_LOGIN }
public enum DCTaskType { DC_GuideLine, DC_MainLine, DC_BranchLine, DC_Daily, DC_Activity, DC_Other }

public static class DCAgent
{
    public static void setReportMode(DCReportMode mode) { }
    public static void onResume() { }
    public static void onPause() { }
}

public static class DCAccount
{
    public static void login(string accountId) { }
    public static void setAccountType(DCAccountType type) { }
    public static void setGameServer(string server) { }
    public static void setLevel(int level) { }
}

public static class DCLevels
{
    public static void begin(object levelId, string levelName) { }
    public static void fail(string levelId, string reason) { }
}

public static class DCTask
{
    public static void begin(string taskId, DCTaskType type) { }
    public static void complete(string taskId) { }
}

// Listens for StoreKit purchase answers; none ever arrives here, so nothing is paid.
public class StoreKitEventListener : MonoBehaviour
{
}

// Stand-in for the platform SDK bridge (JLEventListener): sign-in answers at once with the account named by Account
// (env GAME_ACCOUNT, else "player1"); the manifest's "ServerUrl" is ServerUrl (env GAME_SERVER_URL, else this machine);
// a payment never completes (answers unpaid).
using System;

public class JLEventListener
{
    public static readonly JLEventListener instance = new JLEventListener();

    public static string Account = Environment.GetEnvironmentVariable("GAME_ACCOUNT") ?? "player1";

    public static string ServerUrl = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:5123/gateway.pak";

    public void login()
    {
        mySingleton<UserInfo>.Instance.accid = Account;
        UIGateway.Instance.OnAccountLogin();
    }

    public string getManifestMeta(string key)
    {
        return key == "ServerUrl" ? ServerUrl : string.Empty;
    }

    public void pay(string json)
    {
        myDebug.Log("pay (not paid): " + json);
    }
}

// Payment request handed to the SDK as JSON.
public class PayInfo
{
    public string roleName;
    public string money;
    public string payId;
    public string payName;
    public string roleId;
    public string roleLevel;
    public string userId;
    public string zoneId;
    public string payCount;
    public string ext;
}

// Role report for the SDK.
public class RoleInfo
{
    public string dataType;
    public string roleId;
    public string roleName;
    public string roleLevel;
    public string zoneId;
    public string balance;
    public string vip;
    public string partyName;
    public string zoneName;
}

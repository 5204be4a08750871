/// <summary>
/// 用户信息
/// </summary>
public class UserInfo : mySingleton<UserInfo>
{
    public string accid;
    public int server_id;
    public string uuid;
    /// <summary>
    /// Both string fields start with fixed literal values until they are assigned.
    /// </summary>
    public string timestamp = "123456";
    public string safecode = "SAFECODE_PLACEHOLDER";
    public int zoneId;
}

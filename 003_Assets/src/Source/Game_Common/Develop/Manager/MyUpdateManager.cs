/*
 * Reads the update config JSON and compares its dotted version with the running game version to
 * set the update type. A higher first or second number forces an app update. A higher third number
 * with equal first two selects the listed updates. Example: 1.3.0 against 1.2.9 forces the app
 * update; 1.2.5 against 1.2.3 gives UpdateList; 1.2.3 against 1.2.3 gives None.
 */
using UnityEngine;
using LitJson;
public class MyUpdateManager : mySingleton<MyUpdateManager> {

    public VersionDataList[] UpdateList;

    public MyUpdateManager()
	{
        
	}

    public string lastVersion;

    public void InitConfig(string json)
    {
       VersionJsonData conf= JsonMapper.ToObject<VersionJsonData>(json);
       lastVersion = conf.lastversion;

       string[] u_str = (conf.lastversion).Split('.');
       // Both version strings need at least three dot-separated integer parts; otherwise Split or
       // int.Parse throws.
       int u_version = int.Parse(u_str[0]);
       int u_sub_version = int.Parse(u_str[1]);
       int u_min_version = int.Parse(u_str[2]);

       string[] g_str = GameInfo.Version.Split('.');
       int g_version = int.Parse(g_str[0]);
       int g_sub_version = int.Parse(g_str[1]);
       int g_min_version = int.Parse(g_str[2]);

       if (u_version > g_version || (u_version == g_version && u_sub_version > g_sub_version))
       {
           GameInfo.UpType = UpDateType.AppForceUpdate;
           // In the forced case the update list is not stored.
           return;
       }
       else if (u_version != g_version || u_sub_version != g_sub_version || u_min_version <= g_min_version)
       {
           GameInfo.UpType = UpDateType.None;
       }
       else if (u_min_version > g_min_version)
       {
           GameInfo.UpType = UpDateType.UpdateList;
       }
        
       UpdateList =conf.list;
    }

}



public class VersionJsonData
{

    public string lastversion;
    public VersionDataList[] list;
}

public class VersionDataList
{
    public string path;
    public string version;
}

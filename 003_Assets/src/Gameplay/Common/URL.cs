/*
 * Holds the server endpoints and builds request URLs from them. The platform is fixed to android,
 * and enum formatting turns it into the text "android" in the templates.
 */
using System;
using UnityEngine;
public static class URL
{
    public const MyPlatformType PlatformType	= MyPlatformType.android;
    public static string PlatformID = "test";

    public static string GatewayURL = "http://gateway.example/game/android/gateway/channel/gateway.pak";
    //CDN地址
    public static string CDN_URL = "http://203.0.113.10/gateway/res/{0}/";
    //公告URL
    public static string NoticeURL = "http://203.0.113.11/notice/{0}.txt";
    //下载游戏url
    public static string APP_URL = "http://www.baidu.com";

    public static string GetResource() // resource directory
    {
        return string.Format(CDN_URL, MyPlatformType.android);
    }
    private static string _baseGateway = string.Empty;
    /// <summary>
    /// Replaces GatewayURL with the "ServerUrl" manifest value on each call, fills {0} with the
    /// platform and {1} with PlatformID, and appends a yyyyMMddHHmmss timestamp query so the URL
    /// changes every second.
    /// </summary>
    public static string GetGateway() // gateway directory
    {
        GatewayURL = JLEventListener.instance.getManifestMeta("ServerUrl");
        return string.Format(GatewayURL, MyPlatformType.android, PlatformID) + "?" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
    }
}

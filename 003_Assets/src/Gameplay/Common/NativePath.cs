using UnityEngine;

public class NativePath
{
	public static string Language		= "cn";
	public static string Pkg_ConfigPath { get { return Language + "/config/"; } }
	public static string Pkg_UIPath		{ get { return Language + "/ui/"; } }
	public static string Pkg_UIEffectPath	{ get { return Language + "/ui_effect/"; } }
	public static string Pkg_DungeonChapterPath	{ get { return Language + "/ui/chapters/"; } }
	public static string Pkg_TutorialPath	{ get { return Language + "/tutorial/"; } }

	private static string _BasePath= string.Empty;
	private static string _BaseResPath = string.Empty;

	public static string BasePath
	{
		get{
			_BasePath = string.Format("{0}/Data/{1}/", Application.streamingAssetsPath, "Android");
			return _BasePath;
		}
	}
	/// <summary>
	/// Returns the data root whatever key is given, so callers append the relative path themselves,
	/// as PreloadingAtlasTask does.
	/// </summary>
	public static string GetRealResPath(string key)
	{
		return BasePath;
	}
	
	public static string PersistentPath
	{
		get{
            return "file:///" + Application.persistentDataPath + "/res/";
		}
	}
	
	public static string BaseResPath
	{
		get
		{
			_BaseResPath = string.Format("{0}/Data/{1}/", Application.streamingAssetsPath, "Android");
			return _BaseResPath;
		}
	}
	

	
	public static string PersistentResPath
	{
		get
		{
			return Application.persistentDataPath + "/res/";
		}
	}
}

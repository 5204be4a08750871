/*
 * Loads the configuration bundle into the config manager, preferring a copy in the persistent
 * "res" folder. If that copy is missing, Run loads the bundle from streaming assets, and
 * copyConfigs writes its bytes to the persistent path and loads it again from there.
 * OnBundleLoaded then feeds the bundle to LoadAllCollection and ends the task. Tick only mirrors
 * the current loader token's progress, which restarts when the second load replaces the first.
 */
using Misc.Core.Tasks;
using Misc.Networking.Rpc;

public class PreloadingConfigCollectionTask : TaskBase
{
	private AsyncToken _LoaderToken;
    private Misc.Networking.Rpc.Multiplicators.BundleLoaderBase _Loader;
    private bool _IsDone;

	public PreloadingConfigCollectionTask()
	{
        _Loader = new Misc.Networking.Rpc.Multiplicators.BundleLoaderBase();
        _Loader.Connector = mySingleton<MyHttpConnector>.Instance.NativeConnector;

		SetDescription(GameUtility.GetNormalLoadingDesc());
		_IsDone = false;
	}
	
    private void OnBundleLoaded(object result)
    {
        AsyncToken token = result as AsyncToken;

        mySingleton<MyConfigManager>.Instance.LoadAllCollection(token.Response.assetBundle);

        // UnloadAll(false) releases the bundles but keeps what LoadAllCollection loaded from them.
        _Loader.UnloadAll(false);
        _IsDone = true;

		Exclude();
    }

    private void copyConfigs(object result)
    {
        AsyncToken token = result as AsyncToken;

        byte[] data = token.Response.bytes;
        string savePath = NativePath.PersistentResPath + "configs.unity3d";
        System.IO.FileStream fileStream = new System.IO.FileStream(savePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);

        try
        {
            fileStream.Write(data, 0, data.Length);
            fileStream.Close();
            _Loader.Unload(token.Request.Url, false);
            _LoaderToken = _Loader.Load(NativePath.PersistentPath + "configs.unity3d", OnBundleLoaded);
        }
        finally
        {
            fileStream.Close();
        }

    }

    public override void Run()
    {
        base.Run();

        System.IO.FileInfo fileInfo = new System.IO.FileInfo(NativePath.PersistentResPath + "configs.unity3d");
        if (fileInfo.Exists == false)
        {
            _LoaderToken = _Loader.Load(NativePath.BasePath + "configs.unity3d", copyConfigs);
        }
        else
        {
            _LoaderToken = _Loader.Load(NativePath.PersistentPath + "configs.unity3d", OnBundleLoaded);
        }
    }
	
	public override bool IsDone
	{
		get
		{
			return _IsDone;
		}
	}

	public override void Tick()
	{
		if (_LoaderToken != null)
		{
			Token.Progress = _LoaderToken.Progress;
		}
		else
		{
			Token.Progress = 0;
		}
	}
}

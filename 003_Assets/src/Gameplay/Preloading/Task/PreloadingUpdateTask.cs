/*
 * Downloads patch bundles from the CDN one at a time into the persistent "res" folder, then
 * records the new version. Run queues every update entry whose third version component is greater
 * than the installed one. Each finished download in AssetBundleLoad saves the bytes, starts the
 * next queued entry and sets progress. After the last download it saves "Version" and ends the
 * task.
 */
using System;
using Misc.Core.Tasks;
using Misc.Networking.Rpc;
using Misc.Networking.Rpc.Multiplicators;
using Assets.Scripts.Misc.Networking.Rpc.Loaders;
using System.Collections;
using System.IO;


public class PreloadingUpdateTask : TaskBase
{
	private bool _IsDone;
	
	public PreloadingUpdateTask()
	{
		_IsDone = false;
        
		SetDescription(mySingleton<MyLanguageManager>.Instance.GetRandomText("loaddesc_assets"));
    }
    AssetBundleLoader loader = new AssetBundleLoader();
    Queue loads = new Queue();
    int total ;
    public override void Run()
    {
        foreach (VersionDataList d in mySingleton<MyUpdateManager>.Instance.UpdateList)
        {
            // Only the third dotted component is compared: "1.0.7" against an installed "1.0.5"
            // gives 7 > 5, so the entry is queued. A version with fewer than three parts makes the
            // indexing throw.
            string[] lv = d.version.Split('.');
            int v = int.Parse(lv[2]);
            string[] la = GameInfo.Version.Split('.');
            int a = int.Parse(la[2]);

            if (v > a)
            {
                loads.Enqueue(d);
            }
        }
        total = loads.Count;
        if (loads.Count > 0)
        {
            LoadQueue((VersionDataList)loads.Dequeue());
        }
        else
        {
            Token.Progress = 1;
            _IsDone = true;
            Exclude();
        }
    }

    private void AssetBundleLoad(UnitResource resource, AssetBundleLoadCallBack callback = null)
    {
        string savePath = NativePath.PersistentResPath + resource.name;
        // FileMode.Create truncates any older file of the same name before writing.
        System.IO.FileStream fileStream = new System.IO.FileStream(savePath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
        try
        {
            fileStream.Write(resource.bytes, 0, resource.bytes.Length);
            fileStream.Close();
            // Unload(true) also destroys objects loaded from the bundle, since only the saved
            // bytes are kept.
            resource.assetBundle.Unload(true);          
        }
        finally
        {
            fileStream.Close();
        }

        if (loads.Count > 0)
        {
            LoadQueue((VersionDataList)loads.Dequeue());
            // Progress counts the entry just started as done. With a total of 4, after the first
            // finishes and the second is dequeued, 1 - 2/4 = 0.5.
            Token.Progress = 1 - (float)loads.Count / (float)total;
        }
        else
        {
            SaveConfig.Set("Version", mySingleton<MyUpdateManager>.Instance.lastVersion);
            SaveConfig.Save();
            Token.Progress = 1;
            _IsDone = true;
            Exclude();
        }
    }

    private void LoadQueue(VersionDataList data)
    {
        UnitResource resource = new UnitResource();
        resource.name = data.path;
        resource.type = GameUtility.AssetBundleType.Update;
        string loadpath = URL.GetResource() + resource.name;
        loader.Load(loadpath, resource, AssetBundleLoad, null);

    }

	public override bool IsDone
	{
		get
		{
			return _IsDone;
		}
	}

	/// <summary>
	/// Progress is set in the download callbacks, so Tick has nothing to do.
	/// </summary>
	public override void Tick()
	{
	}
}

/*
 * Preloading task that loads sprite atlas bundles and hands them to the resource manager. Run
 * builds the URL list once. Each Tick mirrors loader progress and, when nothing is in flight,
 * starts loading up to three URLs. OnBundleLoaded removes the finished URL, stores the atlas and
 * clears the in-flight flag so the next Tick can start more. The task ends when the list is empty,
 * and Run must precede Tick because Run creates the list.
 */
using Misc.Core.Tasks;
using Misc.Networking.Rpc;
using Misc.Networking.Rpc.Multiplicators;
using System.Collections.Generic;
using UnityEngine;

public class PreloadingAtlasTask : TaskBase {
    private AsyncToken _LoaderToken;
    private BundleLoaderBase _Loader;
    private bool _IsDone;
    private List<string> _urlList;

    private int _total;

    private int _done;
    private bool _running;
    private bool _isloading;

    public PreloadingAtlasTask() {
        _Loader = new BundleLoaderBase();
        _Loader.Connector = mySingleton<MyHttpConnector>.Instance.NativeConnector;

        SetDescription(GameUtility.GetNormalLoadingDesc());
        _IsDone = false;
    }
    private void OnBundleLoaded(object result) {
        AsyncToken token = result as AsyncToken;

        if (_urlList.Contains(token.Request.Url))
            _urlList.Remove(token.Request.Url);
        
        // The bundle's main asset name selects which resource-manager setter receives the sprite
        // collection.
        switch (token.Response.assetBundle.mainAsset.name) {
            case "icons":
                tk2dSpriteCollectionData goods = token.Response.assetBundle.Load("icons", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
                mySingleton<MyResourceManager>.Instance.SetIconAtlas(goods);
                break;
            case "art_minis":
                tk2dSpriteCollectionData minis = token.Response.assetBundle.Load("art_minis", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
                mySingleton<MyResourceManager>.Instance.SetArtMini(minis);
                break;
        }

        // Unload(false) frees the bundle while keeping the loaded collection alive.
        token.Response.assetBundle.Unload(false);
        _done++;
        _isloading = false;
    }

    public override void Run() {
        base.Run();
        if (!_running) {
            _urlList = new List<string>();
            // Only the icon atlas is queued, and only if the resource manager has none yet. Its
            // path is the streaming-assets data root plus "atlas/icons.unity3d".
            if (mySingleton<MyResourceManager>.Instance.GetGoodsAtlas() == null)
                _urlList.Add(NativePath.GetRealResPath("atlas/icons.unity3d") + "atlas/icons.unity3d");

            _total = _urlList.Count;
        }
        _running = true;
    }

    public override bool IsDone {
        get {
            return _IsDone;
        }
    }

    public override void Tick() {
        // A zero total means nothing was queued, so progress is forced to 1 and the task ends at
        // once.
        if (_total == 0) {
            Token.Progress = 1;
            _IsDone = true;
            Exclude();
        }
        else
            Token.Progress = _LoaderToken == null ? 1 : _LoaderToken.Progress;
        if (_urlList.Count == 0) {
            _IsDone = true;
            Exclude();
        }
        else if (_running && !_isloading) {
            int c = Mathf.Min(3, _urlList.Count);
            for (int i = 0; i < c; i++)
                _LoaderToken = _Loader.Load(_urlList[i], OnBundleLoaded);
            _isloading = true;
        }
    }
}

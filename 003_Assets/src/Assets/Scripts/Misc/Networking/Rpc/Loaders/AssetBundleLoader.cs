using System;
using Misc.Networking.Rpc;

namespace Assets.Scripts.Misc.Networking.Rpc.Loaders
{
    public delegate void AssetBundleLoadCallBack(UnitResource resource);

    /// <summary>
    /// Loads a UnitResource's asset bundle from a url (http or file): fills its bytes and assetBundle, then calls onLoaded(resource, callback).
    /// </summary>
    public class AssetBundleLoader
    {
        private HttpConnector _connector = new HttpConnector();

        public void Load(string url, UnitResource resource, Action<UnitResource, AssetBundleLoadCallBack> onLoaded, AssetBundleLoadCallBack callback)
        {
            _connector.Call(url, result =>
            {
                AsyncToken token = (AsyncToken)result;
                resource.bytes = token.Response.bytes;
                resource.assetBundle = token.Response.assetBundle;
                onLoaded(resource, callback);
            });
        }
    }
}

using UnityEngine;

namespace Misc.Networking.Rpc.Multiplicators {
	/// <summary>
	/// Loads asset bundles by url (http or file), each once, and unloads them on Unload/UnloadAll.
	/// </summary>
	public class BundleLoaderBase : TokenMultiplicator<AssetBundle> {
		public BundleLoaderBase() {
			ResponseExtractor = response => response.assetBundle;
		}
	}
}

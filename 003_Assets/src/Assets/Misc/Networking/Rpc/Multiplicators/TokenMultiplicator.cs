using System;
using System.Collections.Generic;
using UnityEngine;

namespace Misc.Networking.Rpc.Multiplicators {
	/// <summary>
	/// Loads each url once through Connector and hands the same token to every caller of Load for that url (pending callers
	/// are called when it arrives); keeps ResponseExtractor's asset per url (HasLoaded, Get) until Unload/UnloadAll (asset bundles are unloaded).
	/// A url starting with '~' is fetched anew and its token not shared. A failed or cancelled url is fetched again.
	/// </summary>
	public class TokenMultiplicator<T> {
		public HttpConnector Connector;
		public Func<WWW, T> ResponseExtractor;

		readonly Dictionary<string, AsyncToken> _tokens = new Dictionary<string, AsyncToken>();
		readonly Dictionary<string, T> _assets = new Dictionary<string, T>();

		public AsyncToken Load(string url, ResultHandler handler) {
			// A leading '~' opts out of sharing: "~a" loads "a" with a fresh call and leaves
			// _tokens untouched.
			bool shared = !url.StartsWith("~");
			if (!shared) {
				url = url.Substring(1);
			}
			AsyncToken token;
			// A failed token is replaced by a new call. A done token calls handler at once; a
			// pending one queues it.
			if (shared && _tokens.TryGetValue(url, out token) && !token.Failed) {
				if (token.Done) {
					handler(token);
				}
				else {
					token.Result += handler;
				}
				return token;
			}
			token = Connector.Call(url, OnLoaded);
			token.Result += handler;
			if (shared) {
				_tokens[url] = token;
			}
			return token;
		}

		/// <summary>
		/// Stores an asset only when ResponseExtractor is set. A different bundle for the same url
		/// unloads the old one, keeping its loaded objects.
		/// </summary>
		void OnLoaded(object result) {
			AsyncToken token = (AsyncToken)result;
			if (ResponseExtractor != null) {
				T asset = ResponseExtractor(token.Response);
				T previous;
				if (_assets.TryGetValue(token.Request.Url, out previous)) {
					AssetBundle oldBundle = previous as AssetBundle;
					if (oldBundle != null && !ReferenceEquals(oldBundle, asset)) {
						oldBundle.Unload(false);
					}
				}
				_assets[token.Request.Url] = asset;
			}
		}

		public bool HasLoaded(string url) {
			return _assets.ContainsKey(url);
		}

		public T Get(string url) {
			T asset;
			_assets.TryGetValue(url, out asset);
			return asset;
		}

		public void Unload(string url, bool unloadAllLoadedObjects) {
			T asset;
			if (_assets.TryGetValue(url, out asset)) {
				AssetBundle bundle = asset as AssetBundle;
				if (bundle != null) {
					bundle.Unload(unloadAllLoadedObjects);
				}
				_assets.Remove(url);
			}
			_tokens.Remove(url);
		}

		public void UnloadAll(bool unloadAllLoadedObjects = false) {
			// Keys are copied first because Unload removes entries from _assets.
			foreach (string url in new List<string>(_assets.Keys)) {
				Unload(url, unloadAllLoadedObjects);
			}
			// Also drops tokens of urls that never stored an asset.
			_tokens.Clear();
		}
	}
}

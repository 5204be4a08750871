using System.Collections;
using System.Collections.Generic;
using Misc.Core;
using Misc.Core.Signals;
using UnityEngine;

namespace Misc.Networking.Rpc {
	/// <summary>
	/// Runs HTTP (and file://) requests through WWW on the framework's MonoBehaviour: at most MaxConcurrentRequests at a time
	/// (0 = no limit), the rest queued (FiloQueued takes the newest first); a request that takes longer than Timeout seconds
	/// is dropped and OnTimeout emitted with its token; an error goes to FaultHandler. A url without a scheme is a local file.
	/// </summary>
	public class HttpConnector {
		public ConcurencyMode ConcurencyMode = ConcurencyMode.Multiple;
		public int MaxConcurrentRequests = 0;
		public float Timeout = 30f;
		public ParamSignal OnTimeout = new ParamSignal();
		public FaultHandler FaultHandler = DefaultFaultHandler;

		readonly List<AsyncToken> _queued = new List<AsyncToken>();
		readonly List<AsyncToken> _running = new List<AsyncToken>();

		public static void DefaultFaultHandler(object fault) {
			Debug.LogError("http fault: " + fault);
		}

		public AsyncToken Call(string url, ResultHandler result) {
			AsyncToken token = new AsyncToken(url, result);
			_queued.Add(token);
			Next();
			return token;
		}

		public void Cancel(AsyncToken token) {
			if (token == null) {
				return;
			}
			token.Failed = true;
			_queued.Remove(token);
			if (_running.Remove(token)) {
				Next();
			}
		}

		public void Dispose() {
			foreach (AsyncToken token in _queued.ToArray()) {
				Cancel(token);
			}
			foreach (AsyncToken token in _running.ToArray()) {
				Cancel(token);
			}
		}

		void Next() {
			while (_queued.Count > 0 && (MaxConcurrentRequests <= 0 || _running.Count < MaxConcurrentRequests)) {
				int index = ConcurencyMode == ConcurencyMode.FiloQueued ? _queued.Count - 1 : 0;
				AsyncToken token = _queued[index];
				_queued.RemoveAt(index);
				_running.Add(token);
				Framework.GetComponent<FrameworkMonoBehaviour>(true).StartCoroutine(Run(token));
			}
		}

		IEnumerator Run(AsyncToken token) {
			string url = token.Request.Url;
			token.Response = new WWW(url.Contains("://") ? url : "file://" + System.IO.Path.GetFullPath(url));
			float start = Time.realtimeSinceStartup;
			while (!token.Response.isDone) {
				if (token.Failed) {
					yield break;
				}
				if (Time.realtimeSinceStartup - start > Timeout) {
					Cancel(token);
					OnTimeout.Emit(token);
					yield break;
				}
				yield return null;
			}
			if (token.Failed) {
				yield break;
			}
			_running.Remove(token);
			Next();
			if (string.IsNullOrEmpty(token.Response.error)) {
				token.Done = true;
				token.Result(token);
			}
			else {
				token.Failed = true;
				FaultHandler(url + ": " + token.Response.error);
			}
		}
	}
}

using UnityEngine;

namespace Misc.Networking.Rpc {
	/// <summary>
	/// One HTTP request of an HttpConnector: its url, its WWW response and progress; Result is called with the token when it succeeds.
	/// </summary>
	public class AsyncToken {
		public sealed class AsyncRequest {
			public string Url { get; internal set; }
		}

		internal ResultHandler Result;
		internal bool Done;
		internal bool Failed;	// cancelled, faulted or timed out

		public AsyncToken(string url, ResultHandler result) {
			Request = new AsyncRequest { Url = url };
			Result = result;
		}

		public AsyncRequest Request { get; private set; }
		public WWW Response { get; internal set; }

		public float Progress {
			get { return Done ? 1f : Response == null ? 0f : Response.progress; }
		}
	}
}

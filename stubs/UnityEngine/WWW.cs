// Stand-in for the Unity engine: WWW (real HTTP in the background via System.Net.Http, and file://) and WWWForm.
// Every http/https URL's authority is replaced by StandIn.HostRedirect when that is set (no fixed host is ever called).
// As in Unity, a request is never seen done in the frame that made it (the player publishes results between frames).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW
    {
        static readonly HttpClient Http = new HttpClient();
        byte[] _bytes;
        string _error;
        volatile bool _done;
        readonly int _frame = Time.frameCount;
        AssetBundle _bundle;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, "application/x-www-form-urlencoded") { }

        WWW(string url, byte[] post, string contentType)
        {
            Task.Run(async () =>
            {
                try
                {
                    if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) _bytes = File.ReadAllBytes(FilePath(url));
                    else
                    {
                        var req = new HttpRequestMessage(post == null ? HttpMethod.Get : HttpMethod.Post, Redirect(url));
                        if (post != null)
                        {
                            req.Content = new ByteArrayContent(post);
                            req.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);
                        }
                        using (var resp = await Http.SendAsync(req))
                        {
                            _bytes = await resp.Content.ReadAsByteArrayAsync();
                            if (!resp.IsSuccessStatusCode) _error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                        }
                    }
                }
                catch (Exception e) { _error = e.Message; }
                finally { _done = true; }
            });
        }

        internal static string Redirect(string url)
        {
            if (string.IsNullOrEmpty(StandIn.HostRedirect)) return url;
            var u = new Uri(url);
            if (u.Scheme != "http" && u.Scheme != "https") return url;
            // The redirected request always uses plain http and keeps only the path and query, so
            // an https URL loses its scheme, host, port and any fragment.
            return "http://" + StandIn.HostRedirect + u.PathAndQuery;
        }

        static string FilePath(string url)
        {
            var rest = url.Substring(7);
            var trimmed = rest.TrimStart('/');
            return trimmed.Length > 1 && trimmed[1] == ':' ? trimmed : "/" + trimmed;
        }

        public bool isDone => _done && Time.frameCount > _frame;
        /// <summary>
        /// Progress jumps from 0 to 1, unlike Unity, which reports intermediate download progress.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
        public string error => isDone ? _error : null;
        public byte[] bytes => isDone ? _bytes ?? new byte[0] : new byte[0];
        public string text => isDone ? TextAsset.Decode(_bytes) : "";
        public AssetBundle assetBundle => _bundle ?? (isDone && _bytes != null ? _bundle = AssetBundle.FromBytes(_bytes) : null);
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> _fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => _fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        public byte[] data => Encoding.UTF8.GetBytes(string.Join("&", _fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value))));
    }
}

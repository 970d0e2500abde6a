// Stand-in for UnityEngine.WWW and WWWForm: file:// read at once, http(s):// fetched for real in the background.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        public byte[] data
        {
            get { return new FormUrlEncodedContent(fields).ReadAsByteArrayAsync().Result; }
        }

        internal HttpContent Content()
        {
            return new FormUrlEncodedContent(fields);
        }
    }

    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();

        volatile bool done;
        byte[] result = new byte[0];
        string failure;
        AssetBundle bundle;

        public WWW(string url) : this(url, (HttpContent)null) { }

        public WWW(string url, WWWForm form) : this(url, form == null ? null : form.Content()) { }

        public WWW(string url, byte[] postData) : this(url, postData == null ? null : new ByteArrayContent(postData)) { }

        WWW(string url, HttpContent post)
        {
            this.url = url;
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                if (File.Exists(url)) ReadFile(url);
                else Fail("Couldn't resolve URL " + url);
                return;
            }
            if (uri.IsFile)
            {
                ReadFile(uri.LocalPath);
                return;
            }
            if (uri.Scheme != "http" && uri.Scheme != "https")
            {
                Fail("Unsupported URL " + url);
                return;
            }
            Task.Run(async () =>
            {
                try
                {
                    HttpResponseMessage rsp = post == null ? await client.GetAsync(uri) : await client.PostAsync(uri, post);
                    byte[] body = await rsp.Content.ReadAsByteArrayAsync();
                    result = body;
                    if (!rsp.IsSuccessStatusCode) failure = (int)rsp.StatusCode + " " + rsp.ReasonPhrase;
                }
                catch (Exception e)
                {
                    failure = e.InnerException != null ? e.InnerException.Message : e.Message;
                }
                done = true;
            });
        }

        void ReadFile(string path)
        {
            try
            {
                result = File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                failure = e.Message;
            }
            done = true;
        }

        void Fail(string message)
        {
            failure = message;
            done = true;
        }

        public string url { get; private set; }

        public bool isDone { get { return done; } }

        public float progress { get { return done ? 1f : 0f; } }

        public float uploadProgress { get { return done ? 1f : 0f; } }

        public string error { get { return done ? failure : null; } }

        public byte[] bytes { get { return done ? result : new byte[0]; } }

        public string text { get { return done ? Decode(result) : ""; } }

        /// <summary>
        /// Every call returns a new blank 2x2 texture and ignores the downloaded bytes; Unity
        /// decodes the received image data.
        /// </summary>
        public Texture2D texture { get { return new Texture2D(2, 2) { name = "WWW" }; } }

        public AssetBundle assetBundle
        {
            get { return bundle ?? (bundle = done && failure == null ? new AssetBundle(result) : null); }
        }

        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            // The version is ignored and nothing is cached, so each call downloads again; Unity
            // serves a bundle from its cache when that version is already stored.
            return new WWW(url);
        }

        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s);
        }

        public static string UnEscapeURL(string s)
        {
            return Uri.UnescapeDataString(s);
        }

        /// <summary>
        /// Dispose does nothing here; Unity's Dispose stops a running download and frees its
        /// resources.
        /// </summary>
        public void Dispose() { }

        internal static string Decode(byte[] data)
        {
            if (data == null) return "";
            int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(data, skip, data.Length - skip);
        }
    }
}

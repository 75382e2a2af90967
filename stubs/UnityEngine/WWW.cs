// Stand-in for Unity's WWW: a real HTTP GET on a background task (engine is not available here).
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        readonly Task task;
        byte[] data = new byte[0];
        string err;

        public WWW(string url)
        {
            this.url = url;
            task = Task.Run(async () =>
            {
                try
                {
                    var resp = await client.GetAsync(url);
                    data = await resp.Content.ReadAsByteArrayAsync();
                    if (!resp.IsSuccessStatusCode) err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
                catch (Exception e) { err = e.Message; }
            });
        }

        public string url { get; }
        public bool isDone => task.IsCompleted;
        public override bool keepWaiting => !isDone;
        public string error => isDone ? err : null;
        public byte[] bytes => isDone ? data : new byte[0];
        public string text => Encoding.UTF8.GetString(bytes);
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
        /// <summary>
        /// Dispose does nothing here, unlike Unity's WWW, whose Dispose aborts an unfinished
        /// request; the download task runs to its end.
        /// </summary>
        public void Dispose() { }
    }
}

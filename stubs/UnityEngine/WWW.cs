// Stand-ins for UnityEngine.WWW and WWWForm: real HTTP through HttpClient. A coroutine that yields a WWW resumes when it is done.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task task;
        byte[] body = new byte[0];
        string failure;

        public WWW(string url) { task = Fetch(new HttpRequestMessage(HttpMethod.Get, url)); }
        public WWW(string url, WWWForm form) { task = Fetch(new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(form.fields) }); }
        /// <summary>A POST of the raw data (form-encoded unless the headers say otherwise).</summary>
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            var content = new ByteArrayContent(postData);
            content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            var request = new HttpRequestMessage(HttpMethod.Post, url) { Content = content };
            foreach (var h in headers)
            {
                if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) content.Headers.Remove("Content-Type");
                if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value)) content.Headers.TryAddWithoutValidation(h.Key, h.Value);
            }
            task = Fetch(request);
        }

        async Task Fetch(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
                {
                    body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e) { failure = e.Message; }
        }

        public bool isDone { get { return task.IsCompleted; } }
        /// <summary>
        /// Jumps straight from 0 to 1 when the request task completes, unlike Unity's WWW, which
        /// reports download progress between the two.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public override bool keepWaiting { get { return !isDone; } }
        /// <summary>Null unless the request failed (set when it is done).</summary>
        public string error { get { return isDone ? failure : null; } }
        public byte[] bytes { get { return isDone ? body : new byte[0]; } }
        public string text { get { return isDone ? Encoding.UTF8.GetString(body) : ""; } }
    }

    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }
}

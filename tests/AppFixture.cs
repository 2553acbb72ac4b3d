using AS.Http;
using AS.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using WebSocketSharp;
using Xunit;

namespace AS.Tests
{
    /// <summary>
    /// Starts the program once for every test, as App.Main does before its window, calls its HTTP API
    /// and keeps what a WebSocket client of its own receives.
    /// </summary>
    public class AppFixture
    {
        public readonly HttpClient Http = new HttpClient();

        public readonly List<JObject> Messages = new List<JObject>();

        private readonly WebSocket socket;

        public AppFixture()
        {
            App.Start();
            Http.BaseAddress = new Uri($"http://127.0.0.1:{ASHttpServer.RealPort}");
            socket = new WebSocket($"ws://127.0.0.1:{MessageUtil.RealPort}/");
            socket.OnMessage += (sender, e) =>
            {
                lock (Messages)
                    Messages.Add(JObject.Parse(e.Data));
            };
            socket.Connect();
        }

        public JObject Post(string path, params (string, string)[] form)
        {
            var content = new FormUrlEncodedContent(Array.ConvertAll(form, f => new KeyValuePair<string, string>(f.Item1, f.Item2)));
            return JObject.Parse(Http.PostAsync(path, content).Result.Content.ReadAsStringAsync().Result);
        }

        public JObject Get(string path)
        {
            return JObject.Parse(Http.GetStringAsync(path).Result);
        }

        /// <summary>How many messages have come so far, to wait only for later ones.</summary>
        public int Mark()
        {
            lock (Messages)
                return Messages.Count;
        }

        /// <summary>The first message from <paramref name="from"/> on with the code that matches, waiting for it.</summary>
        public JObject WaitFor(int code, int from = 0, Func<JObject, bool> match = null, int seconds = 60)
        {
            JObject found = null;
            SpinWait.SpinUntil(() =>
            {
                lock (Messages)
                    found = Messages.Skip(from).FirstOrDefault(m => (int)m["code"] == code && (match == null || match(m)));
                return found != null;
            }, seconds * 1000);
            Assert.True(found != null, $"no message {code}");
            return found;
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}

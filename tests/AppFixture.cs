using AS.Http;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AS.Tests
{
    /// <summary>
    /// Starts the program once for every test, as App.Main does before its window, and calls its HTTP API.
    /// </summary>
    public class AppFixture
    {
        public readonly HttpClient Http = new HttpClient();

        public AppFixture()
        {
            App.Start();
            Http.BaseAddress = new Uri($"http://127.0.0.1:{ASHttpServer.RealPort}");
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
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}

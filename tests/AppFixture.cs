using AS.Hardware;
using AS.Http;
using AS.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WebSocketSharp;
using Xunit;

namespace AS.Tests
{
    /// <summary>
    /// Starts the program once for every test, its window first as App.Main does, calls its HTTP API
    /// and keeps what a WebSocket client of its own receives.
    /// </summary>
    public class AppFixture
    {
        /// <summary>
        /// One client serves every request; BaseAddress is set only after App.Start has run and
        /// before any request, since HttpClient rejects a change once it has sent one.
        /// </summary>
        public readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// The WebSocket thread appends here while tests read, so every access locks this list;
        /// entries are only ever added, which keeps indexes from Mark valid.
        /// </summary>
        public readonly List<JObject> Messages = new List<JObject>();

        private readonly WebSocket socket;

        /// <summary>The main window, run as App.Main runs it.</summary>
        public readonly MainWindow Window;

        public AppFixture()
        {
            // README starts the program in its own folder, where its report templates are
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // WinForms needs its own STA thread for the window's message loop; background, so it
            // does not keep the test process alive.
            var thread = new Thread(() =>
            {
                var window = new MainWindow();
                // Mono's X11 driver peeks its stack of modal windows, which the boot's box pops on its own thread,
                // when the window manager activates another window: a lost race ("Stack empty") ends the loop, not the window
                while (true)
                {
                    // A normal end of the loop returns; the catch reruns the same window.
                    try { Application.Run(window); return; }
                    catch (InvalidOperationException) { }
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // App.Start runs only once the window has a handle, the order App.Main keeps, and
            // Invoke on its boxes needs that handle.
            SpinWait.SpinUntil(() => MainWindow.Instance != null && MainWindow.Instance.IsHandleCreated, 20000);
            Window = MainWindow.Instance;
            App.Start();
            Http.BaseAddress = new Uri($"http://127.0.0.1:{ASHttpServer.RealPort}");
            socket = new WebSocket($"ws://127.0.0.1:{MessageUtil.RealPort}/");
            // Subscribed before Connect so no early message, the boot-complete one included, is
            // lost.
            socket.OnMessage += (sender, e) =>
            {
                lock (Messages)
                    Messages.Add(JObject.Parse(e.Data));
            };
            socket.Connect();
            // the instrument boots, and its message box waits for a click
            WaitFor(Notify.CODE_HARDWARE_BOOT_COMPLETE);
            CloseMessageBox();
        }

        public JObject Post(string path, params (string, string)[] form)
        {
            return PostAs(null, path, form);
        }

        public JObject Get(string path)
        {
            return GetAs(null, path);
        }

        /// <summary>POST with the Authorization token of a signed-in user.</summary>
        public JObject PostAs(string token, string path, params (string, string)[] form)
        {
            return Send(HttpMethod.Post, path, token, false, form);
        }

        public JObject GetAs(string token, string path)
        {
            return Send(HttpMethod.Get, path, token, false);
        }

        /// <summary>A request with the "Simulate: 1" header that the modules honour.</summary>
        public JObject Simulated(HttpMethod method, string path, params (string, string)[] form)
        {
            return Send(method, path, null, true, form);
        }

        /// <summary>
        /// Only POST carries the form; a simulated GET drops it. No status check: any JSON body
        /// comes back as is, and a non-JSON one makes Parse throw.
        /// </summary>
        private JObject Send(HttpMethod method, string path, string token, bool simulate, params (string, string)[] form)
        {
            var request = new HttpRequestMessage(method, path);
            if (method == HttpMethod.Post)
                request.Content = new FormUrlEncodedContent(Array.ConvertAll(form, f => new KeyValuePair<string, string>(f.Item1, f.Item2)));
            if (token != null)
                request.Headers.TryAddWithoutValidation("Authorization", token);
            if (simulate)
                request.Headers.Add("Simulate", "1");
            return JObject.Parse(Http.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>Signs in and answers the token.</summary>
        public string Login(string username, string password)
        {
            var result = Post("/api/user/login", ("username", username), ("password", password), ("remember", "0"));
            Assert.True((int)result["code"] == 0, (string)result["message"]);
            return (string)result["data"]["token"];
        }

        public static Form[] OpenMessageBoxes()
        {
            // Matched by type name, so the box type need not be reachable from here.
            return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray();
        }

        /// <summary>Waits for the next message box and clicks it away, as a user would; answers its text.</summary>
        public static string CloseMessageBox()
        {
            Form box = null;
            Assert.True(SpinWait.SpinUntil(() => (box = OpenMessageBoxes().FirstOrDefault()) != null, 20000), "no message box");
            // Reads the private field by reflection; if it is renamed, GetField answers null and
            // this throws.
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
            // Close must run on the window's thread; Invoke blocks until it has.
            box.Invoke((Action)box.Close);
            return text;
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
            // Scans from the same index on every call, so repeated waits with the same from find
            // the same message. Pass a Mark taken before the action to see only newer ones.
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

    /// <summary>
    /// xUnit builds one AppFixture for the whole "app" collection and runs its classes one after
    /// another, so connection and hardware state carry over between tests.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}

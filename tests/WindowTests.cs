using AS.Hardware;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using WebSocketSharp;
using Xunit;

namespace AS.Tests
{
    [Collection("app")]
    public class WindowTests
    {
        private readonly AppFixture app;

        public WindowTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Window properties are read on the window's own thread; Invoke returns object, hence the
        /// cast.
        /// </summary>
        private T OnWindow<T>(Func<T> read)
        {
            return (T)app.Window.Invoke(read);
        }

        [Fact]
        public void MinimiseMaximiseAndRestore()
        {
            Size normal = OnWindow(() => app.Window.Size);
            Assert.Equal(0, (int)app.Post("/api/window/change-size")["code"]);
            // The window counts as maximised once its width reaches the primary screen's width.
            Assert.True(SpinWait.SpinUntil(() => OnWindow(() => app.Window.Width) >= Screen.PrimaryScreen.Bounds.Width, 5000), "maximised " + OnWindow(() => app.Window.Bounds));
            app.Post("/api/window/change-size");
            // A second change-size toggles back to the size read before.
            Assert.True(SpinWait.SpinUntil(() => OnWindow(() => app.Window.Size) == normal, 5000), "restored " + OnWindow(() => app.Window.Bounds));

            Assert.Equal(0, (int)app.Post("/api/window/min")["code"]);
            Assert.True(SpinWait.SpinUntil(() => OnWindow(() => app.Window.WindowState) == FormWindowState.Minimized, 5000));
        }

        [Fact]
        public void KeyboardOpensOnWindowsOnly()
        {
            // osk.exe is Windows' own: here starting it answers its error
            Assert.NotEqual(0, (int)app.Post("/api/window/open-keyboard")["code"]);
            Assert.Equal(0, (int)app.Post("/api/window/close-keyboard")["code"]);
        }

        [Fact]
        public void WindowAnswersFromTheStartAndExitEndsTheProgramWhileTheBootBoxIsOpen()
        {
            var start = new ProcessStartInfo("mono", "AS.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // The second program gets a fresh home folder of its own, apart from the fixture's.
            start.EnvironmentVariables["HOME"] = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            using (var program = Process.Start(start))
            using (var urls = new CountdownEvent(2))
            using (var booted = new ManualResetEventSlim())
            {
                try
                {
                    string http = null, ws = null;
                    program.OutputDataReceived += (sender, e) =>
                    {
                        // 6 and 11 are the lengths of "HTTP: " and "WebSocket: ". Each line
                        // signals once, and both are awaited.
                        if (e.Data != null && e.Data.StartsWith("HTTP: ")) { http = e.Data.Substring(6); urls.Signal(); }
                        if (e.Data != null && e.Data.StartsWith("WebSocket: ")) { ws = e.Data.Substring(11); urls.Signal(); }
                    };
                    program.BeginOutputReadLine();
                    Assert.True(urls.Wait(60000));
                    // the window is there as soon as the URL is printed
                    var client = new HttpClient();
                    // The printed HTTP URL is joined to the route without "/api".
                    var answer = client.PostAsync(http + "/window/change-size", new StringContent("")).Result.Content.ReadAsStringAsync().Result;
                    Assert.Equal(0, (int)JObject.Parse(answer)["code"]);

                    using (var socket = new WebSocket(ws))
                    {
                        socket.OnMessage += (sender, e) =>
                        {
                            // Only the boot-complete notification ends the wait.
                            if ((int)JObject.Parse(e.Data)["code"] == Notify.CODE_HARDWARE_BOOT_COMPLETE)
                                booted.Set();
                        };
                        socket.Connect();
                        Assert.True(booted.Wait(60000), "booted");
                    }
                    Thread.Sleep(3000); // the boot's message box "初始化完成" is open now
                    try { client.PostAsync(http + "/window/exit", new StringContent("")).Wait(5000); }
                    catch (AggregateException) { } // the program may end before it answers
                    Assert.True(program.WaitForExit(20000), "ended");
                }
                finally
                {
                    // If it is still running, it is killed so a failed test leaves no process
                    // behind.
                    if (!program.HasExited)
                        program.Kill();
                }
            }
        }
    }
}

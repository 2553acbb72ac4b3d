using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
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

        private T OnWindow<T>(Func<T> read)
        {
            return (T)app.Window.Invoke(read);
        }

        [Fact]
        public void MinimiseMaximiseAndRestore()
        {
            Size normal = OnWindow(() => app.Window.Size);
            Assert.Equal(0, (int)app.Post("/api/window/change-size")["code"]);
            Assert.True(SpinWait.SpinUntil(() => OnWindow(() => app.Window.Width) >= Screen.PrimaryScreen.Bounds.Width, 5000), "maximised " + OnWindow(() => app.Window.Bounds));
            app.Post("/api/window/change-size");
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
        public void ExitEndsTheProgram()
        {
            var start = new ProcessStartInfo("mono", "AS.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["HOME"] = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            using (var program = Process.Start(start))
            {
                string line;
                while ((line = program.StandardOutput.ReadLine()) != null && !line.StartsWith("HTTP: "))
                {
                }
                Assert.NotNull(line);
                // until its window is up, the program answers that it has none to close
                var http = new HttpClient();
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    try { http.PostAsync(line.Substring("HTTP: ".Length) + "/window/exit", new StringContent("")).Wait(5000); }
                    catch (AggregateException) { } // the program may end before it answers
                    return program.WaitForExit(1000);
                }, 30000));
            }
        }
    }
}
